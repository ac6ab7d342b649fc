/*
 * Sets up, resets and switches the main window's controls around a 20-channel device. Init fills
 * the channel grid, builds three lookup maps keyed 0 to 19 for the hub, OTG and shutdown radio
 * buttons, sets the Sleep task state and starts tmrUTC. ResetAllStatus and the grid handlers index
 * those rows and maps, so Init must run before any reset. InitUI enables or disables controls from
 * the task and subtask pair and from is_connect, and both the Sleep state and a board disconnect
 * end in ResetAllStatus.
 */
namespace GalbeRex
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using GalbeRex.Model;
    using TaskEnum = GalbeRex.Model.TaskEnum;
    using GalbeRex.Properties;
    using GalbeRex.Util;

    public partial class MainForm : Form
    {

        public void Init()
        {
            UIHelper.SetPortNameValues(this.cboSerialPort);
            // This static switch turns off the cross-thread access check for every control in the
            // process. Code on other threads can then change controls without the debug-time
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            // The 20 rows are created here, before any reset runs, because ResetAllStatus indexes
            // Rows[0] to Rows[19] and would fail on an empty grid.
            this.DataGridView_Channel_Load();
            // Key i maps to the button with suffix i+1, so key 0 is channel 01. ResetAllStatus
            // reads the keys back in a 0 to 19 loop, so the hub, OTG and shutdown maps must all
            // hold the same 20 keys.
            rbtn_hub_channel.Add(0, rbtn_hub_channel_01);
            rbtn_hub_channel.Add(1, rbtn_hub_channel_02);
            rbtn_hub_channel.Add(2, rbtn_hub_channel_03);
            rbtn_hub_channel.Add(3, rbtn_hub_channel_04);
            rbtn_hub_channel.Add(4, rbtn_hub_channel_05);
            rbtn_hub_channel.Add(5, rbtn_hub_channel_06);
            rbtn_hub_channel.Add(6, rbtn_hub_channel_07);
            rbtn_hub_channel.Add(7, rbtn_hub_channel_08);
            rbtn_hub_channel.Add(8, rbtn_hub_channel_09);
            rbtn_hub_channel.Add(9, rbtn_hub_channel_10);
            rbtn_hub_channel.Add(10, rbtn_hub_channel_11);
            rbtn_hub_channel.Add(11, rbtn_hub_channel_12);
            rbtn_hub_channel.Add(12, rbtn_hub_channel_13);
            rbtn_hub_channel.Add(13, rbtn_hub_channel_14);
            rbtn_hub_channel.Add(14, rbtn_hub_channel_15);
            rbtn_hub_channel.Add(15, rbtn_hub_channel_16);
            rbtn_hub_channel.Add(16, rbtn_hub_channel_17);
            rbtn_hub_channel.Add(17, rbtn_hub_channel_18);
            rbtn_hub_channel.Add(18, rbtn_hub_channel_19);
            rbtn_hub_channel.Add(19, rbtn_hub_channel_20);
            rbtn_otg_channel.Add(0, rbtn_otg_channel_01);
            rbtn_otg_channel.Add(1, rbtn_otg_channel_02);
            rbtn_otg_channel.Add(2, rbtn_otg_channel_03);
            rbtn_otg_channel.Add(3, rbtn_otg_channel_04);
            rbtn_otg_channel.Add(4, rbtn_otg_channel_05);
            rbtn_otg_channel.Add(5, rbtn_otg_channel_06);
            rbtn_otg_channel.Add(6, rbtn_otg_channel_07);
            rbtn_otg_channel.Add(7, rbtn_otg_channel_08);
            rbtn_otg_channel.Add(8, rbtn_otg_channel_09);
            rbtn_otg_channel.Add(9, rbtn_otg_channel_10);
            rbtn_otg_channel.Add(10, rbtn_otg_channel_11);
            rbtn_otg_channel.Add(11, rbtn_otg_channel_12);
            rbtn_otg_channel.Add(12, rbtn_otg_channel_13);
            rbtn_otg_channel.Add(13, rbtn_otg_channel_14);
            rbtn_otg_channel.Add(14, rbtn_otg_channel_15);
            rbtn_otg_channel.Add(15, rbtn_otg_channel_16);
            rbtn_otg_channel.Add(16, rbtn_otg_channel_17);
            rbtn_otg_channel.Add(17, rbtn_otg_channel_18);
            rbtn_otg_channel.Add(18, rbtn_otg_channel_19);
            rbtn_otg_channel.Add(19, rbtn_otg_channel_20);
            rbtn_shutdown_channel.Add(0, rbtn_shutdown_channel_01);
            rbtn_shutdown_channel.Add(1, rbtn_shutdown_channel_02);
            rbtn_shutdown_channel.Add(2, rbtn_shutdown_channel_03);
            rbtn_shutdown_channel.Add(3, rbtn_shutdown_channel_04);
            rbtn_shutdown_channel.Add(4, rbtn_shutdown_channel_05);
            rbtn_shutdown_channel.Add(5, rbtn_shutdown_channel_06);
            rbtn_shutdown_channel.Add(6, rbtn_shutdown_channel_07);
            rbtn_shutdown_channel.Add(7, rbtn_shutdown_channel_08);
            rbtn_shutdown_channel.Add(8, rbtn_shutdown_channel_09);
            rbtn_shutdown_channel.Add(9, rbtn_shutdown_channel_10);
            rbtn_shutdown_channel.Add(10, rbtn_shutdown_channel_11);
            rbtn_shutdown_channel.Add(11, rbtn_shutdown_channel_12);
            rbtn_shutdown_channel.Add(12, rbtn_shutdown_channel_13);
            rbtn_shutdown_channel.Add(13, rbtn_shutdown_channel_14);
            rbtn_shutdown_channel.Add(14, rbtn_shutdown_channel_15);
            rbtn_shutdown_channel.Add(15, rbtn_shutdown_channel_16);
            rbtn_shutdown_channel.Add(16, rbtn_shutdown_channel_17);
            rbtn_shutdown_channel.Add(17, rbtn_shutdown_channel_18);
            rbtn_shutdown_channel.Add(18, rbtn_shutdown_channel_19);
            rbtn_shutdown_channel.Add(19, rbtn_shutdown_channel_20);
            // This runs after the three maps are filled, so any reset it triggers can reach every
            // channel button.
            this.SetTaskUI(TaskEnum.TaskStatusEnum.Sleep, TaskEnum.SubTaskStatusEnum.NoTask);
            this.tmrUTC.Enabled = true;
        }

        /// <summary>
        /// Drops the firmware stream reference and empties the queued send data. It also rewinds
        /// sendDataIndex so the next transfer starts from the first entry, then reports the InBoot
        /// state.
        /// </summary>
        private void ClearFirmware()
        {
            if (this.softStream != null)
            {
                this.softStream = null;
            }
            if (this.sendDataList != null)
            {
                this.sendDataList.Clear();
            }
            this.sendDataIndex = 0;
            this.SetTaskUI(TaskEnum.TaskStatusEnum.InBoot, TaskEnum.SubTaskStatusEnum.NoTask);
        }

        /// <summary>
        /// Puts the UI back to its disconnected state. Setting Parent re-adds tabPage_Net_Connect,
        /// tabPage3 and tabPage2 to their tab controls if they were removed. Each status label is
        /// cut back to its prefix ending in a full-width colon, which toolStripLabel4_Click later
        /// splits on.
        /// </summary>
        private void ResetAllStatus()
        {
            this.flag_device_setting = false;
            this.is_connect = 0;
            this.tabControl1.SelectedTab = this.tabPage1;
            this.tabControl_Connect.SelectedTab = this.tabPage_UART_Connect;
            this.tabPage_Net_Connect.Parent = this.tabControl_Connect;
            this.tabPage3.Parent = this.tabControl1;
            this.toolStripLabel1.Text = "机箱温度：";
            this.toolStripLabel2.Text = "电源电压：";
            this.toolStripLabel4.Text = "设备ID：";
            this.toolStripLabel3.Text = "MAC：";
            this.tabPage2.Parent = this.tabControl1;
            this.label4.Text = "仅能在“串口连接”下进行升级。";
            this.label_Version.Text = "";
            // Default and new values are kept equal so nothing reads as pending after a reset.
            this.fan_default_mode = fan_mode_high;
            this.fan_new_mode = fan_mode_high;
            this.is_show_current = false;
            this.channel_all_default_mode = channel_mode_shutdown;
            this.channel_all_new_mode = channel_mode_shutdown;
            this.default_dcdc_vbat = dcdc_vbat_4V3;
            this.new_dcdc_vbat = dcdc_vbat_4V3;
            this.rbtn_fan_speed_medium.Checked = true;
            this.rbtn_channel_default_hub.Checked = true;
            this.rbtn_select_4V3.Checked = true;
            // Each loop bound of 20 matches the rows and map entries Init creates. Changing the
            // channel count means changing Init, DataGridView_Channel_Load and every loop here
            // together.
            for (int i = 0; i < 20; i++)
            {
                this.dataGridView_channel.Rows[i].Cells[1].Value = "";
            }
            for (int i = 0; i < 20; i++)
            {
                this.dataGridView_channel.Rows[i].Cells[0].Style.BackColor = Color.White;
            }
            for (int i = 0; i < 20; i++)
            {
                this.channel_status[i] = channel_mode_shutdown;
            }
            for (byte i = 0; i < 20; i++)
            {
                rbtn_shutdown_channel[i].Checked = true;
            }
            for (byte i = 0; i < 20; i++)
            {
                // Sets each channel's radio trio to shutdown only, matching channel_status, which
                // was set to channel_mode_shutdown above.
                rbtn_set(rbtn_hub_channel[i], false, rbtn_otg_channel[i], false, rbtn_shutdown_channel[i], true);
            }
            for (int i = 0; i < 20; i++)
            {
                this.is_reboot_ch[i] = 0;
            }
        }

        /// <summary>
        /// Only some states act. Sleep, InDebug with NoTask, InDebug with ConnectBoard, and InDebug
        /// with DisconnectBoard change controls. NoTask and any other pair leave the controls as
        /// they are.
        /// </summary>
        private void InitUI(TaskEnum.TaskStatusEnum task, TaskEnum.SubTaskStatusEnum subTask)
        {
            // Sleep re-enables every connection input and disables the device panels. It then
            // resets all status, so a return to Sleep also clears every channel display.
            if (task == TaskEnum.TaskStatusEnum.Sleep)
            {
                this.panel_devmsg.Enabled = false;
                this.panel_ch_control.Enabled = false;
                this.btnRunDebug_UART.Text = "连接设备";
                this.btnRunDebug_Net.Text = "连接设备";
                this.cboSerialPort.Enabled = true;
                this.btnReFresh.Enabled = true;
                this.btnRunDebug_UART.Enabled = true;
                this.tb_target_devIPAddress.Enabled = true;
                this.btnRunDebug_Net.Enabled = true;
                this.ResetAllStatus();
                return;
            }
            if (task != TaskEnum.TaskStatusEnum.NoTask)
            {
                // Once connected, the port and IP inputs are locked. Only the button for the
                // active link stays enabled, so the user can disconnect only through the link in
                // use. If is_connect is neither USB_CONNECT nor NET_CONNECT, both buttons keep
                // their earlier state.
                if (task == TaskEnum.TaskStatusEnum.InDebug && subTask == TaskEnum.SubTaskStatusEnum.NoTask)
                {
                    this.cboSerialPort.Enabled = false;
                    this.btnReFresh.Enabled = false;
                    this.tb_target_devIPAddress.Enabled = false;
                    this.panel_devmsg.Enabled = true;
                    this.panel_ch_control.Enabled = true;
                    if (this.is_connect == USB_CONNECT)
                    {
                        this.btnRunDebug_UART.Enabled = true;
                        this.btnRunDebug_Net.Enabled = false;
                        return;
                    }
                    if (this.is_connect == NET_CONNECT)
                    {
                        this.btnRunDebug_UART.Enabled = false;
                        this.btnRunDebug_Net.Enabled = true;
                        return;
                    }
                }
                else if (task == TaskEnum.TaskStatusEnum.InDebug && subTask == TaskEnum.SubTaskStatusEnum.ConnectBoard)
                {
                    this.cboSerialPort.Enabled = false;
                    this.btnReFresh.Enabled = false;
                    this.tb_target_devIPAddress.Enabled = false;
                    this.panel_devmsg.Enabled = true;
                    this.panel_ch_control.Enabled = true;
                    if (this.is_connect == USB_CONNECT)
                    {
                        this.btnRunDebug_UART.Enabled = true;
                        this.btnRunDebug_Net.Enabled = false;
                        return;
                    }
                    if (this.is_connect == NET_CONNECT)
                    {
                        this.btnRunDebug_UART.Enabled = false;
                        this.btnRunDebug_Net.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // A disconnect resets first and then re-enables both connection paths and
                    // disables the device panels, which returns the UI to the same layout Sleep
                    // produces.
                    if (task == TaskEnum.TaskStatusEnum.InDebug && subTask == TaskEnum.SubTaskStatusEnum.DisconnectBoard)
                    {
                        this.ResetAllStatus();
                        this.cboSerialPort.Enabled = true;
                        this.btnReFresh.Enabled = true;
                        this.btnRunDebug_UART.Enabled = true;
                        this.tb_target_devIPAddress.Enabled = true;
                        this.btnRunDebug_Net.Enabled = true;
                        this.panel_devmsg.Enabled = false;
                        this.panel_ch_control.Enabled = false;
                        this.is_connect = 0;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row per channel. Column 0 holds a two-digit label built from the tens and units
        /// digits, so channel 7 gives "07" and channel 20 gives "20".
        /// </summary>
        private void DataGridView_Channel_Load()
        {
            for (int i = 0; i < 20; i++)
            {
                int channel = i + 1;
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.dataGridView_channel);
                row.Cells[0].Value = $"{channel / 10}{channel % 10}";
                this.dataGridView_channel.Rows.Add(row);
                // Update repaints the grid after each row is added, rather than once after the
                // loop.
                this.dataGridView_channel.Update();
            }
            foreach (DataGridViewColumn column in this.dataGridView_channel.Columns)
            {
                // Sorting is turned off so row i always stays channel i+1. Other code reaches a
                // channel by Rows[i].
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // This TextBox is never added to the form. toolStripLabel4_Click uses it only to put
            // text on the clipboard through SelectAll and Copy.
            this.uid_txt = new TextBox();
        }

        /// <summary>
        /// Toggles the left split panel. The expanded window is 680 wide and the collapsed one 428,
        /// with height 640 in both. The MAC and device ID labels are shown only when the panel is
        /// expanded.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.splitContainer1.Panel1Collapsed)
            {
                this.splitContainer1.Panel1Collapsed = false;
                base.Width = 680;
                base.Height = 640;
                this.toolStripButton1.Image = Resources.image1;
                this.toolStripButton1.Text = "隐藏";
                this.toolStripLabel3.Visible = true;
                this.toolStripLabel4.Visible = true;
            }
            else
            {
                this.splitContainer1.Panel1Collapsed = true;
                base.Width = 428;
                base.Height = 640;
                this.toolStripButton1.Image = Resources.image2;
                this.toolStripButton1.Text = "扩展";
                this.toolStripLabel3.Visible = false;
                this.toolStripLabel4.Visible = false;
            }
        }

        /// <summary>
        /// Clearing the selection on every change keeps any highlight off the grid, so the
        /// BackColor set on column 0 stays visible.
        /// </summary>
        private void dataGridView_channel_SelectionChanged(object sender, EventArgs e)
        {
            this.dataGridView_channel.ClearSelection();
        }

        private void toolStripLabel4_Click(object sender, EventArgs e)
        {
            // Acts only while a USB or network link is up. After a reset the label holds just its
            // prefix.
            if (this.is_connect == USB_CONNECT || this.is_connect == NET_CONNECT)
            {
                // The split uses the full-width colon, so "设备ID：ABC" yields "ABC" as element 1.
                // The whole label text, prefix included, is then written to txtBox.
                string[] strArray = this.toolStripLabel4.Text.Split('：');
                this.uid_txt.Text = strArray[1];
                this.uid_txt.SelectAll();
                this.uid_txt.Copy();
                UIHelper.WriteRemark(this.txtBox, this.toolStripLabel4.Text);
            }
        }

        /// <summary>
        /// Disposes the designer-created components container when the form is disposed explicitly,
        /// then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
