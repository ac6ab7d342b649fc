/*
 * Switches each of twenty channels between hub, OTG and shutdown from radio buttons, and parses
 * the framed replies and pushes that the board sends over a socket. A click goes through
 * set_channel_mode_once. It refuses while flag_device_setting is set; otherwise it sends a
 * two-byte request, raises that flag and shows the requested mode in bold. The bold font also
 * serves as the record of which mode the UI currently shows. A background thread reads the socket
 * and queues each chunk onto the UI thread. There, ReceiveMsg_Analyse appends the chunk to the
 * shared buffer list, cuts out frames that start with bytes 220 and 172, checks their CRC and
 * dispatches setup replies and hardware pushes to per-command handlers. A failed setup reply
 * clears the busy flag and, for a single-channel switch, redraws every channel from
 * channel_status.
 */
using SysaVel;
using SysaVel.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using GalbeRex.Model;
using GalbeRex.Model.ECOMonitor;
using GalbeRex.Model.ECOMonitor.Enum;
using GalbeRex.Model.ECOMonitor.MessageBody;
using GalbeRex.Model.TaskEnum;
using GalbeRex.Util;

namespace GalbeRex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 修改通道工作模式时，修改对应UI的值
        /// </summary>
        /// <param name="temp_rbtn_shutdown"></param>
        /// <param name="flag_shutdown"></param>
        private void rbtn_set(RadioButton temp_rbtn_hub, bool flag_hub, RadioButton temp_rbtn_otg, bool flag_otg, RadioButton temp_rbtn_shutdown, bool flag_shutdown)
        {
            // Each of the three buttons is styled on its own, so passing more than one true flag
            // shows more than one mode in bold. set_channel_mode_once later reads the Bold style
            // to find out which mode is displayed, so these styles are state as well as
            // appearance.
            if (flag_hub)
            {
                // Hub uses blue and OTG uses green. Shutdown stays black whether or not it is
                // active, so for shutdown only the bold weight marks the current mode.
                temp_rbtn_hub.ForeColor = Color.Blue;
                // A new Font object is built on every call, including for the buttons that are
                // being reset to Regular.
                temp_rbtn_hub.Font = new Font("宋体", 9, FontStyle.Bold);
            }
            else
            {
                temp_rbtn_hub.ForeColor = Color.Black;
                temp_rbtn_hub.Font = new Font("宋体", 9, FontStyle.Regular);
            }
            if (flag_otg)
            {
                temp_rbtn_otg.ForeColor = Color.Green;
                temp_rbtn_otg.Font = new Font("宋体", 9, FontStyle.Bold);
            }
            else
            {
                temp_rbtn_otg.ForeColor = Color.Black;
                temp_rbtn_otg.Font = new Font("宋体", 9, FontStyle.Regular);
            }
            if (flag_shutdown)
            {
                temp_rbtn_shutdown.ForeColor = Color.Black;
                temp_rbtn_shutdown.Font = new Font("宋体", 9, FontStyle.Bold);
            }
            else
            {
                temp_rbtn_shutdown.ForeColor = Color.Black;
                temp_rbtn_shutdown.Font = new Font("宋体", 9, FontStyle.Regular);
            }
        }
        /// <summary>
        /// 重置某个通道的工作模式
        /// </summary>
        /// <param name="channel">对应的通道号码，从0开始</param>
        /// <param name="mode">0:为关闭 1：HUB 2：OTG</param>
        private bool rbtn_SendSetCHModeMsg(byte channel, byte mode)
        {
            // Any nonzero result from is_allow_to_send stops the request here. Nothing is sent,
            // the busy flag is left unchanged, and the caller sees false and rolls the UI back.
            if(is_allow_to_send() != 0)
            {
                return false;
            }
            SerialPortMessage deviceSet = new SerialPortMessage();
            // The request body is just the zero-based channel index followed by the mode byte. For
            // example, channel 3 set to OTG gives {3, channel_mode_otg}.
            byte[] buffer = new byte[2];
            buffer[0] = channel;
            buffer[1] = mode;
            deviceSet.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetOneCHMode, buffer);
            // The status text counts channels from one, so channel index 0 is reported as channel
            // 1.
            SendData(deviceSet.BaseData, string.Format("正在修改通道{0}的工作方式...", channel + 1));
            // The flag is raised only after SendData returns. Until a reply clears it, further
            // clicks are refused by set_channel_mode_once.
            this.flag_device_setting = true;
            return true;
        }

        /// <summary>
        /// 设置单通道模式（USB模式切换没有反应时）
        /// </summary>
        private void set_channel_rbtn_status(RadioButton temp_rbtn_hub, RadioButton temp_rbtn_otg, RadioButton temp_rbtn_shutdown,
            byte mode)
        {
            // Both the checked state and the bold style are set, so the pair stays consistent with
            // what set_channel_mode_once reads back later.
            switch (mode)
            {
                case channel_mode_hub:
                    temp_rbtn_hub.Checked = true;
                    rbtn_set(temp_rbtn_hub, true, temp_rbtn_otg, false, temp_rbtn_shutdown, false);
                    break;
                case channel_mode_otg:
                    temp_rbtn_otg.Checked = true;
                    rbtn_set(temp_rbtn_hub, false, temp_rbtn_otg, true, temp_rbtn_shutdown, false);
                    break;
                case channel_mode_shutdown:
                    temp_rbtn_shutdown.Checked = true;
                    rbtn_set(temp_rbtn_hub, false, temp_rbtn_otg,false , temp_rbtn_shutdown, true);
                    break;
                // A mode that matches none of the three constants leaves all three buttons exactly
                // as they were.
                default:
                    break;
            }
        }
        /// <summary>
        /// 更改某个通道的工作UI
        /// </summary>
        /// <param name="channel">对应的通道号码，从0开始</param>
        /// <param name="mode">0:为关闭 1：HUB 2：OTG</param>
        private void refresh_channel_mode(byte channel, byte mode)
        {
            // Only indexes 0 to 19 map to a button; anything larger is ignored without a message.
            // This keeps the three button arrays from being indexed out of range.
            if (channel > 19)
            {
                return;
            }
            // The three arrays are indexed in parallel, so position n in each must hold that
            // channel's hub, OTG and shutdown button.
            set_channel_rbtn_status(rbtn_hub_channel[channel], rbtn_otg_channel[channel], rbtn_shutdown_channel[channel], mode);
        }

        /// <summary>
        /// 设备拒绝切换时，所有通道的工作UI恢复为保存的工作模式
        /// </summary>
        private void refresh_all_channel_mode()
        {
            // Each of the twenty channels is redrawn from channel_status, which holds the modes
            // last saved. This discards any optimistic bold styling left by requests the device
            // did not accept.
            for (byte i = 0; i < 20; i++)
            {
                refresh_channel_mode(i, channel_status[i]);
            }
        }


        /// <summary>
        /// 设置单通道指定模式
        /// </summary>
        /// <param name="send_mode">要设置的新模式</param>
        /// <param name="channel">要设置的通道</param>
        private void set_channel_mode_once(byte send_mode, byte channel)
        {
            // The saved mode is read before the new mode is validated, so the channel index must
            // be in range even when send_mode is rejected.
            byte temp_status = channel_status[channel];//保存之前该通道的状态

            //判断发送指令是否正常
            if (send_mode != channel_mode_otg && send_mode != channel_mode_hub && send_mode != channel_mode_shutdown)
            {
                // An unknown mode returns without touching the UI, so the clicked button stays
                // checked.
                return;
            }
            //发送的模式和之前的模式不一样,就发送命令切换
            if (temp_status != send_mode)
            {
                //系统忙
                if (flag_device_setting)
                {
                    //系统忙，让该按钮等于原来的值
                    if (rbtn_hub_channel[channel].Font.Style == FontStyle.Bold)
                        rbtn_hub_channel[channel].Checked = true;
                    else if (rbtn_otg_channel[channel].Font.Style == FontStyle.Bold)
                        rbtn_otg_channel[channel].Checked = true;
                    else if (rbtn_shutdown_channel[channel].Font.Style == FontStyle.Bold)
                        rbtn_shutdown_channel[channel].Checked = true;
                    // The bold button is the one the UI last displayed. Re-checking it undoes the
                    // click without sending anything or changing channel_status.
                    UIHelper.WriteRemark(txtBox, "当前有通道正在进行模式切换，请稍后再试。");
                    return;
                }

                //发送重置模式成功
                if (rbtn_SendSetCHModeMsg(channel, send_mode))
                {
                    // The new mode is shown in bold as soon as the request is sent, before the
                    // device confirms it. A reply with a failed response code redraws it from
                    // channel_status.
                    if (send_mode == channel_mode_hub)
                        rbtn_set(rbtn_hub_channel[channel], true, rbtn_otg_channel[channel], false, rbtn_shutdown_channel[channel], false);
                    else if (send_mode == channel_mode_otg)
                        rbtn_set(rbtn_hub_channel[channel], false, rbtn_otg_channel[channel], true, rbtn_shutdown_channel[channel], false);
                    else
                        rbtn_set(rbtn_hub_channel[channel], false, rbtn_otg_channel[channel], false, rbtn_shutdown_channel[channel], true);
                }
                else
                {
                    // This path is reached only when rbtn_SendSetCHModeMsg declined to send. The
                    // buttons are redrawn from the mode saved in channel_status before the click.
                    UIHelper.WriteRemark(txtBox, "切换工作模式失败，切换回原先的状态。");
                    refresh_channel_mode(channel, temp_status);
                }
            }
            else
            {
                //系统忙
                if (flag_device_setting)
                {
                    // Clicking the already saved mode sends nothing. If another switch is still
                    // pending, though, the bold button may differ from the saved mode, so the
                    // displayed one is re-checked here.
                    if (rbtn_hub_channel[channel].Font.Style == FontStyle.Bold)
                        rbtn_hub_channel[channel].Checked = true;
                    else if (rbtn_otg_channel[channel].Font.Style == FontStyle.Bold)
                        rbtn_otg_channel[channel].Checked = true;
                    else if (rbtn_shutdown_channel[channel].Font.Style == FontStyle.Bold)
                        rbtn_shutdown_channel[channel].Checked = true;
                    UIHelper.WriteRemark(txtBox, "当前有通道正在进行模式切换，请稍后再试。");
                }
            }
        }
        #region 设置单通道工作模式
        /// <summary>
        /// Each of the sixty handlers below passes one fixed mode and one channel constant to
        /// set_channel_mode_once. A designer event must be wired to the matching handler for a
        /// button to work.
        /// </summary>
        private void rbtn_hub_channel_01_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_01);
        }

        private void rbtn_otg_channel_01_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_01);
        }

        private void rbtn_shutdown_channel_01_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_01);
        }

        private void rbtn_hub_channel_02_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_02);
        }

        private void rbtn_otg_channel_02_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_02);
        }

        private void rbtn_shutdown_channel_02_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_02);
        }

        private void rbtn_hub_channel_03_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_03);
        }

        private void rbtn_otg_channel_03_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_03);
        }

        private void rbtn_shutdown_channel_03_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_03);
        }

        private void rbtn_hub_channel_04_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_04);
        }

        private void rbtn_otg_channel_04_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_04);
        }

        private void rbtn_shutdown_channel_04_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_04);
        }

        private void rbtn_hub_channel_05_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_05);
        }

        private void rbtn_otg_channel_05_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_05);
        }

        private void rbtn_shutdown_channel_05_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_05);
        }

        private void rbtn_hub_channel_06_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_06);
        }

        private void rbtn_otg_channel_06_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_06);
        }

        private void rbtn_shutdown_channel_06_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_06);
        }

        private void rbtn_hub_channel_07_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_07);
        }

        private void rbtn_otg_channel_07_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_07);
        }

        private void rbtn_shutdown_channel_07_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_07);
        }

        private void rbtn_hub_channel_08_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_08);
        }

        private void rbtn_otg_channel_08_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_08);
        }

        private void rbtn_shutdown_channel_08_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_08);
        }

        private void rbtn_hub_channel_09_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_09);
        }

        private void rbtn_otg_channel_09_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_09);
        }

        private void rbtn_shutdown_channel_09_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_09);
        }

        private void rbtn_hub_channel_10_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_10);
        }

        private void rbtn_otg_channel_10_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_10);
        }

        private void rbtn_shutdown_channel_10_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_10);
        }

        private void rbtn_hub_channel_11_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_11);
        }

        private void rbtn_otg_channel_11_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_11);
        }

        private void rbtn_shutdown_channel_11_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_11);
        }

        private void rbtn_hub_channel_12_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_12);
        }

        private void rbtn_otg_channel_12_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_12);
        }

        private void rbtn_shutdown_channel_12_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_12);
        }

        private void rbtn_hub_channel_13_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_13);
        }

        private void rbtn_otg_channel_13_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_13);
        }

        private void rbtn_shutdown_channel_13_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_13);
        }

        private void rbtn_hub_channel_14_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_14);
        }

        private void rbtn_otg_channel_14_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_14);
        }

        private void rbtn_shutdown_channel_14_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_14);
        }

        private void rbtn_hub_channel_15_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_15);
        }

        private void rbtn_otg_channel_15_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_15);
        }

        private void rbtn_shutdown_channel_15_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_15);
        }

        private void rbtn_hub_channel_16_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_16);
        }

        private void rbtn_otg_channel_16_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_16);
        }

        private void rbtn_shutdown_channel_16_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_16);
        }

        private void rbtn_hub_channel_17_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_17);
        }

        private void rbtn_otg_channel_17_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_17);
        }

        private void rbtn_shutdown_channel_17_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_17);
        }

        private void rbtn_hub_channel_18_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_18);
        }

        private void rbtn_otg_channel_18_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_18);
        }

        private void rbtn_shutdown_channel_18_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_18);
        }

        private void rbtn_hub_channel_19_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_19);
        }

        private void rbtn_otg_channel_19_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_19);
        }

        private void rbtn_shutdown_channel_19_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_19);
        }

        private void rbtn_hub_channel_20_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_hub, channel_20);
        }

        private void rbtn_otg_channel_20_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_otg, channel_20);
        }

        private void rbtn_shutdown_channel_20_Click(object sender, EventArgs e)
        {
            set_channel_mode_once(channel_mode_shutdown, channel_20);
        }

        #endregion

        #region  接受设备回应报文
        /// <summary>
        /// 监听下位机的数据
        /// </summary>
        private void Board_ReceiveMsg(object o)
        {
            //获取当前连接
            Socket temp = o as Socket;
            // Reading runs until the board closes the connection or any exception, including a
            // closed socket. The socket is then closed and the thread ends.
            while (true)
            {
                // A fresh array is allocated on every read because BeginInvoke only queues the
                // parse. Reusing one array would let the next Receive overwrite bytes that the UI
                // thread has not yet read.
                byte[] buffer = new byte[1024];
                try
                {
                    // Receive blocks this thread until data arrives and returns at most 1024
                    // bytes. A frame may therefore be split across reads or several frames may
                    // arrive in one read, which is why ReceiveMsg_Analyse keeps its own
                    // accumulation buffer.
                    int length = temp.Receive(buffer);//接受报文
                    // A zero-length read means the board closed the connection.
                    if (length == 0)
                    {
                        // After the socket closes the loop ends. This method itself sets no UI
                        // state, so any disconnect display has to happen elsewhere.
                        temp.Close();
                        break;
                    }
                    // Mono's controls may only be updated on the UI thread, so the frame is
                    // parsed there.
                    this.BeginInvoke(new Action<byte[], int>(ReceiveMsg_Analyse), buffer, length);
                }
                catch
                {
                    // Any exception ends this reader thread for good. Receiving again needs a new
                    // thread started with a connected socket.
                    temp.Close();
                    break;
                }
            }
        }
        /// <summary>
        /// 解析下位机发送过来的报文
        /// </summary>
        private void ReceiveMsg_Analyse(byte[] RecMsg, int Lenght)
        {
            //加入缓存
            for (int i = 0; i < Lenght && i < RecMsg.Length; i++)
            {
                // At most the smaller of Lenght and the array size is copied. Frames that are
                // still incomplete stay in the buffer field between calls.
                buffer.Add(RecMsg[i]);
            }
            //menssage:头部code(2字节)+报文长度length(2)+sum值(1)+父指令(1)+报文体(length字节)+CRC校验值(2)
            //没有解析完，不能接收新的的报文
            while (buffer.Count() >= 8)
            {
                // A frame must begin with the two bytes 220 and 172. Fewer than eight buffered
                // bytes are never inspected, so a partial header simply waits for more data.
                if (buffer[0] == 220 && buffer[1] == 172)//报文接收完成
                {
                    //得到报文长度
                    byte[] lengths = new byte[] { buffer[2], buffer[3] };
                    // The two length bytes are read in the machine's byte order. On a
                    // little-endian machine {5, 0} gives 5, and any value with the top bit set
                    // comes out negative.
                    int length = BitConverter.ToInt16(lengths, 0);
                    //报文长度为0，该报文不符合要求
                    if (length <= 0)
                    {
                        // A zero or negative length drops everything buffered, including any later
                        // frames, and parsing stops until the next chunk arrives.
                        buffer.Clear();
                        return;
                    }

                    //收到的报文没有发完，退出，等待继续接收报文
                    if (buffer.Count < length + 7)
                    {
                        // The code treats a whole frame as length + 7 bytes. For length 5 it waits
                        // until 12 bytes are buffered, and the bytes already held are kept for the
                        // next call.
                        break;
                    }

                    //以上情况都不存在，则判断报文体CRC校验值是否正确
                    byte[] responeseMessage = new byte[length + 7];
                    // The frame is copied out so it stays intact after it is removed from the
                    // buffer below.
                    buffer.CopyTo(0, responeseMessage, 0, length + 7);
                    //复制校验值报文体之前的报文
                    byte[] copy_body = new byte[responeseMessage.Length - 2];
                    // copy_body is every byte of the frame except the last two. The CRC is
                    // computed over this, header included.
                    Buffer.BlockCopy(responeseMessage, 0, copy_body, 0, responeseMessage.Length - 2);

                    //获取报文体后两个效验值crc
                    byte[] copy_crc = new byte[2];
                    // The final two bytes of the frame are the received CRC.
                    Buffer.BlockCopy(responeseMessage, responeseMessage.Length - 2, copy_crc, 0, 2);
                    if (BitConverter.IsLittleEndian)//windows 为小端，计算机从报文后面开始读，所以要反转crc顺序
                    {
                        // Reversing on a little-endian machine puts the two received bytes in the
                        // opposite order before they are converted to hex. The comparison
                        // therefore depends on that order matching the string returned by
                        // GetCRC16.
                        Array.Reverse(copy_crc);
                    }

                    //获取两次crc校验码
                    string crc_1 = SysaVel.Util.CRC.GetCRC16(copy_body);
                    // Both checksums are compared as trimmed strings, so their hex formatting must
                    // agree exactly.
                    string crc_challenge = SysaVel.Util.FormatHelper.ByteToHex(copy_crc);
                    //报文错误，把前面内容删除重头再发
                    if (crc_1.Trim() != crc_challenge.Trim())
                    {
                        // A frame that fails the check is dropped as a whole. Parsing then
                        // continues with whatever follows it, with no resync byte by byte.
                        buffer.RemoveRange(0, length + 7);
                        continue;
                    }

                    //响应报文正常处理
                    try
                    {
                        //从缓存中删除该报文，之后的报文继续解析
                        buffer.RemoveRange(0, length + 7);
                        //清零设备连接超时判断
                        time_check_board_connect = 0;
                        // The connection timeout counter is reset only for frames that passed
                        // CRC.
                        SerialPortMessage serialPortMessage = new SerialPortMessage(responeseMessage, SerialPortMessageTypeEnum.Response);
                        // The byte at offset 4 of the frame is taken as the parent command: 1
                        // routes to setup replies and 0 to hardware pushes. Any other value, or a
                        // body of an unexpected type, is dropped without a message.
                        byte ParentCommand = responeseMessage[4];

                        if (serialPortMessage.MessageBody is SystemSetupBody body && ParentCommand == 1)//系统配置响应
                        {
                            // A failed setup reply logs the device's message and clears the busy
                            // flag, so the user can try again. A refused channel switch also
                            // redraws the channels' buttons from their saved modes.
                            if (body.ResponseCode != ResponseCodeEnum.Success)
                            {
                                // The device's own response text is logged for every failed setup
                                // reply, whatever its subcommand.
                                UIHelper.WriteRemark(txtBox, serialPortMessage.MessageBody.ResponseMessage);
                                this.flag_device_setting = false;
                                if (body.SubCommand == (int)SystemSetupCommandEnum.SetOneCHMode)
                                {
                                    // A refused single-channel switch leaves its requested mode
                                    // shown in bold. Redrawing all channels from channel_status
                                    // puts them back to the saved modes.
                                    refresh_all_channel_mode();
                                }
                                // This continue jumps to the next buffered frame. The try block is
                                // left normally, so the catch below is not involved.
                                continue;
                            }

                            // Each case passes the parsed body data to a handler. Single-value
                            // replies hand over the byte at index 2, and SetOneCHMode hands over
                            // the bytes at indexes 2, 3 and 4.
                            switch ((SystemSetupCommandEnum)(body.SubCommand))
                            {
                                case SystemSetupCommandEnum.IntoNET:
                                    {
                                        // A successful connect is followed at once by a ReadSys
                                        // request, so device information is fetched without any
                                        // user action.
                                        UIHelper.WriteRemark(txtBox, "连接设备成功。");
                                        btnRunDebug_Net.Text = "断开连接";
                                        //连接设备成功，读取设备信息
                                        SerialPortMessage serialPortMessageData = new SerialPortMessage();
                                        serialPortMessageData.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.ReadSys, null);
                                        SendData(serialPortMessageData.BaseData, "正在获取设备信息...");
                                        // The busy flag stays raised while the ReadSys reply is
                                        // pending, which blocks channel clicks during that time.
                                        this.flag_device_setting = true;
                                    }
                                    break;
                                case SystemSetupCommandEnum.ExitNET:
                                    {
                                        // On disconnect the busy flag is cleared, is_connect is
                                        // set to 0, and the button text and task status return to
                                        // their disconnected state.
                                        this.flag_device_setting = false;
                                        UIHelper.WriteRemark(txtBox, "已断开与设备的连接。");
                                        this.is_connect = 0;
                                        btnRunDebug_Net.Text = "连接设备";
                                        SetTaskUI(TaskStatusEnum.InDebug, SubTaskStatusEnum.DisconnectBoard);
                                    }
                                    break;
                                case SystemSetupCommandEnum.ReadSys:
                                    {
                                        ReadSys_Analyse(body.BaseData);
                                    }
                                    break;
                                case SystemSetupCommandEnum.SetCHMode:
                                    {
                                        // These handlers receive raw bytes read at fixed indexes,
                                        // so a body shorter than the index throws. Such an error
                                        // lands in the catch below.
                                        SetCHMode_Analyse(body.BaseData[2]);
                                        break;
                                    }
                                case SystemSetupCommandEnum.SetFANMode:
                                    {
                                        SetFANMode_Analyse(body.BaseData[2]);
                                        break;
                                    }
                                case SystemSetupCommandEnum.SetDCDC:
                                    {
                                        SetDCDCVbat_Analyse(body.BaseData[2]);
                                        break;
                                    }
                                case SystemSetupCommandEnum.SetOneCHMode:
                                    {
                                        // SetOneCHMode_Analyse receives three consecutive bytes
                                        // from the reply body.
                                        SetOneCHMode_Analyse(body.BaseData[2], body.BaseData[3], body.BaseData[4]);
                                        break;
                                    }
                                case SystemSetupCommandEnum.SetOneCHReboot:
                                    {
                                        SetOneCHReboot_Analyse(body.BaseData[2], body.BaseData[3]);
                                        break;
                                    }
                                case SystemSetupCommandEnum.SetAllCHMode:
                                    {
                                        // SetAllCHMode_Analyse receives the whole body data array,
                                        // not a single byte.
                                        SetAllCHMode_Analyse(body.BaseData);
                                        break;
                                    }
                                case SystemSetupCommandEnum.SetAllCHReboot:
                                    {
                                        SetAllCHReboot_Analyse(body.BaseData[2]);
                                        break;
                                    }
                                // An unrecognised subcommand only clears the busy flag, so an
                                // unexpected reply cannot leave channel clicks blocked.
                                default: this.flag_device_setting = false; break;
                            }
                            // Setup replies go straight to the next frame here; hardware pushes
                            // reach the same point through the continue at the end of the loop.
                            continue;
                        }

                        //系统推送
                        else if (serialPortMessage.MessageBody is HardwareMessageBody hardwareBody && ParentCommand == 0)
                        {
                            switch (hardwareBody.HardwareMessageCommand)
                            {
                                // Both startup notifications are accepted and ignored.
                                case HardwareMessageCommandEnum.StartUpSucceed:
                                case HardwareMessageCommandEnum.StartUpNow:
                                    break;
                                case HardwareMessageCommandEnum.DeviceData:
                                    {
                                        DeviceData_Analyse(hardwareBody.BaseData);
                                    }
                                    break;

                                case HardwareMessageCommandEnum.ModeSwitch:
                                    {
                                        ModeSwitch_Analyse(hardwareBody.BaseData);
                                    }
                                    break;
                                // Unknown push commands are not thrown as errors. They are logged
                                // with their numeric value and parsing goes on.
                                default: UIHelper.WriteRemark(txtBox, $"接收系统通知报文时发生异常，子指令为{(int)(hardwareBody.HardwareMessageCommand)}"); break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Console output and the dialog below are the only records of the error.
                        // The dialog shows just the stack trace, so the exception text appears
                        // only on the console.
                        Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~OK!");
                        Console.WriteLine(ex.ToString());
                        Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~OK!");
                        // Any error while handling a verified frame is shown in a box. The frame
                        // is already removed from the buffer, so it is not retried.
                        MessageBoxEx.Show(this, ex.StackTrace, "接收报文时发生异常", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    // After a verified frame, with or without an error, parsing goes on with the
                    // bytes after it.
                    continue;
                }
                else
                {
                    //报文中的两个字节不符合要求，删掉后再判断
                    buffer.RemoveRange(0, 1);
                }
            }
        }
        #endregion
    }
}
