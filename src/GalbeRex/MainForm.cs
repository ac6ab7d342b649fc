/*
 * Decodes response and report packets from a 20-channel USB control unit, reached over serial or a
 * socket, into the state fields and controls of the main window. ReadSys_Analyse unpacks a full
 * system snapshot: identity, network settings, default channel, fan and supply modes, and each
 * channel's live mode. The Set*_Analyse handlers take the device's reply to a setting or reboot
 * request. They clear flag_device_setting, log the outcome and either commit the requested value
 * into its default_* field or call a refresh_* method. DeviceData_Analyse turns periodic telemetry
 * into grid colours, current readings and status-bar text, and ModeSwitch_Analyse mirrors a mode
 * change made with the unit's own key. Every channel handler shares channel_status, indexed 0 to
 * 19.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
namespace GalbeRex
{
    public partial class MainForm : Form
    {
        //=====================================================================
        private Util.SerialPort.SerialPortUtil comPort;
        /// <summary>
        /// Holds a byte stream for the software update; it starts null and nothing in the parsing
        /// code below assigns it.
        /// </summary>
        private byte[] softStream = null;

        #region 界面控件
        private TextBox uid_txt;
        private System.ComponentModel.IContainer components;
        private TextBox txtBox;
        private ComboBox cboSerialPort;
        private Label lblSerialPort;
        private Button btnReFresh;
        private Button btnRunDebug_UART;
        private System.Windows.Forms.Timer tmrUTC;
        private Panel panel_ch_control;
        private DataGridView dataGridView_channel;
        private Label label1;
        private TextBox tb_target_devIPAddress;
        private GroupBox groupBox4;
        private Button btn_shutdown_channel_all;
        private Button btn_reboot_channel_all;
        private Button btn_hub_channel_all;
        private Button btn_otg_channel_all;
        private Button btn_reboot_channel_01;
        private Panel panel_channel_01;
        private RadioButton rbtn_hub_channel_01;
        private RadioButton rbtn_otg_channel_01;
        private RadioButton rbtn_shutdown_channel_01;
        private Panel panel_channel_10;
        private Panel panel_channel_09;
        private Panel panel_channel_08;
        private Panel panel_channel_07;
        private Panel panel_channel_06;
        private Panel panel_channel_05;
        private Panel panel_channel_03;
        private Panel panel_channel_04;
        private Panel panel_channel_02;
        private RadioButton rbtn_hub_channel_02;
        private RadioButton rbtn_hub_channel_03;
        private RadioButton rbtn_hub_channel_10;
        private RadioButton rbtn_hub_channel_09;
        private RadioButton rbtn_hub_channel_08;
        private RadioButton rbtn_hub_channel_07;
        private RadioButton rbtn_hub_channel_06;
        private RadioButton rbtn_hub_channel_05;
        private RadioButton rbtn_hub_channel_04;
        private RadioButton rbtn_otg_channel_10;
        private RadioButton rbtn_otg_channel_09;
        private RadioButton rbtn_otg_channel_08;
        private RadioButton rbtn_otg_channel_07;
        private RadioButton rbtn_otg_channel_06;
        private RadioButton rbtn_otg_channel_05;
        private RadioButton rbtn_otg_channel_03;
        private RadioButton rbtn_otg_channel_04;
        private RadioButton rbtn_otg_channel_02;
        private RadioButton rbtn_shutdown_channel_02;
        private RadioButton rbtn_shutdown_channel_10;
        private RadioButton rbtn_shutdown_channel_09;
        private RadioButton rbtn_shutdown_channel_08;
        private RadioButton rbtn_shutdown_channel_07;
        private RadioButton rbtn_shutdown_channel_06;
        private RadioButton rbtn_shutdown_channel_05;
        private RadioButton rbtn_shutdown_channel_03;
        private RadioButton rbtn_shutdown_channel_04;
        private Panel panel_channel_17;
        private RadioButton rbtn_shutdown_channel_17;
        private RadioButton rbtn_otg_channel_17;
        private RadioButton rbtn_hub_channel_17;
        private Panel panel_channel_16;
        private RadioButton rbtn_shutdown_channel_16;
        private RadioButton rbtn_otg_channel_16;
        private RadioButton rbtn_hub_channel_16;
        private Panel panel_channel_15;
        private RadioButton rbtn_shutdown_channel_15;
        private RadioButton rbtn_otg_channel_15;
        private RadioButton rbtn_hub_channel_15;
        private Panel panel_channel_14;
        private RadioButton rbtn_shutdown_channel_14;
        private RadioButton rbtn_otg_channel_14;
        private RadioButton rbtn_hub_channel_14;
        private Panel panel_channel_13;
        private RadioButton rbtn_shutdown_channel_13;
        private RadioButton rbtn_otg_channel_13;
        private RadioButton rbtn_hub_channel_13;
        private Panel panel_channel_12;
        private RadioButton rbtn_shutdown_channel_12;
        private RadioButton rbtn_otg_channel_12;
        private RadioButton rbtn_hub_channel_12;
        private Panel panel_channel_11;
        private RadioButton rbtn_shutdown_channel_11;
        private RadioButton rbtn_otg_channel_11;
        private RadioButton rbtn_hub_channel_11;
        private Panel panel_channel_19;
        private RadioButton rbtn_shutdown_channel_19;
        private RadioButton rbtn_otg_channel_19;
        private RadioButton rbtn_hub_channel_19;
        private Panel panel_channel_18;
        private RadioButton rbtn_shutdown_channel_18;
        private RadioButton rbtn_otg_channel_18;
        private RadioButton rbtn_hub_channel_18;
        private Panel panel_channel_20;
        private RadioButton rbtn_shutdown_channel_20;
        private RadioButton rbtn_otg_channel_20;
        private RadioButton rbtn_hub_channel_20;
        private Button btn_reboot_channel_02;
        private Button btn_reboot_channel_04;
        private Button btn_reboot_channel_03;
        private Button btn_reboot_channel_05;
        private Button btn_reboot_channel_06;
        private Button btn_reboot_channel_07;
        private Button btn_reboot_channel_08;
        private Button btn_reboot_channel_09;
        private Button btn_reboot_channel_10;
        private Button btn_reboot_channel_11;
        private Button btn_reboot_channel_12;
        private Button btn_reboot_channel_13;
        private Button btn_reboot_channel_14;
        private Button btn_reboot_channel_15;
        private Button btn_reboot_channel_16;
        private Button btn_reboot_channel_17;
        private Button btn_reboot_channel_20;
        private Button btn_reboot_channel_19;
        private Button btn_reboot_channel_18;
        private Panel panel_devmsg;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel_txtbox;
        private Panel panel_connect;
        private TabPage tabPage3;
        private Label label10;
        private Label label11;
        private Panel panel9;
        private Panel panel8;
        private RadioButton rbtn_channel_default_shutdown;
        private RadioButton rbtn_channel_default_otg;
        private RadioButton rbtn_channel_default_hub;
        private RadioButton rbtn_fan_speed_low;
        private RadioButton rbtn_fan_speed_medium;
        private RadioButton rbtn_fan_speed_high;
        private Label label9;
        private Label label13;
        private Label label12;
        private TextBox tb_device_ip;
        private TextBox tb_device_mask;
        private TextBox tb_device_gateway;
        private Button btn_Set_Device_NetMsg;
        private Button btn_CleartxtBox;
        private SplitContainer splitContainer1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private Button btn_StartUpdate;
        private Button btn_LoadUpdateFile;
        private Label label3;
        private ToolStripLabel toolStripLabel4;
        private TabControl tabControl_Connect;
        private TabPage tabPage_UART_Connect;
        private TabPage tabPage_Net_Connect;
        private Button btnRunDebug_Net;
        private Label label2;
        private Label label_Version;
        private ToolStripLabel toolStripLabel3;
        private Label label4;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private Button button1;
        private Panel panel1;
        private RadioButton rbtn_select_5V;
        private RadioButton rbtn_select_4V3;
        private Label label5;
        #endregion

        #region 控制通道常量定义
        //通道工作模式
        private const byte channel_mode_shutdown = 0;
        /// <summary>
        /// These mode values are what the low nibble of a channel status byte carries, so the same
        /// constants are compared against device data in ReadSys_Analyse,
        /// Set_All_rbtn_channel_status and DeviceData_Analyse.
        /// </summary>
        private const byte channel_mode_hub = 1;
        private const byte channel_mode_otg = 2;
        private const byte channel_mode_reboot = 3;
        //编号
        private const byte channel_01 = 0;
        /// <summary>
        /// Channel numbers are zero-based, so channel_20 is 19. Text shown to the user adds one,
        /// and 19 is the largest index the handlers accept.
        /// </summary>
        private const byte channel_02 = 1;
        private const byte channel_03 = 2;
        private const byte channel_04 = 3;
        private const byte channel_05 = 4;
        private const byte channel_06 = 5;
        private const byte channel_07 = 6;
        private const byte channel_08 = 7;
        private const byte channel_09 = 8;
        private const byte channel_10 = 9;
        private const byte channel_11 = 10;
        private const byte channel_12 = 11;
        private const byte channel_13 = 12;
        private const byte channel_14 = 13;
        private const byte channel_15 = 14;
        private const byte channel_16 = 15;
        private const byte channel_17 = 16;
        private const byte channel_18 = 17;
        private const byte channel_19 = 18;
        private const byte channel_20 = 19;
        #endregion

        #region 软件升级数据
        public byte[] lastFlashDataArray;                   //立马下载的历史数据
        public uint HisData_Num = 0;                        //立马下载的历史数据总包数
        public uint HasSend_HisData_Num = 0;                //已经发送的历史数据包数
        public byte[] DataRecv;                             //保存一个数据块
        private int sendDataIndex = 0;                      //发送数据的索引
        #endregion

        #region 网口连接
        /// <summary>
        /// Socket to the board for the network connection. It is separate from comPort, which
        /// carries the serial connection.
        /// </summary>
        private System.Net.Sockets.Socket sock_board = null;      //套接字通讯 链接9090 用控件连接到主板
        private System.Threading.Thread sock_rec_thread;
        /// <summary>
        /// Set while a setting request is outstanding. Every reply handler in this file resets it
        /// to false first, whatever the result. The telemetry and key-switch handlers leave it
        /// alone.
        /// </summary>
        private bool flag_device_setting = false;           //是否正在进行设备设置
        private int time_check_board_connect = 0;           //监测主板和设备连接的计时
        private bool is_show_current = false;               //是否显示电流
        /// <summary>
        /// Starts at 0, which matches neither USB_CONNECT nor NET_CONNECT.
        /// </summary>
        private int is_connect = 0;                         //主板连接状态
        private const int USB_CONNECT = 1;                  //串口连接
        private const int NET_CONNECT = 2;                  //网口连接
        #endregion

        /// <summary>
        /// Last channel default mode the device reported or confirmed. It changes only in
        /// ReadSys_Analyse or after a successful reply in SetCHMode_Analyse.
        /// </summary>
        private byte channel_all_default_mode = channel_mode_shutdown;  //默认工作模式
        /// <summary>
        /// Requested channel default mode. SetCHMode_Analyse copies it into
        /// channel_all_default_mode when the device answers with result 0, so it must still hold
        /// the requested value when that reply arrives.
        /// </summary>
        private byte channel_all_new_mode;
        #region 风扇默认模式
        private const byte fan_mode_auto = 0;
        private const byte fan_mode_low = 1;
        private const byte fan_mode_medium = 2;
        private const byte fan_mode_high = 3;
        /// <summary>
        /// Confirmed fan mode. It starts at high until ReadSys_Analyse or a successful
        /// SetFANMode_Analyse reply replaces it. fan_mode_auto is declared, but the decode below
        /// never selects it.
        /// </summary>
        private byte fan_default_mode = fan_mode_high;
        /// <summary>
        /// Requested fan mode. It is committed into fan_default_mode only on a zero result in
        /// SetFANMode_Analyse.
        /// </summary>
        private byte fan_new_mode = fan_mode_high;
        #endregion
        #region 主板供电模式
        private const byte dcdc_vbat_5V = 0;
        private const byte dcdc_vbat_4V3 = 1;
        /// <summary>
        /// Confirmed board supply setting, starting at 4.3 V. It is replaced by the optional
        /// trailing byte of the system snapshot or by a successful SetDCDCVbat_Analyse reply.
        /// </summary>
        private byte default_dcdc_vbat = dcdc_vbat_4V3;
        /// <summary>
        /// Requested supply setting. It is committed into default_dcdc_vbat only when the device
        /// answers with result 0.
        /// </summary>
        private byte new_dcdc_vbat = dcdc_vbat_4V3;
        #endregion
        #region 任务和子任务
        /// <summary>
        /// Current task and subtask. After a successful system read, ReadSys_Analyse passes
        /// InDebug/ConnectBoard to SetTaskUI.
        /// </summary>
        private Model.TaskEnum.TaskStatusEnum task = Model.TaskEnum.TaskStatusEnum.NoTask;
        private Model.TaskEnum.SubTaskStatusEnum subTask = Model.TaskEnum.SubTaskStatusEnum.NoTask;
        #endregion
        /// <summary>
        /// Keyed lists of byte arrays, which allows several outgoing packets to be queued under one
        /// name.
        /// </summary>
        private Dictionary<string, System.Collections.Generic.List<byte[]>> sendDataList = new Dictionary<string, List<byte[]>>();
        /// <summary>
        /// Last known mode of each channel, indexed 0 to 19 like the channel_xx constants. Every
        /// single-channel reply writes the device's reported mode here, even on failure, so it
        /// follows the device rather than the request.
        /// </summary>
        private byte[] channel_status = new byte[20];                   //保存每个通道的工作模式
        /// <summary>
        /// Collects bytes across received fragments, so one logical packet can be rebuilt from
        /// several reads.
        /// </summary>
        public List<byte> buffer = new List<byte>();            //分包接收数据的
        /// <summary>
        /// Counts fragments for buffer. It starts at 1, so an unsplit packet counts as one.
        /// </summary>
        public int packageCount = 1;                            //分包个数
        /// <summary>
        /// DeviceData_Analyse sets an entry to 1 when that channel reports a board present and back
        /// to 0 when it reports none.
        /// </summary>
        private byte[] is_reboot_ch = new byte[20];          // 保存重启通道上6秒倒计时显示

        #region 读取系统设置信息，解析数据
        /// <summary>
        /// 读取系统设置信息
        /// </summary>
        /// <param name="msg"></param>
        private void ReadSys_Analyse(byte[] msg)
        {
            // Clears the pending-setting flag first, so a snapshot reply also ends any setting
            // wait that is still in progress.
            flag_device_setting = false;
            this.SetTaskUI(Model.TaskEnum.TaskStatusEnum.InDebug, Model.TaskEnum.SubTaskStatusEnum.ConnectBoard);
            Util.UIHelper.WriteRemark(this.txtBox, "获取设备信息成功...");
            //msg数组格式:协议头 2个字节（55 AA） + uid 4个字节 + Version 4个字节 + MAC（6个字节） + IP+Mask+Gateway(4+4+4个字节)
            int index = 2;
            // Layout after the 2-byte header: uid at 2, version at 6, MAC at 10–15, IP at 16, mask
            // at 20, gateway at 24, 20 default-mode bytes at 28–47, fan at 48, 20 channel bytes at
            // 49–68 and an optional supply byte at 69. BitConverter reads the multi-byte values in
            // host byte order.
            uint uid = BitConverter.ToUInt32(msg, index);
            index += 4;
            // The version is sent as a 4-byte IEEE float, not as an integer, so it shows in the
            // label as a decimal number such as 1.5.
            float version = BitConverter.ToSingle(msg, index);
            index += 4;

            toolStripLabel4.Text = string.Format("设备ID：{0}", uid);
            label_Version.Text = string.Format("{0}", version);
            #region 设备MAC地址
            // The MAC bytes are shown in two-digit uppercase hex joined by hyphens, so bytes 0x0A
            // and 0xFF appear as 0A and FF.
            byte[] MAC = new byte[6];
            MAC[0] = msg[index];
            index++;
            MAC[1] = msg[index];
            index++;
            MAC[2] = msg[index];
            index++;
            MAC[3] = msg[index];
            index++;
            MAC[4] = msg[index];
            index++;
            MAC[5] = msg[index];
            index++;
            toolStripLabel3.Text = string.Format("MAC：{0:X02}-{1:X02}-{2:X02}-{3:X02}-{4:X02}-{5:X02}",
                                                    MAC[0], MAC[1], MAC[2], MAC[3], MAC[4], MAC[5]);
            #endregion
            #region 设备IP地址
            // One 4-byte array is reused for IP, mask and gateway. This works because each address
            // is formatted into its text box before the next four bytes overwrite the array.
            byte[] IP = new byte[4];
            IP[0] = msg[index];
            index++;
            IP[1] = msg[index];
            index++;
            IP[2] = msg[index];
            index++;
            IP[3] = msg[index];
            index++;
            Util.UIHelper.ClearRemark(tb_device_ip);
            tb_device_ip.Text = string.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
            #endregion
            #region 设备mask地址
            IP[0] = msg[index];
            index++;
            IP[1] = msg[index];
            index++;
            IP[2] = msg[index];
            index++;
            IP[3] = msg[index];
            index++;
            Util.UIHelper.ClearRemark(tb_device_mask);
            tb_device_mask.Text = string.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
            #endregion
            #region 设备Gateway地址
            IP[0] = msg[index];
            index++;
            IP[1] = msg[index];
            index++;
            IP[2] = msg[index];
            index++;
            IP[3] = msg[index];
            index++;
            Util.UIHelper.ClearRemark(tb_device_gateway);
            tb_device_gateway.Text = string.Format("{0}.{1}.{2}.{3}", IP[0], IP[1], IP[2], IP[3]);
            #endregion
            #region 每个通道的默认工作模式
            byte mode_all = 0;
            // All 20 per-channel default bytes are read to move index to 48. Only the value of the
            // last one decides the shared default-mode selection.
            for (int i = 0; i < 20; i++)
            {
                mode_all = msg[index];
                index++;
            }
            // A value other than shutdown, hub or OTG matches no branch, so
            // channel_all_default_mode and the radio buttons keep their previous state.
            if (mode_all == channel_mode_hub)
            {
                this.channel_all_default_mode = channel_mode_hub;
                this.rbtn_channel_default_hub.Checked = true;
            }
            else if (mode_all == channel_mode_otg)
            {
                this.channel_all_default_mode = channel_mode_otg;
                this.rbtn_channel_default_otg.Checked = true;
            }
            else if (mode_all == channel_mode_shutdown)
            {
                this.channel_all_default_mode = channel_mode_shutdown;
                this.rbtn_channel_default_shutdown.Checked = true;
            }
            #endregion
            #region 风扇的默认工作状态
            byte fan_speed_mode = msg[index];
            index++;
            // Only low, medium and high are matched. A byte of 0 (auto) or any other value leaves
            // fan_default_mode and the fan radio buttons unchanged.
            if (fan_speed_mode == fan_mode_low)
            {
                this.fan_default_mode = fan_mode_low;
                this.rbtn_fan_speed_low.Checked = true;
            }
            else if (fan_speed_mode == fan_mode_medium)
            {
                this.fan_default_mode = fan_mode_medium;
                this.rbtn_fan_speed_medium.Checked = true;
            }
            else if (fan_speed_mode == fan_mode_high)
            {
                this.fan_default_mode = fan_mode_high;
                this.rbtn_fan_speed_high.Checked = true;
            }
            #endregion
            #region 保存20个通道的工作模式
            int[] ch_det = new int[20];
            int[] mode = new int[20];
            for (int i = 0; i < 20; i++)
            {
                // Each channel byte packs board detection in the high nibble and mode in the low
                // nibble. For example, 0x12 (18) gives detection 1 and mode 2 (OTG), and 0x01
                // gives no board with mode hub.
                ch_det[i] = msg[index] / 16;
                mode[i] = msg[index] % 16;
                index++;
            }
            //更新通道的工作模式
            this.Set_All_rbtn_channel_status(ch_det, mode);
            #endregion
            // The supply byte at offset 69 is optional. A 69-byte snapshot stops here and leaves
            // the supply setting as it was, while a longer one is decoded. Values other than 0 or
            // 1 change nothing.
            if (msg.Length > index)
            {
                byte vbat = msg[index];
                index++;
                if (vbat == dcdc_vbat_5V)
                {
                    this.default_dcdc_vbat = dcdc_vbat_5V;
                    this.rbtn_select_5V.Checked = true;
                }
                else if (vbat == dcdc_vbat_4V3)
                {
                    this.default_dcdc_vbat = dcdc_vbat_4V3;
                    this.rbtn_select_4V3.Checked = true;
                }
            }
        }

        /// <summary>
        /// 通过设备返回的通道信息更新界面
        /// </summary>
        /// <param name="mode"></param>
        private void Set_All_rbtn_channel_status(int[] ch_det,int[] mode)
        {
            // Both arrays must hold at least 20 entries. Each channel's mode decides which of its
            // three radio buttons is set, and the mode is then stored in channel_status.
            for (byte i = 0; i < 20; i++)
            {
                if (mode[i] == channel_mode_hub)
                {
                    rbtn_hub_channel[i].Checked = true;
                    rbtn_set(rbtn_hub_channel[i], true, rbtn_otg_channel[i], false, rbtn_shutdown_channel[i], false);
                    channel_status[i] = channel_mode_hub;
                    // The "no board" note is written only for hub and OTG channels whose detection
                    // value is 0. A shutdown channel without a board stays silent.
                    if (ch_det[i] == 0)
                    {
                        // The channel number is printed as two digits, tens then units: index 4
                        // gives "05" and index 19 gives "20".
                        Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}无主板，接入主板之后将切换到HUB模式。", ((i + 1) / 10), ((i + 1) % 10)));
                    }
                }
                else if (mode[i] == channel_mode_otg)
                {
                    rbtn_otg_channel[i].Checked = true;
                    rbtn_set(rbtn_hub_channel[i], false, rbtn_otg_channel[i], true, rbtn_shutdown_channel[i], false);
                    channel_status[i] = channel_mode_otg;
                    if (ch_det[i] == 0)
                    {
                        Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}无主板，接入主板之后将切换到OTG模式。", ((i + 1) / 10), ((i + 1) % 10)));
                    }
                }
                else
                {
                    // Any mode other than hub or OTG, including reboot (3), is shown and stored as
                    // shutdown.
                    rbtn_shutdown_channel[i].Checked = true;
                    rbtn_set(rbtn_hub_channel[i], false, rbtn_otg_channel[i], false, rbtn_shutdown_channel[i], true);
                    channel_status[i] = channel_mode_shutdown;
                }
            }
        }
        #endregion

        #region 设置单个或多个通道工作模式具体流程


        /// <summary>
        /// 设置单个通道工作模式
        /// </summary>
        /// <param name="msg"></param>
        private void SetCHMode_Analyse(byte setchmode_result)
        {
            //返回给PC端的工作模式设置响应，有四种情况：（1）设置成功；（2）设置失败；（3）正在处理主板接入；（4）终止处理
            flag_device_setting = false;
            // Zero is the only success code. Any other result keeps the old confirmed default and
            // hands the display to refresh_channel_all_default_mode.
            if (setchmode_result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "通道默认工作方式设置成功。");
                this.channel_all_default_mode = this.channel_all_new_mode;
            }
            else
            {
                Util.UIHelper.WriteRemark(this.txtBox, "通道默认工作方式设置失败。");
                refresh_channel_all_default_mode();
            }
        }

        /// <summary>
        /// 设置风扇风速
        /// </summary>
        /// <param name="setfanmode_result"></param>
        private void SetFANMode_Analyse(byte setfanmode_result)
        {
            flag_device_setting = false;
            // On failure fan_default_mode keeps its old value, and refresh_fan_speed_mode is
            // called to bring the fan controls back to it.
            if (setfanmode_result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "风扇风速设置成功。");
                this.fan_default_mode = this.fan_new_mode;
            }
            else
            {
                Util.UIHelper.WriteRemark(this.txtBox, "风扇风速设置失败。");
                refresh_fan_speed_mode();
            }
        }

        /// <summary>
        /// 设置主板供电
        /// </summary>
        /// <param name="msg"></param>
        private void SetDCDCVbat_Analyse(byte result)
        {
            flag_device_setting = false;
            // On failure default_dcdc_vbat keeps its previous value, and refresh_default_dcdc_vbat
            // is called to resync the supply selection.
            if (result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "主板供电设置成功。");
                this.default_dcdc_vbat = new_dcdc_vbat;
            }
            else
            {
                Util.UIHelper.WriteRemark(this.txtBox, "主板供电设置失败。");
                refresh_default_dcdc_vbat();
            }
        }

        /// <summary>
        /// 设置某个通道的工作模式
        /// </summary>
        /// <param name="msg"></param>
        private void SetOneCHMode_Analyse(byte result, byte channel, byte result_channel_mode)
        {
            //返回给PC端的工作模式设置响应，有四种情况：（1）设置成功；（2）设置失败；（3）正在处理主板接入；（4）终止处理
            flag_device_setting = false;
            // Rejects a channel index outside 0–19 before it is used to index the 20-entry
            // channel_status array. The reply is only logged.
            if (channel > 19)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "响应异常，请重试！");
                return;
            }
            // Results 0, 2 and 3 only log and store the reported mode. Results 4, 100, 101 and
            // every other code, including 1, also call refresh_channel_mode so the channel's
            // controls follow the device's mode.
            if (result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}工作模式切换成功。", ((channel + 1) / 10), ((channel + 1) % 10)));
                channel_status[channel] = result_channel_mode;
            }
            else if (result == 2)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}工作模式已经是目标工作模式。", ((channel + 1) / 10), ((channel + 1) % 10)));
                channel_status[channel] = result_channel_mode;
            }
            else if (result == 3)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}无主板，接入主板之后将切换到目标工作模式。", ((channel + 1) / 10), ((channel + 1) % 10)));
                channel_status[channel] = result_channel_mode;
            }
            else if (result == 4)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}正在处理主板接入操作，工作模式恢复为接入之前的模式。", ((channel + 1) / 10), ((channel + 1) % 10)));
                channel_status[channel] = result_channel_mode;
                refresh_channel_mode(channel, result_channel_mode);
            }
            else if (result == 100)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("中止通道{0}{1}工作模式的切换操作，切换回原先的状态。", ((channel + 1) / 10), ((channel + 1) % 10)));
                channel_status[channel] = result_channel_mode;
                refresh_channel_mode(channel, result_channel_mode);
            }
            else if (result == 101)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("当前正处理按键操作，中止通道{0}{1}工作模式的切换操作，切换回原先的状态。", ((channel + 1) / 10), ((channel + 1) % 10)));
                channel_status[channel] = result_channel_mode;
                refresh_channel_mode(channel, result_channel_mode);
            }
            else
            {
                channel_status[channel] = result_channel_mode;
                Util.UIHelper.WriteRemark(this.txtBox, "切换工作模式失败，切换回原先的状态。");
                refresh_channel_mode(channel, result_channel_mode);
            }
        }

        /// <summary>
        /// 重启某一通道指令解析
        /// </summary>
        /// <param name="msg"></param>
        private void SetOneCHReboot_Analyse(byte result, byte channel_reboot)
        {
            flag_device_setting = false;
            // The reboot reply changes no channel state here. The result only picks the log
            // message: 0 success, 100 aborted, 101 aborted by a key operation, anything else a
            // failure.
            if (result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("通道{0}{1}重启成功", ((channel_reboot + 1) / 10), ((channel_reboot + 1) % 10)));
            }
            else if (result == 100)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("中止通道{0}{1}的重启操作", ((channel_reboot + 1) / 10), ((channel_reboot + 1) % 10)));
            }
            else if (result == 101)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("当前正处理按键操作，中止通道{0}{1}的重启操作", ((channel_reboot + 1) / 10), ((channel_reboot + 1) % 10)));
            }
            else
            {
                Util.UIHelper.WriteRemark(this.txtBox, "重启失败。");
            }
        }
        /// <summary>
        /// 设置全部通道的工作模式
        /// </summary>
        /// <param name="msg">指令数组</param>
        private void SetAllCHMode_Analyse(byte[] msg)
        {
            //返回给PC端的工作模式设置响应，有四种情况：（1）设置成功；（2）设置失败；（3）正在处理主板接入；（4）终止处理
            //msg数组格式 ：协议头2 字节 + result + 20个通道的工作模式信息
            flag_device_setting = false;
            // Reply layout: result at offset 2, one mode byte at 3, and for results 100 and
            // failure a detection byte per channel at 4–23. Those two cases therefore need at
            // least 24 bytes.
            int result = msg[2];
            byte channel_mode = 0;
            byte[] ch_det = new byte[20];
            // On result 0 the same single mode from msg[3] is applied to all 20 channels, and
            // every channel is marked as having a board.
            if (result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "所有通道的工作模式设置成功。");
                //更新通道的工作模式
                channel_mode = msg[3];
                for (int i = 0; i < 20; i++)
                {
                    ch_det[i] = 1;
                }
                Set_All_rbtn_channel_status(ch_det, channel_mode);
            }
            else if (result == 2)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "所有通道都是目标工作模式了，结束切换操作。");
            }
            else if (result == 3)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "所有通道的工作模式设置成功。");
                //更新通道的工作模式
                channel_mode = msg[3];
                for (int i = 0; i < 20; i++)
                {
                    ch_det[i] = 1;
                }
                Set_All_rbtn_channel_status(ch_det, channel_mode);
            }
            else if (result == 100)
            {
                // An aborted or failed change still applies the mode byte. Here the detection
                // flags come from the packet rather than being forced to 1.
                Util.UIHelper.WriteRemark(this.txtBox, "中止所有通道工作模式的切换操作，更新已操作完成的通道状态。");
                //更新通道的工作模式
                channel_mode = msg[3];
                for (int i = 0; i < 20; i++)
                {
                    ch_det[i] = msg[4 + i];
                }
                Set_All_rbtn_channel_status(ch_det, channel_mode);
            }
            else if (result == 101)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("当前正处理按键操作，中止所有通道工作模式的切换操作。"));
            }
            else
            {
                Util.UIHelper.WriteRemark(this.txtBox, "设置失败。");
                //更新通道的工作模式
                channel_mode = msg[3];
                for (int i = 0; i < 20; i++)
                {
                    ch_det[i] = msg[4 + i];
                }
                Set_All_rbtn_channel_status(ch_det, channel_mode);
            }
        }

        /// <summary>
        /// 重启所有通道的响应指令解析
        /// </summary>
        /// <param name="msg"></param>
        private void SetAllCHReboot_Analyse(byte result)
        {
            // Only the result byte is handled. The per-channel reboot outcomes described below are
            // not decoded by this method.
            flag_device_setting = false;
   
            //该指令的响应包括7个字节：协议头`2字节，result 1个字节，USB通道重启的结果，占4个字节，最多两个结果。
            //USB重启的结果例如：0001表示通道1重启成功，其余通道失败。
            //返回给PC端的工作模式设置响应有四种情况：（1）设置成功；（2）设置失败；（3）正在处理主板接入；（4）终止处理。
            if (result == 0)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("所有通道重启成功"));
            }
            else if (result == 3)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("所有通道都是关机状态，结束重启操作。"));
            }
            else if (result == 100)
            {
                Util.UIHelper.WriteRemark(this.txtBox, string.Format("中止所有通道的重启操作。"));
            }
            else if (result == 101)
            {
                Util.UIHelper.WriteRemark(this.txtBox, "当前正处理按键操作，中止所有通道的重启操作。");
            }
            else
            {
                Util.UIHelper.WriteRemark(this.txtBox, "重启失败。");
            }

        }
        #endregion

        #region 设备终端上报数据，解析
        /// <summary>
        /// 设备终端上报的实时数据
        /// </summary>
        /// <param name="msg"></param>
        private void DeviceData_Analyse(byte[] msg)
        {
            byte[] ch_det = new byte[20];          //保存每个通道的主板是否接入
            float[] CH_USB_I = new float[20];     //保存每路USB的电流
            float USB_V;                         //USB的电压值
            // Telemetry starts after a 1-byte header. Each channel takes 5 bytes (status byte,
            // then a float current), so the 20 channels fill offsets 1–100. The voltage float
            // follows at 101, a status byte at 105, floats at 106, 110 (temperature) and 114, for
            // at least 118 bytes.
            int index = 1;
            byte vbat_status = 0;
            float ic_t;
            for (int i = 0; i < 20; i++)
            {
                ch_det[i] = msg[index];
                index++;
                CH_USB_I[i] = BitConverter.ToSingle(msg, index);
                index += 4;
            }
            USB_V = BitConverter.ToSingle(msg, index);
            index += 4;
            vbat_status = msg[index];
            index++;
            BitConverter.ToSingle(msg, index);
            index += 4;
            ic_t = BitConverter.ToSingle(msg, index);
            index += 4;
            BitConverter.ToSingle(msg, index);
            index += 4;
            // A current of -1000 on channel 1 switches current display off, and a non-negative
            // value switches it on. Any other negative value leaves is_show_current as it was.
            if (CH_USB_I[0] == -1000)
            {
                is_show_current = false;
            }
            else if (CH_USB_I[0] >= 0)
            {
                is_show_current = true;
            }
            for (int i = 0; i < 20; i++)
            {
                int ch_sta = 0;
                byte mode = 0;
                // The high nibble is the board state (0 absent, 1 present, 2 just removed, 3 just
                // inserted) and the low nibble the mode. For example, 0x31 is an insertion with
                // hub mode.
                ch_sta = ch_det[i] / 16;
                mode = (byte)(ch_det[i] % 16);
                if (ch_sta == 0)
                {
                    // With no board, the first cell goes white and the current cell blank. Grid
                    // rows are indexed by channel, so the grid must already have at least 20 rows.
                    dataGridView_channel.Rows[i].Cells[0].Style.BackColor = Color.White;
                    dataGridView_channel.Rows[i].Cells[1].Value = " ";
                    is_reboot_ch[i] = 0;
                }
                else if (ch_sta == 1)
                {
                    // A present board turns the first cell light cyan. Current shows as a whole
                    // number, for example 123.6 displays as 124, and only while current display is
                    // enabled.
                    dataGridView_channel.Rows[i].Cells[0].Style.BackColor = Color.FromArgb(231, 252, 254);
                    if (is_show_current)
                    {
                        dataGridView_channel.Rows[i].Cells[1].Value = CH_USB_I[i].ToString("0");
                    }
                    else
                    {
                        dataGridView_channel.Rows[i].Cells[1].Value = " ";
                    }
                    is_reboot_ch[i] = 1;
                }
                else if (ch_sta == 2)
                {
                    // The removal and insertion states only log and leave the row colour and
                    // current cell as they were.
                    Util.UIHelper.WriteRemark(this.txtBox, string.Format("检测到通道{0}{1}主板被拔出，通道正在关机...", ((i + 1) / 10), ((i + 1) % 10)));
                }
                else if (ch_sta == 3)
                {
                    Util.UIHelper.WriteRemark(this.txtBox, string.Format("检测到通道{0}{1}主板被接入，通道正在恢复回原状态...", ((i + 1) / 10), ((i + 1) % 10)));
                    // On insertion the device reports the mode it restores, which is stored and
                    // pushed to the channel's radio buttons.
                    channel_status[i] = mode;
                    set_channel_rbtn_status(rbtn_hub_channel[(byte)i], rbtn_otg_channel[(byte)i], rbtn_shutdown_channel[(byte)i], mode);
                }
            }
            // Temperature shows to one decimal and supply voltage to two, for example 36.25
            // becomes 36.3℃ (or 36.2℃, depending on rounding) and 5.1 becomes 5.10V.
            this.toolStripLabel1.Text = string.Format("机箱温度：{0}℃", ic_t.ToString("0.0"));
            this.toolStripLabel2.Text = string.Format("电源电压：{0}V", USB_V.ToString("0.00"));
        }
        #endregion

        #region 设备终端-按键切换通道工作模式，解析
        /// <summary>
        /// 通过终端按键模式切换，解析软件的命令
        /// </summary>
        /// <param name="msg"></param>
        private void ModeSwitch_Analyse(byte[] msg)
        {
            int index = 1;
            // A key-switch report carries one mode byte right after a 1-byte header. That mode is
            // applied to all 20 channels, each marked as having a board.
            byte mode = msg[index];
            byte[] ch_det = new byte[20];
            for (int i = 0; i < 20; i++)
            {
                ch_det[i] = 1;
            }
            Set_All_rbtn_channel_status(ch_det, mode);
            Util.UIHelper.WriteRemark(this.txtBox, "通过按键切换通道工作模式成功。");
        }

        #endregion


        public MainForm()
        {
            // InitializeComponent creates the designer controls before Init runs, so anything Init
            // does with those controls finds them already built.
            InitializeComponent();
            Init();
        }
    }
}
