/*
 * Runs the host side of a control-board link: it opens or closes a serial port or a TCP connection
 * to port 3202, sends system-setup requests, and handles each frame the port raises through
 * comPort_DataReceived. Frames whose byte 4 is 0x01 are setup replies, sent by sub-command to a
 * handler or an *_Analyse helper; frames whose byte 4 is 0x00 are hardware notifications that
 * mostly update the task UI. The methods share the form's fields: comPort and sock_board hold the
 * links, is_connect records how the board was reached, flag_device_setting is raised while a
 * setting request awaits its reply, and softStream holds the loaded firmware. An upgrade runs in
 * order: load a .bin file, send its length, answer each chunk request from the device with bytes
 * from softStream, then send an end marker when the device asks for zero bytes.
 */
using SysaVel.Util;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalbeRex.Model.ECOMonitor.Enum;
using GalbeRex.Model.ECOMonitor.MessageBody;
using GalbeRex.Model.TaskEnum;
using GalbeRex.Model.UIEnum;
using GalbeRex.Util;
using GalbeRex.Util.SerialPort;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GalbeRex.Model.ECOMonitor;

namespace GalbeRex
{
    public partial class MainForm : Form
    {
        #region 串口数据接收

        /// <summary>
        /// 接收到报文后将会执行的方法，根据报文来执行相应的操作
        /// </summary>
        /// <param name="e">接收到的报文参数</param>
        private void comPort_DataReceived(DataReceivedEventArgs e)
        {
            try
            {
                // Zeroed for every frame that reaches this handler, before any parsing. A frame
                // that later fails to parse has still reset it.
                time_check_board_connect = 0;
                SerialPortMessage RecvMsg = new SerialPortMessage(e.DataRecv, SerialPortMessageTypeEnum.Response);
                // Byte 4 of the raw frame picks the branch: 0x01 leads to the setup-reply branch
                // and 0x00 to the notification branch. Any other value matches neither branch, and
                // the frame is dropped without a message. A frame shorter than five bytes throws
                // here and ends in the catch block below.
                byte is_response = e.DataRecv[4];

                // The as cast yields null when the parsed body is some other kind, so a
                // notification body never enters this branch.
                SystemSetupBody systemSetupBody = RecvMsg.MessageBody as SystemSetupBody;
                if (systemSetupBody != null && is_response == 0x01)
                {
                    Console.WriteLine("接收" + e.DataRecv.Length + "Byte数据:" + BitConverter.ToString(e.DataRecv));
                    // A failed response code ends the pending setting here, and a refused channel
                    // switch redraws the channels' buttons from their saved modes. The sub-command
                    // handlers below only ever run for successful replies.
                    if (systemSetupBody.ResponseCode != ResponseCodeEnum.Success)
                    {
                        UIHelper.WriteRemark(txtBox, RecvMsg.MessageBody.ResponseMessage);
                        flag_device_setting = false;
                        if (systemSetupBody.SubCommand == (int)SystemSetupCommandEnum.SetOneCHMode)
                        {
                            // Only a refused single-channel switch needs this. The radio button
                            // the user clicked would otherwise stay checked although the device
                            // kept its old mode.
                            refresh_all_channel_mode();
                        }
                        return;
                    }

                    // Of the cases below, only ExitUART, SetFANSpeed, SetNetMsg and the default
                    // branch lower flag_device_setting here. RunUART raises it again for the
                    // follow-up ReadSys request. The cases that call an *_Analyse helper do not
                    // touch it in this method.
                    switch ((SystemSetupCommandEnum)systemSetupBody.SubCommand)
                    {
                        case SystemSetupCommandEnum.RunBoot: //确认进入设备升级模式
                            UIHelper.inBoot = true;
                            SetTaskUI(TaskStatusEnum.InBoot, SubTaskStatusEnum.NoTask);
                            UIHelper.WriteRemark(txtBox, "进入升级模式成功...");
                            break;
                        case SystemSetupCommandEnum.SendUpdateFile: //回复设备下发升级文件
                            {
                                // BaseData[2] is 0x01 for a chunk request. Any other value is
                                // ignored, and no reply is sent.
                                if (systemSetupBody.BaseData[2] == 0x01)
                                {
                                    // The chunk offset is bytes 3 to 6, read big-endian. For
                                    // example, 00 00 04 00 gives 1024.
                                    UInt32 sendDataIndex = (uint)(systemSetupBody.BaseData[6] |
                                                         (systemSetupBody.BaseData[5] << 8)
                                                         | (systemSetupBody.BaseData[4] << 16)
                                                         | (systemSetupBody.BaseData[3] << 24));
                                    // The requested chunk size is bytes 7 and 8, read big-endian.
                                    // For example, 01 00 gives 256 bytes.
                                    UInt32 responeSize = (uint)(systemSetupBody.BaseData[8] |
                                        (systemSetupBody.BaseData[7] << 8));

                                    // A requested size of zero is how the device ends the
                                    // transfer. The else branch below then sends the 0x02 end
                                    // marker.
                                    if (responeSize != 0)
                                    {
                                        // The reply payload is the 0x01 marker, the four offset
                                        // bytes echoed in the order they arrived, and then the
                                        // data. A 256-byte request gives a payload of 261 bytes.
                                        byte[] sendData = new byte[5 + responeSize];
                                        sendData[0] = 0x01;
                                        sendData[1] = systemSetupBody.BaseData[3];
                                        sendData[2] = systemSetupBody.BaseData[4];
                                        sendData[3] = systemSetupBody.BaseData[5];
                                        sendData[4] = systemSetupBody.BaseData[6];

                                        for (int i = 0; i < responeSize; i++)
                                        {
                                            // The bytes are read from softStream starting at the
                                            // requested offset. A request that runs past the end
                                            // of the file, or one that arrives after Clear has set
                                            // softStream to null, throws. The frame is then
                                            // handled by the outer catch, and no reply goes out.
                                            sendData[5 + i] = softStream[(UInt32)(sendDataIndex + i)];
                                        }

                                        SerialPortMessage SendMsg = new SerialPortMessage();
                                        SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SendUpdateFile, sendData);

                                        // The progress figure uses the start of the chunk being
                                        // sent, not its end. With offset 1024 in a 4096-byte file,
                                        // it shows 25.000%.
                                        var progress = ((double)sendDataIndex * 100) / softStream.Count();
                                        SendData(SendMsg.BaseData, $"当前的下发升级文件进度为{progress.ToString("0.000")}%");
                                    }
                                    else
                                    {
                                        // A one-byte payload of 0x02 tells the device the whole
                                        // file has been sent. The same sub-command uses 0x00 to
                                        // start and 0x01 for data chunks.
                                        byte[] sendData = new byte[1];
                                        sendData[0] = 0x02;
                                        SerialPortMessage SendMsg = new SerialPortMessage();
                                        SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SendUpdateFile, sendData);
                                        SendData(SendMsg.BaseData, $"升级文件下发完毕，设备即将开始升级，注意设备升级开始之后，将断开与设备的通讯...");
                                        this.Cursor = Cursors.Default;
                                    }
                                }
                            }
                            break;

                        // A successful connect reply is followed at once by a ReadSys request.
                        // flag_device_setting is raised so that ReadSys is marked as the pending
                        // request. The button text changes here, so the button stays in connect
                        // mode until the device replies.
                        case SystemSetupCommandEnum.RunUART://回复连接板子指令
                            {
                                UIHelper.WriteRemark(txtBox, "连接设备成功。");
                                this.btnRunDebug_UART.Text = "断开连接";
                                //读取设备信息
                                SerialPortMessage SendMsg = new SerialPortMessage();
                                SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.ReadSys, null);
                                SendData(SendMsg.BaseData, "正在获取设备信息...");
                                flag_device_setting = true;
                            }
                            break;

                        // The serial port is closed only when the device confirms the disconnect.
                        // SerialPortConn_Click(false) goes through Clear, which also drops any
                        // loaded firmware and clears the send list.
                        case SystemSetupCommandEnum.ExitUART://回复断开板子指令
                            {
                                flag_device_setting = false;
                                UIHelper.WriteRemark(txtBox, "已断开与设备的连接。");
                                is_connect = 0;
                                this.btnRunDebug_UART.Text = "连接设备";
                                SerialPortConn_Click(false);
                                SetTaskUI(TaskStatusEnum.InDebug, SubTaskStatusEnum.DisconnectBoard);
                            }
                            break;
                        case SystemSetupCommandEnum.SetFANSpeed: //修改风扇转速确认回复
                            {
                                flag_device_setting = false;
                                UIHelper.WriteRemark(txtBox, "设置成功");
                            }
                            break;

                        case SystemSetupCommandEnum.ReadSys: //读取控制板所有信息
                            {
                                // The whole payload is passed on, so ReadSys_Analyse reads its own
                                // byte offsets.
                                ReadSys_Analyse(systemSetupBody.BaseData);                              
                            }                            
                            break;

                        case SystemSetupCommandEnum.SetNetMsg: //网口配置信息设置回复
                            {
                                flag_device_setting = false;
                                if (systemSetupBody.BaseData[2] == 0x00)
                                {
                                    UIHelper.WriteRemark(txtBox, "网口配置信息设置成功。");
                                }
                                else
                                {
                                    UIHelper.WriteRemark(txtBox, "网口配置信息设置失败。");
                                }
                            }
                            break;
                        case SystemSetupCommandEnum.SetCHMode: //切换通道工作模式回复
                            {
                                // Only the status byte BaseData[2] is passed on; SetCHMode_Analyse
                                // decides what it means.
                                SetCHMode_Analyse(systemSetupBody.BaseData[2]);                                
                            }
                            break;

                        case SystemSetupCommandEnum.SetFANMode: //切换风扇模式回复
                            {
                                SetFANMode_Analyse(systemSetupBody.BaseData[2]);
                            }
                            break;

                        case SystemSetupCommandEnum.SetDCDC: //配置DCDC vbat 输出回复
                            {
                                SetDCDCVbat_Analyse(systemSetupBody.BaseData[2]);
                            }
                            break;
                        case SystemSetupCommandEnum.SetOneCHMode://配置单通道数据转发模式回复
                            {
                                // BaseData[2] to BaseData[4] are passed to SetOneCHMode_Analyse as
                                // three separate values.
                                SetOneCHMode_Analyse(systemSetupBody.BaseData[2], systemSetupBody.BaseData[3], systemSetupBody.BaseData[4]);
                            }
                            break;
                        case SystemSetupCommandEnum.SetOneCHReboot://配置单通道重新通电回复
                            {
                                SetOneCHReboot_Analyse(systemSetupBody.BaseData[2], systemSetupBody.BaseData[3]);
                            }
                            break;
                        case SystemSetupCommandEnum.SetAllCHMode://配置所有通道的工作模式回复
                            {
                                SetAllCHMode_Analyse(systemSetupBody.BaseData);                               
                            }
                            break;
                        case SystemSetupCommandEnum.SetAllCHReboot://配置所有通道重新通电回复
                            {
                                SetAllCHReboot_Analyse(systemSetupBody.BaseData[2]);
                            }
                            break;
                        default:
                            {
                                flag_device_setting = false;
                                break;
                            }
                    }

                    return;
                }
                // This point is reached only by frames that were not handled as setup replies
                // above.
                HardwareMessageBody _hardwareMessageBody = RecvMsg.MessageBody as HardwareMessageBody;
                if (_hardwareMessageBody != null && is_response == 0x00)
                {
                    switch (_hardwareMessageBody.HardwareMessageCommand)
                    {
                        #region 收到设备系统通知报文-启动成功；
                        // These three notifications are accepted and ignored, so they do not reach
                        // the default branch's error message.
                        case HardwareMessageCommandEnum.StartUpNow:
                        case HardwareMessageCommandEnum.StartUpSucceed:
                        case HardwareMessageCommandEnum.Schedule:
                            break;
                        #endregion

                        #region 无固件或者当前没有工作区
                        case HardwareMessageCommandEnum.SystemError:
                            SetTaskUI(TaskStatusEnum.InBoot, SubTaskStatusEnum.NoFirmware, "请下载固件...");
                            break;
                        #endregion

                        #region 删除APP后回复
                        case HardwareMessageCommandEnum.DeleteSoft:
                            SetTaskUI(TaskStatusEnum.Sleep, SubTaskStatusEnum.NoTask, "正在擦除原有固件...");
                            break;
                        #endregion

                        #region 设置APP中收到
                        case HardwareMessageCommandEnum.SoftSetup:
                            SetTaskUI(TaskStatusEnum.Sleep, SubTaskStatusEnum.NoTask, "正在更新固件...");
                            break;
                        #endregion

                        // ClearFirmware is called only after the device reports success. The
                        // loaded file is not kept for a second upgrade.
                        case HardwareMessageCommandEnum.SetupSucceed:
                            SetTaskUI(TaskStatusEnum.InBoot, SubTaskStatusEnum.NoTask, "固件更新成功...");
                            ClearFirmware();
                            break;

                        case HardwareMessageCommandEnum.InBootloader:
                            UIHelper.WriteRemark(txtBox, "请下载固件...");
                            break;
                        case HardwareMessageCommandEnum.DeviceData:
                            DeviceData_Analyse(_hardwareMessageBody.BaseData);
                            break;
                        case HardwareMessageCommandEnum.ModeSwitch:
                            ModeSwitch_Analyse(_hardwareMessageBody.BaseData);
                            break;
                        default:
                            // Any notification command not listed above is reported with its
                            // numeric value, and nothing else happens.
                            UIHelper.WriteRemark(txtBox, string.Format("接收系统通知报文时发生异常，子指令为{0}", (int)_hardwareMessageBody.HardwareMessageCommand)); break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~OK!");
                Console.WriteLine(ex.ToString());
                Console.WriteLine("~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~OK!");
                // Any exception raised while parsing or dispatching a frame ends here. The frame
                // is logged to the console, its stack trace is shown in a modal box, and the frame
                // is not handled further.
                MessageBoxEx.Show(this, ex.StackTrace, "接收报文时发生异常", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region 业务操作

        /// <summary>
        /// 设置各输出通道的开关状态
        /// </summary>
        /// <param name="ch_det">各通道是否需要设置：1-设置</param>
        /// <param name="mode">通道工作状态：0-关闭；1-USB HUB模式；2-OTG模式</param>
        private void Set_All_rbtn_channel_status(byte[] ch_det, byte mode)
        {
            // ch_det must have at least 20 entries, one per channel, and only entries equal to
            // 0x01 are changed. Any mode that is neither hub nor OTG counts as shutdown. For
            // example, ch_det[3] = 1 with mode = channel_mode_otg checks channel 3's OTG button
            // and stores OTG in channel_status[3].
            for (byte i = 0; i < 20; i++)
            {
                if (ch_det[i] == 0x01)
                {
                    if (mode == channel_mode_hub)
                    {
                        rbtn_hub_channel[i].Checked = true;
                        channel_status[i] = channel_mode_hub;
                    }
                    else if (mode == channel_mode_otg)
                    {
                        rbtn_otg_channel[i].Checked = true;
                        channel_status[i] = channel_mode_otg;
                    }
                    else
                    {
                        rbtn_shutdown_channel[i].Checked = true;
                        channel_status[i] = channel_mode_shutdown;
                    }
                }
            }

            // This second pass runs only after every selected channel's status has been stored.
            // For each channel it calls rbtn_set with exactly one of its three buttons flagged
            // true, matching the mode chosen above.
            for (byte i = 0; i < 20; i++)
            {
                if (ch_det[i] == 0x01)
                {
                    if (mode == channel_mode_hub)
                    {
                        rbtn_set(rbtn_hub_channel[i], true, rbtn_otg_channel[i], false, rbtn_shutdown_channel[i], false);
                    }
                    else if (mode == channel_mode_otg)
                    {
                        rbtn_set(rbtn_hub_channel[i], false, rbtn_otg_channel[i], true, rbtn_shutdown_channel[i], false);
                    }
                    else
                    {
                        rbtn_set(rbtn_hub_channel[i], false, rbtn_otg_channel[i], false, rbtn_shutdown_channel[i], true);
                    }
                }
            }
        }
        #endregion

        #region 各种事件处理

        private void comPort_Error(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            UIHelper.WriteRemark(txtBox, e.ToString());
        }
        public DataReceivedEventArgs er { get; set; }

        #endregion

        #region 各种按钮事件实现
        private void btnReFresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refills the port drop-down. If that fails, the stack trace goes to the log box
                // instead of escaping the click handler.
                UIHelper.SetPortNameValues(cboSerialPort);
            }
            catch (Exception ex)
            {
                UIHelper.WriteRemark(txtBox, ex.StackTrace);
            }
        }

        private void btn_CleartxtBox_Click(object sender, EventArgs e)
        {
            UIHelper.ClearRemark(txtBox);
        }

        private void tabControl_Connect_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// When connect is true, this opens the selected COM port at 115200 baud, 8 data bits,
        /// no parity, 1 stop bit. When false, it closes the port. It returns false when no port is
        /// selected, the port fails to open or an exception occurs.
        /// </summary>
        private bool SerialPortConn_Click(bool connect)
        {
            if (connect)
            {
                try
                {
                    // With no port selected, the method returns before any existing port is
                    // touched.
                    if (cboSerialPort.SelectedItem == null)
                    {
                        UIHelper.WriteRemark(txtBox, "未扫描到该计算机的COM口，请添加硬件后重新打开程序！");
                        return false;
                    }

                    //上一次打开的串口没有等到设备回应，先关闭它
                    if (comPort != null && comPort.IsOpen)
                    {
                        comPort.ClosePort();
                    }
                    // A new SerialPortUtil is created on every connect. The DataReceived and Error
                    // handlers are attached to that new object only, below.
                    comPort = new SerialPortUtil();
                    comPort.PortName = cboSerialPort.SelectedItem.ToString();
                    comPort.BaudRate = BaudRatesEnum.BaudRate_115200;
                    comPort.DataBits = DatabitsEnum.EightBits;
                    comPort.Parity = System.IO.Ports.Parity.None;
                    comPort.StopBits = System.IO.Ports.StopBits.One;

                    string mess = comPort.OpenPort();
                    // The receive and error handlers are attached only when OpenPort returns this
                    // exact text, and only then may the caller go on.
                    if (mess == "串口已打开")
                    {
                        comPort.DataReceived += new SerialPortUtil.DataReceivedEventHandler(comPort_DataReceived);
                        comPort.Error += new System.IO.Ports.SerialErrorReceivedEventHandler(comPort_Error);
                    }
                    UIHelper.WriteRemark(txtBox, mess);
                    return mess == "串口已打开";
                }
                catch (Exception ex)
                {
                    UIHelper.WriteRemark(txtBox, ex.StackTrace);
                    return false;
                }
            }
            else
            {
                // The disconnect path reads comPort.IsOpen outside the try block. If the port is
                // already closed, it returns true without calling Clear.
                if (comPort.IsOpen)
                {
                    try
                    {
                        Clear();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        UIHelper.WriteRemark(txtBox, ex.StackTrace);
                        return false;
                    }
                }
                return true;
            }
        }

        private void Clear()
        {
            if (comPort != null && comPort.IsOpen)
            {
                // Receive buffers are discarded before the port closes. comPort is then set to
                // null, so the next connect has to build a new port object.
                comPort.DiscardBuffer(); // 丢弃接收寄存器数据 
                var mess = comPort.ClosePort();
                comPort = null;
                UIHelper.WriteRemark(txtBox, mess);
            }

            // Dropping softStream means a disconnect part-way through an upgrade loses the loaded
            // file, and it must be opened again.
            if (softStream != null)
            {
                softStream = null;
            }

            if (sendDataList != null)
            {
                sendDataList.Clear();
            }

            // This resets the sendDataIndex field, not the local of the same name used in the
            // reply handler.
            sendDataIndex = 0;
        }

        /// <summary>
        /// 通过串口连接或断开设备按钮事件
        /// </summary>
        private void btnRunDebug_UART_Click(object sender, EventArgs e)
        {
            // The button's text is the connection state. It becomes "断开连接" only when the RunUART
            // reply arrives, and it changes back to "连接设备" when the ExitUART reply arrives.
            if (btnRunDebug_UART.Text == "连接设备")
            {

                bool ok = SerialPortConn_Click(true);
                if (!ok)
                {
                    UIHelper.WriteRemark(txtBox, "串口未打开，连接控制板失败。");
                    return;
                }

                // is_connect is set to USB_CONNECT as soon as the port opens, before the device
                // has answered RunUART. The upgrade and configuration buttons check this value.
                is_connect = USB_CONNECT;
                //request connect cmd
                SerialPortMessage SendMsg = new SerialPortMessage();
                SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.RunUART, null);
                SendData(SendMsg.BaseData, "正在通过串口请求连接设备...");
            }
            else if (btnRunDebug_UART.Text == "断开连接")
            {
                //request disconnect cmd
                SerialPortMessage SendMsg = new SerialPortMessage();
                // Only the request is sent here. The port stays open until the ExitUART reply is
                // handled in comPort_DataReceived.
                SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.ExitUART, null);
                SendData(SendMsg.BaseData, "正在请求断开设备...");
            }
        }

        private void btnRunDebug_Net_Click(object sender, EventArgs e)
        {
            if (btnRunDebug_Net.Text == "连接设备")
            {
                string ip = tb_target_devIPAddress.Text;
                if (ip.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("请填写IP地址！");
                    return;
                }

                if (FormatHelper.ValidateIPAddress(ip) == false)
                {
                    System.Windows.Forms.MessageBox.Show("IP地址格式错误，请正确填写IP地址！");
                    return;
                }

                // A new socket is created on every connect click, aimed at port 3202 on the
                // entered IPv4 address.
                sock_board = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint remote_point = new IPEndPoint(IPAddress.Parse(ip), 3202);

                try
                {
                    // is_connect is set to NET_CONNECT before the connection is tried. Each
                    // failure path below sets it back to 0.
                    is_connect = NET_CONNECT;
                    if (sock_board.Connected)
                    {
                        SerialPortMessage SendMsg = new SerialPortMessage();
                        SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.IntoNET, null);
                        SendData(SendMsg.BaseData, "正在通过网口请求连接设备...");
                    }
                    else
                    {
                        // Connect blocks the UI thread until it connects or throws. A refused or
                        // unreachable host throws and ends in the catch block.
                        sock_board.Connect(remote_point);
                        if (sock_board.Connected)
                        {
                            UIHelper.WriteRemark(txtBox, "尝试与控制板进行连接...");
                            //turn on sock-client-receive-msg thread
                            sock_rec_thread = new Thread(Board_ReceiveMsg);
                            sock_rec_thread.IsBackground = true;
                            sock_rec_thread.Start(sock_board);
                            // The UI thread pauses 500 ms between starting the receive thread and
                            // sending the IntoNET request.
                            Thread.Sleep(500);
                            SerialPortMessage SendMsg = new SerialPortMessage();
                            SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.IntoNET, null);
                            SendData(SendMsg.BaseData, "正在通过网口请求连接设备...");
                        }
                        else
                        {
                            if (sock_rec_thread != null)
                            {
                                sock_rec_thread.Abort();
                                sock_rec_thread = null;
                                is_connect = 0;
                            }
                            if (sock_board != null)
                            {
                                sock_board.Shutdown(SocketShutdown.Both);
                                sock_board.Close();
                                sock_board = null;
                                is_connect = 0;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    UIHelper.WriteRemark(txtBox, "连接失败。");
                    is_connect = 0;
                    if (sock_rec_thread != null)
                    {
                        sock_rec_thread.Abort();
                        sock_rec_thread = null;
                        is_connect = 0;
                    }                    
                    if (sock_board != null)
                    {
                        sock_board.Close();
                        sock_board = null;
                        is_connect = 0;
                    }
                }
            }
            else if (btnRunDebug_Net.Text == "断开连接")
            {                
                try
                {
                    // If sock_board is null at this point, the exception is caught and its stack
                    // trace is logged. is_connect and the button text stay as they are.
                    if (sock_board.Connected == true)
                    {
                        sock_board.Shutdown(SocketShutdown.Both);
                        sock_board.Close();                        
                        sock_rec_thread.Abort();
                        UIHelper.WriteRemark(txtBox, "已断开与设备的连接。");
                        sock_board = null;
                        sock_rec_thread = null;
                        is_connect = 0;
                        this.btnRunDebug_Net.Text = "连接设备";
                        SetTaskUI(TaskStatusEnum.InDebug, SubTaskStatusEnum.DisconnectBoard);
                    }
                    else
                    {
                        UIHelper.WriteRemark(txtBox, "无连接，无需执行断开操作。");
                    }
                }
                catch (Exception ex)
                {
                    UIHelper.WriteRemark(txtBox, ex.StackTrace);
                }
            }
        }


        /// <summary>
        /// 加载升级文件按钮事件
        /// </summary>
        private void btn_LoadUpdateFile_Click(object sender, EventArgs e)
        {

            // Firmware can only be loaded over a serial link. The same check guards the
            // start-upgrade button.
            if (is_connect != USB_CONNECT)
            {
                System.Windows.Forms.MessageBox.Show("仅能在“串口连接”下进行升级！");
                return;
            }

            OpenFileDialog openFile = new OpenFileDialog();
            openFile.InitialDirectory = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            openFile.Title = "请选择上传的固件";
            openFile.Filter = "固件| *.bin";
            openFile.Multiselect = false;

            if (openFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string filename = openFile.FileName;
                // show_name is the file name without its folder. The checks below need a non-blank
                // version text between the first underscore and the last dot.
                int start_index = filename.LastIndexOf("\\");
                string show_name = filename.Substring(start_index + 1);
                int start = show_name.IndexOf("_");

                UIHelper.WriteRemark(txtBox, $"固件名为：{show_name}。");

                if (start < 0)
                {
                    UIHelper.WriteRemark(txtBox, "所选固件无法识别版本号，请根据规范命名。例如：XXX_0.001.bin");
                    return;
                }
                if (show_name.LastIndexOf(".") < 0)
                {
                    UIHelper.WriteRemark(txtBox, "所选固件无法识别版本号，请根据规范命名。例如：XXX_0.001.bin");
                    return;
                }
                // For "XXX_0.001.bin", start = 3 and the last dot is at 9, so Substring(4, 5)
                // gives "0.001" and passes. A name such as "A_.bin" gives an empty version and is
                // rejected.
                if (string.IsNullOrWhiteSpace(show_name.Substring(start + 1, show_name.LastIndexOf(".") - start - 1)))
                {
                    UIHelper.WriteRemark(txtBox, "所选固件无法识别版本号，请根据规范命名。例如：XXX_0.001.bin");
                    return;
                }

                using (FileStream fs = new FileStream(openFile.FileName, FileMode.Open))
                {
                    try
                    {
                        // The whole file is read into memory, and softStream is sized from the
                        // stream length. If the read throws, ClearFirmware is called below.
                        softStream = new byte[fs.Length];
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.Read(softStream, 0, softStream.Length);
                        UIHelper.WriteRemark(txtBox, $"固件打开成功，固件的大小为{softStream.Length}字节。");
                    }
                    catch (Exception ex)
                    {
                        UIHelper.WriteRemark(txtBox, $"上传固件失败，原因：{ex.StackTrace}。");
                        ClearFirmware();
                    }
                }
            }
        }

        private void btn_StartUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (is_connect != USB_CONNECT)
                {
                    System.Windows.Forms.MessageBox.Show("仅能在“串口连接”下进行升级！");
                    return;
                }

                // The upgrade is blocked only when both conditions hold: the task is not InDebug
                // and the subtask is not NoTask. For example, task InBoot with subTask NoTask
                // still lets the upgrade start.
                if (task != TaskStatusEnum.InDebug && subTask != SubTaskStatusEnum.NoTask)
                {
                    UIHelper.WriteRemark(txtBox, "当前不在Debug模式下或有其他子任务正在处理，无法执行读取操作...");
                    return;
                }

                if (softStream == null)
                {
                    MessageBox.Show(txtBox, "请先打开升级文件...");
                    return;
                }

                if (softStream.Length == 0)
                {
                    MessageBox.Show(txtBox, "固件长度异常...");
                    return;
                }

                // The start payload is 0x00 followed by the file length as four big-endian bytes.
                // A 70000-byte file gives 00 00 01 11 70. After this, the device asks for chunks
                // through SendUpdateFile replies.
                byte[] data = new byte[5];//4字节为固件长度
                data[0] = 0x00;
                data[1] = (byte)((softStream.Length >> 24) & 0xFF);
                data[2] = (byte)((softStream.Length >> 16) & 0xFF);
                data[3] = (byte)((softStream.Length >> 8) & 0xFF);
                data[4] = (byte)((softStream.Length >> 0) & 0xFF);

                SerialPortMessage SendMsg = new SerialPortMessage();
                SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SendUpdateFile, data);
                SendData(SendMsg.BaseData, "开始升级...");

            }
            catch (Exception ex)
            {
                SetTaskUI(TaskStatusEnum.InDebug, SubTaskStatusEnum.NoTask, ex.StackTrace);
            }
        }

        private void btn_Set_Device_NetMsg_Click(object sender, EventArgs e)
        {
            if (is_connect != USB_CONNECT)
            {
                System.Windows.Forms.MessageBox.Show("仅能在“串口连接”下进行配置！");
                return;
            }

            string ip = tb_device_ip.Text;
            string gateway = tb_device_gateway.Text;
            string mask = tb_device_mask.Text;
            if (ip.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填写IP地址！");
                return;
            }
            if (FormatHelper.ValidateIPAddress(ip) == false)
            {
                System.Windows.Forms.MessageBox.Show("IP地址格式错误，请正确填写IP地址！");
                return;
            }

            if (gateway.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填写网关地址！");
                return;
            }
            if (FormatHelper.ValidateIPAddress(gateway) == false)
            {
                System.Windows.Forms.MessageBox.Show("网关址格式错误，请正确填写网关地址！");
                return;
            }

            if (mask.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填写子网掩码！");
                return;
            }
            if (FormatHelper.ValidateIPAddress(mask) == false)
            {
                System.Windows.Forms.MessageBox.Show("子网掩码格式错误，请正确填写子网掩码！");
                return;
            }

            SerialPortMessage SendMsg = new SerialPortMessage();
            // The UI thread pauses 100 ms before the payload is built and sent.
            System.Threading.Thread.Sleep(100);

            byte[] data = new byte[12];
            byte[] ip_data = new byte[4] { 0, 0, 0, 0 };

            string[] split_ip = ip.Split('.');
            // Convert.ToByte throws on a part that is not a number or is above 255. This method
            // has no try block, so it relies on ValidateIPAddress having rejected such input.
            ip_data[0] = Convert.ToByte(split_ip[0]);
            ip_data[1] = Convert.ToByte(split_ip[1]);
            ip_data[2] = Convert.ToByte(split_ip[2]);
            ip_data[3] = Convert.ToByte(split_ip[3]);

            byte[] mask_data = new byte[4] { 0, 0, 0, 0 };

            string[] split_mask = mask.Split('.');
            mask_data[0] = Convert.ToByte(split_mask[0]);
            mask_data[1] = Convert.ToByte(split_mask[1]);
            mask_data[2] = Convert.ToByte(split_mask[2]);
            mask_data[3] = Convert.ToByte(split_mask[3]);

            byte[] gateway_data = new byte[4] { 0, 0, 0, 0 };

            string[] split_gateway = gateway.Split('.');
            gateway_data[0] = Convert.ToByte(split_gateway[0]);
            gateway_data[1] = Convert.ToByte(split_gateway[1]);
            gateway_data[2] = Convert.ToByte(split_gateway[2]);
            gateway_data[3] = Convert.ToByte(split_gateway[3]);

            data[0] = ip_data[0];
            data[1] = ip_data[1];
            data[2] = ip_data[2];
            data[3] = ip_data[3];

            data[4] = mask_data[0]; ;
            data[5] = mask_data[1]; ;
            data[6] = mask_data[2]; ;
            data[7] = mask_data[3]; ;

            //网关
            data[8] = gateway_data[0];
            data[9] = gateway_data[1];
            data[10] = gateway_data[2];
            data[11] = gateway_data[3];
            SendMsg.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetNetMsg, data);

            SendData(SendMsg.BaseData, $"正在配置设备网口信息...");
            // The flag stays raised until the SetNetMsg reply arrives, and that reply clears it on
            // success or failure.
            flag_device_setting = true;
        }

        #endregion

        private void button1_Click(object sender, EventArgs e)
        {
            if (is_connect != USB_CONNECT)
            {
                System.Windows.Forms.MessageBox.Show("仅能在“串口连接”下进行配置！");
                return;
            }
        }

        /// <summary>
        /// Sets the fan radio buttons back to the mode stored in fan_default_mode. A value matching
        /// none of the three constants leaves the buttons unchanged.
        /// </summary>
        private void refresh_fan_speed_mode()
        {
            switch (fan_default_mode)
            {
                case fan_mode_low: rbtn_fan_speed_low.Checked = true; break;
                case fan_mode_medium: rbtn_fan_speed_medium.Checked = true; break;
                case fan_mode_high: rbtn_fan_speed_high.Checked = true; break;
                default: break;
            }
        }
        /// <summary>
        /// Sets the default-channel radio buttons from channel_all_default_mode. Any value other
        /// than hub, OTG or shutdown leaves them unchanged.
        /// </summary>
        private void refresh_channel_all_default_mode()
        {
            switch (channel_all_default_mode)
            {
                case channel_mode_hub: rbtn_channel_default_hub.Checked = true; break;
                case channel_mode_otg: rbtn_channel_default_otg.Checked = true; break;
                case channel_mode_shutdown: rbtn_channel_default_shutdown.Checked = true; break;
                default: break;
            }
        }
        /// <summary>
        /// Sets the DCDC output radio buttons from default_dcdc_vbat. Only the 5 V and 4.3 V
        /// constants are mapped; other values change nothing.
        /// </summary>
        private void refresh_default_dcdc_vbat()
        {
            switch (default_dcdc_vbat)
            {
                case dcdc_vbat_5V: rbtn_select_5V.Checked = true; break;
                case dcdc_vbat_4V3: rbtn_select_4V3.Checked = true; break;
                default: break;
            }
        }

        private void rbtn_fan_speed_low_Click(object sender, EventArgs e)
        {
            // Clicking the mode that is already stored sends nothing.
            if (fan_default_mode != fan_mode_low)
            {
                // When is_allow_to_send returns anything but 0, the clicked button is unchecked by
                // restoring the stored mode, and nothing is sent.
                if (is_allow_to_send() != 0) { refresh_fan_speed_mode(); UIHelper.WriteRemark(txtBox, "风扇转速设备失败，切换回原先状态。"); return; }
                var serialPortMessage = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = fan_mode_low;
                serialPortMessage.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetFANMode, data);
                SendData(serialPortMessage.BaseData, $"正在设置新的风扇风速...");
                // fan_default_mode is not changed here. fan_new_mode holds the requested mode
                // while the SetFANMode reply is pending.
                fan_new_mode = fan_mode_low;
                flag_device_setting = true;
            }

        }

        private void rbtn_fan_speed_medium_Click(object sender, EventArgs e)
        {
            // Same flow as the low-speed handler, with fan_mode_medium as the payload byte and the
            // requested mode.
            if (fan_default_mode != fan_mode_medium)
            {
                if (is_allow_to_send() != 0) { refresh_fan_speed_mode(); UIHelper.WriteRemark(txtBox, "风扇转速设备失败，切换回原先状态。"); return; }
                var serialPortMessage = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = fan_mode_medium;
                serialPortMessage.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetFANMode, data);
                SendData(serialPortMessage.BaseData, $"正在设置新的风扇风速...");
                fan_new_mode = fan_mode_medium;
                flag_device_setting = true;
            }
        }

        private void rbtn_fan_speed_high_Click(object sender, EventArgs e)
        {
            // Same flow as the low-speed handler, with fan_mode_high as the payload byte and the
            // requested mode.
            if (fan_default_mode != fan_mode_high)
            {
                if (is_allow_to_send() != 0) { refresh_fan_speed_mode(); UIHelper.WriteRemark(txtBox, "风扇转速设备失败，切换回原先状态。"); return; }
                var serialPortMessage = new SerialPortMessage();
                byte[] data = new byte[1];
                data[0] = fan_mode_high;
                serialPortMessage.Create(ParentCommandEnum.SystemSetup, SerialPortMessageTypeEnum.Request, (int)SystemSetupCommandEnum.SetFANMode, data);
                SendData(serialPortMessage.BaseData, $"正在设置新的风扇风速...");
                fan_new_mode = fan_mode_high;
                flag_device_setting = true;
            }
        }
    }
}
