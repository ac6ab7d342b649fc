/*
 * Drives the program's main window end to end through the shared Board fixture, one xUnit fact per
 * user job. Every test starts from board.Fresh(), then acts through Click, Type and direct control
 * changes, all wrapped in board.Ui. It checks the result three ways: control state and private
 * fields read by name through Get, log lines awaited with WaitLog, and the board side's trace
 * awaited with WaitStub. Connecting is asynchronous, so each assertion on connected state waits
 * for a log line first. AssertAsleep holds the checks for the disconnected state that several
 * tests end in.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalbeRex.Tests
{
    /// <summary>
    /// Every job of the program, run through its window against the board stand-in.
    /// </summary>
    [Collection("board")]
    public class JobTests
    {
        /// <summary>
        /// Shared with every class in the "board" collection; xUnit does not run tests of one
        /// collection in parallel, which these tests need because they all drive the same window.
        /// </summary>
        readonly Board board;

        public JobTests(Board board)
        {
            this.board = board;
            // xUnit builds a new instance of this class for each fact, so this reset runs before
            // every test and no test depends on another's leftovers.
            board.Fresh();
        }

        [Fact]
        public void StartsAsleepWithTwentyChannelRows()
        {
            // The channel grid exists before any connection: twenty rows whose first cell holds a
            // two-digit label, "01" for row 0 up to "20" for row 19.
            var grid = board.Get<DataGridView>("dataGridView_channel");
            Assert.Equal(20, board.Ui(() => grid.Rows.Count));
            Assert.Equal("01", board.Ui(() => grid.Rows[0].Cells[0].Value));
            Assert.Equal("20", board.Ui(() => grid.Rows[19].Cells[0].Value));
            AssertAsleep();
        }

        [Fact]
        public void ConnectsBySerial()
        {
            // With no port selected, the connect button only logs that no COM port was found on
            // this computer and opens nothing.
            board.Ui(() => board.Get<ComboBox>("cboSerialPort").SelectedIndex = -1);
            board.Click("btnRunDebug_UART");
            board.WaitLog("未扫描到该计算机的COM口");

            // A listed port that is gone when connect is pressed leaves the program disconnected.
            board.Ui(() =>
            {
                // A name added by hand to the list opens no real port, so the connect attempt
                // fails, the failure is logged and is_connect stays 0.
                board.Get<ComboBox>("cboSerialPort").Items.Add("/dev/ttyUSB8");
                board.Get<ComboBox>("cboSerialPort").SelectedItem = "/dev/ttyUSB8";
            });
            board.Click("btnRunDebug_UART");
            board.WaitLog("串口未打开，连接控制板失败。");
            Assert.Equal(0, board.Get<int>("is_connect"));

            // Connect pressed again before the board answers closes the port opened first.
            board.Ui(() =>
            {
                // Refresh rebuilds the list from the ports that really exist, so Board.SerialPort
                // can be selected afterwards.
                board.Get<Button>("btnReFresh").PerformClick();
                board.Get<ComboBox>("cboSerialPort").SelectedItem = Board.SerialPort;
            });
            // Both clicks run inside one Ui call, so nothing else runs on the window's thread
            // between them and the second press always arrives before the board's answer is
            // handled.
            var first = board.Ui(() =>
            {
                board.Get<Button>("btnRunDebug_UART").PerformClick();
                // The port object read after the first press is the one that press opened; the
                // assertion below shows the second press closed it before connecting again.
                var port = board.Get<Util.SerialPort.SerialPortUtil>("comPort");
                board.Get<Button>("btnRunDebug_UART").PerformClick();
                return port;
            });
            // Wait for the "device info obtained" line, because the labels and buttons below are
            // only filled after the board has answered.
            board.WaitLog("获取设备信息成功...");
            Assert.False(first.IsOpen);
            Assert.Contains("串口已打开", board.Log);
            Assert.Contains("连接设备成功。", board.Log);
            Assert.Equal("断开连接", board.Text("btnRunDebug_UART"));
            Assert.Equal("设备ID：20260801", board.Text("toolStripLabel4"));
            Assert.Equal("MAC：02-47-52-00-00-01", board.Text("toolStripLabel3"));
            Assert.Equal("1.002", board.Text("label_Version"));
            Assert.Equal("192.168.1.100", board.Text("tb_device_ip"));
            // The fan and default-mode buttons come from the device info the board reports: medium
            // speed and HUB as the default.
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_fan_speed_medium").Checked && board.Get<RadioButton>("rbtn_channel_default_hub").Checked));
            // A bold font marks each channel's current mode, here HUB for channel 01 and shutdown
            // for channel 04.
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_hub_channel_01").Font.Bold && board.Get<RadioButton>("rbtn_shutdown_channel_04").Font.Bold));
        }

        [Fact]
        public void ListsTheSerialLine()
        {
            // Emptying the list first means the assertion can only pass if Refresh filled it
            // again.
            board.Ui(() => board.Get<ComboBox>("cboSerialPort").Items.Clear());
            board.Click("btnReFresh");
            Assert.Contains(Board.SerialPort, board.Ui(() => board.Get<ComboBox>("cboSerialPort").Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void DisconnectsBySerial()
        {
            board.ConnectSerial();
            // The same button connects and disconnects; on disconnect comPort is set back to null.
            board.Click("btnRunDebug_UART");
            board.WaitLog("已断开与设备的连接。");
            Assert.Null(board.Get<object>("comPort"));
            AssertAsleep();
        }

        [Fact]
        public void ConnectsByNetwork()
        {
            board.Ui(() =>
            {
                board.Get<TabControl>("tabControl_Connect").SelectedTab = board.Get<TabPage>("tabPage_Net_Connect");
                // An empty address is rejected before any socket is opened; CloseMessageBox
                // returns the text of the message box and dismisses it.
                board.Get<TextBox>("tb_target_devIPAddress").Text = "";
            });
            board.Click("btnRunDebug_Net");
            Assert.Equal("请填写IP地址！", board.CloseMessageBox());
            // "1.2.3" has three parts, so the address check fails with a format error.
            board.Ui(() => board.Get<TextBox>("tb_target_devIPAddress").Text = "1.2.3");
            board.Click("btnRunDebug_Net");
            Assert.StartsWith("IP地址格式错误", board.CloseMessageBox());

            board.ConnectNet();
            Assert.Contains("连接设备成功。", board.Log);
            Assert.Equal("断开连接", board.Text("btnRunDebug_Net"));
            Assert.Equal("设备ID：20260801", board.Text("toolStripLabel4"));
            Assert.Equal("192.168.1.100", board.Text("tb_device_ip"));
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_hub_channel_01").Font.Bold));
        }

        [Fact]
        public void DisconnectsByNetwork()
        {
            board.ConnectNet();
            board.Click("btnRunDebug_Net");
            board.WaitLog("已断开与设备的连接。");
            // Disconnecting from the network clears sock_board just as a serial disconnect clears
            // comPort.
            Assert.Null(board.Get<object>("sock_board"));
            AssertAsleep();
        }

        [Fact]
        public void ShowsLiveData()
        {
            board.ConnectNet();
            // The grid and the status-bar labels are only filled from the board's device data, so
            // the test waits for that data before reading them.
            board.WaitDeviceData();
            var grid = board.Get<DataGridView>("dataGridView_channel");
            // Row 0 (channel 01, in HUB mode) is tinted, while row 3 (channel 04, shown in
            // shutdown mode) stays white.
            Assert.Equal(Color.FromArgb(231, 252, 254).ToArgb(), board.Ui(() => grid.Rows[0].Cells[0].Style.BackColor.ToArgb()));
            Assert.Equal(Color.White.ToArgb(), board.Ui(() => grid.Rows[3].Cells[0].Style.BackColor.ToArgb()));
            Assert.Equal("300", board.Ui(() => grid.Rows[0].Cells[1].Value));
            Assert.Equal("机箱温度：36.5℃", board.Text("toolStripLabel1"));
            Assert.Equal("电源电压：4.31V", board.Text("toolStripLabel2"));

            // Unplug and plug commands go to the board side, and the program answers each with a
            // log line: channel 01 shutting down, channel 04 returning to its earlier state.
            board.Type("unplug 1");
            board.Type("plug 4");
            board.WaitLog("检测到通道01主板被拔出，通道正在关机...");
            board.WaitLog("检测到通道04主板被接入，通道正在恢复回原状态...");
        }

        [Fact]
        public void DropsASilentBoard()
        {
            board.ConnectNet();
            // The thread is read before StopBoard so that the wait below can still watch this same
            // object after the link is torn down.
            var receiver = board.Get<System.Threading.Thread>("sock_rec_thread");
            board.StopBoard();
            // The board closing the link ends the receive thread before the watchdog drops it.
            Board.Until(() => !receiver.IsAlive, "the receive thread's end");
            // At the moment the receive thread ends, the disconnect has not yet been reported; the
            // message only appears later.
            Assert.DoesNotContain("控制板已断开。", board.Log);
            board.WaitLog("控制板已断开。");
            AssertAsleep();
        }

        [Fact]
        public void SwitchesOneChannel()
        {
            board.ConnectNet();
            // One channel switch is confirmed twice: by the program's success log and by the board
            // side's trace of the request it received.
            board.Click("rbtn_otg_channel_05");
            board.WaitLog("通道05工作模式切换成功。");
            board.WaitStub("-> SetOneCHMode 00 00 04 02");

            // Channel 04 has no board, so the program only records the target mode and logs that
            // it will switch once a board is inserted.
            board.Click("rbtn_hub_channel_04");
            board.WaitLog("通道04无主板，接入主板之后将切换到目标工作模式。");

            // The second click lands while the first switch is still pending, so it is refused and
            // channel 07 keeps HUB checked.
            board.Ui(() =>
            {
                board.Get<RadioButton>("rbtn_otg_channel_06").PerformClick();
                board.Get<RadioButton>("rbtn_otg_channel_07").PerformClick();
            });
            board.WaitLog("当前有通道正在进行模式切换，请稍后再试。");
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_hub_channel_07").Checked));
        }

        [Fact]
        public void SwitchesAllChannels()
        {
            board.ConnectNet();
            board.Click("btn_otg_channel_all");
            board.WaitLog("所有通道的工作模式设置成功。");
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_otg_channel_01").Checked && board.Get<RadioButton>("rbtn_otg_channel_20").Checked));
            // Building twenty bytes of value 2 shows that after the switch channel_status holds
            // that value for every channel.
            Assert.Equal(new byte[20].Select(b => (byte)2), board.Get<byte[]>("channel_status"));

            board.Click("btn_hub_channel_all");
            // The log is not cleared between steps, so a count of 2 waits for the second success
            // line rather than matching the first.
            board.WaitLog("所有通道的工作模式设置成功。", 2);
            // Asking for HUB when every channel is already HUB ends the operation with a log line
            // and no switch.
            board.Click("btn_hub_channel_all");
            board.WaitLog("当前所有的通道处于HUB模式，结束切换操作。");
        }

        [Fact]
        public void RebootsOneChannel()
        {
            board.ConnectNet();
            board.WaitDeviceData();
            board.Click("btn_reboot_channel_05");
            board.WaitLog("通道05重启成功");

            // Channel 04 has no board and is in shutdown mode, yet the shutdown message is logged,
            // so the mode check comes before the board check.
            board.Click("btn_reboot_channel_04");
            board.WaitLog("当前通道04的工作模式是关机，无需重启。");
            // After channel 04 is set to HUB, the no-board check is the one that stops the reboot.
            board.Click("rbtn_hub_channel_04");
            board.WaitLog("通道04无主板");
            board.Click("btn_reboot_channel_04");
            board.WaitLog("当前通道04没有主板，无需重启。");
        }

        [Fact]
        public void RebootsAllChannels()
        {
            board.ConnectNet();
            board.WaitDeviceData();
            board.Click("btn_reboot_channel_all");
            board.WaitLog("所有通道重启成功");

            // Unplugging all twenty channels; waiting for channel 20's log means the last unplug
            // has been handled.
            for (int channel = 1; channel <= 20; channel++) board.Type("unplug " + channel);
            board.WaitLog("检测到通道20主板被拔出，通道正在关机...");
            board.WaitDeviceData();
            board.Click("btn_reboot_channel_all");
            // With no board in any channel, a reboot of all channels ends at once with a log line.
            board.WaitLog("当前所有的通道都没有主板，结束重启操作。");
        }

        [Fact]
        public void SetsTheDefaultMode()
        {
            board.ConnectNet();
            board.Click("rbtn_channel_default_otg");
            board.WaitLog("通道默认工作方式设置成功。");
            // The board side's trace shows the default-mode request arrived, not only that the
            // program logged success.
            board.WaitStub("<- SetCHMode 02");
        }

        [Fact]
        public void SetsTheFanSpeed()
        {
            board.ConnectNet();
            board.Click("rbtn_fan_speed_low");
            board.WaitLog("风扇风速设置成功。");
            board.WaitStub("<- SetFANMode 01");
        }

        [Fact]
        public void SetsTheBoardSupply()
        {
            board.ConnectSerial();
            board.Click("rbtn_select_5V");
            // The supply setting takes effect on the board, so it survives a disconnect.
            board.WaitLog("主板供电设置成功。");
            board.Click("btnRunDebug_UART");
            board.WaitLog("已断开与设备的连接。");

            board.ConnectSerial();
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_select_5V").Checked));
            // Reconnecting shows the saved 5V setting without sending it again: the "setting board
            // supply" line appears only once.
            Assert.Equal(1, Board.Count(board.Log, "正在设置主板供电..."));
        }

        [Fact]
        public void SetsTheNetworkSettings()
        {
            board.ConnectNet();
            board.Ui(() => board.Get<TabControl>("tabControl1").SelectedTab = board.Get<TabPage>("tabPage2"));
            // Network settings can only be written over the serial link; over the network a
            // message box refuses.
            board.Click("btn_Set_Device_NetMsg");
            Assert.Equal("仅能在“串口连接”下进行配置！", board.CloseMessageBox());
            board.Click("btnRunDebug_Net");
            board.WaitLog("已断开与设备的连接。");

            board.ConnectSerial();
            board.Ui(() =>
            {
                board.Get<TabControl>("tabControl1").SelectedTab = board.Get<TabPage>("tabPage2");
                board.Get<TextBox>("tb_device_ip").Text = "";
            });
            board.Click("btn_Set_Device_NetMsg");
            Assert.Equal("请填写IP地址！", board.CloseMessageBox());
            board.Ui(() =>
            {
                board.Get<TextBox>("tb_device_ip").Text = "192.168.3.7";
                // The gateway is checked in the same way as the address, so a three-part gateway
                // is refused.
                board.Get<TextBox>("tb_device_gateway").Text = "192.168.3";
            });
            board.Click("btn_Set_Device_NetMsg");
            Assert.Equal("网关址格式错误，请正确填写网关地址！", board.CloseMessageBox());
            board.Ui(() => board.Get<TextBox>("tb_device_gateway").Text = "192.168.3.1");
            board.Click("btn_Set_Device_NetMsg");
            board.WaitLog("网口配置信息设置成功。");

            board.Click("btnRunDebug_UART");
            // Second disconnect line in this test, hence the count of 2.
            board.WaitLog("已断开与设备的连接。", 2);
            board.ConnectSerial();
            // After reconnecting, the fields show the address and gateway the board now reports,
            // so the new settings were stored on the board.
            Assert.Equal("192.168.3.7", board.Text("tb_device_ip"));
            Assert.Equal("192.168.3.1", board.Text("tb_device_gateway"));
        }

        [Fact]
        public void UpgradesTheFirmware()
        {
            // A unique temporary folder keeps runs from seeing each other's files.
            string folder = Path.Combine(Path.GetTempPath(), "galberex" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            byte[] image = new byte[1000];
            // A fixed seed gives the same image bytes on every run, so the CRC the board side
            // reports can be compared.
            new Random(7).NextBytes(image);
            File.WriteAllBytes(Path.Combine(folder, "XXX_0.001.bin"), image);
            // Both files hold the same bytes; only the name differs, and the name is what the
            // loader checks for a version.
            File.WriteAllBytes(Path.Combine(folder, "XXX.bin"), image);

            board.ConnectNet();
            board.Ui(() => board.Get<TabControl>("tabControl1").SelectedTab = board.Get<TabPage>("tabPage3"));
            board.Click("btn_LoadUpdateFile");
            // Like network settings, upgrading is only allowed over the serial link.
            Assert.Equal("仅能在“串口连接”下进行升级！", board.CloseMessageBox());
            board.Click("btnRunDebug_Net");
            board.WaitLog("已断开与设备的连接。");

            board.ConnectSerial();
            board.Ui(() => board.Get<TabControl>("tabControl1").SelectedTab = board.Get<TabPage>("tabPage3"));
            board.Click("btn_LoadUpdateFile");
            board.ChooseFile(Path.Combine(folder, "XXX.bin"));
            // A name without a version part such as "_0.001" is rejected, and the log shows the
            // naming pattern.
            board.WaitLog("所选固件无法识别版本号，请根据规范命名。例如：XXX_0.001.bin");
            board.Click("btn_LoadUpdateFile");
            board.ChooseFile(Path.Combine(folder, "XXX_0.001.bin"));
            board.WaitLog("固件打开成功，固件的大小为1000字节。");
            board.Click("btn_StartUpdate");
            // 25.600% is 256 of the 1000 bytes, a point partway through the transfer, so the test
            // knows progress is reported before completion.
            board.WaitLog("当前的下发升级文件进度为25.600%");
            board.WaitLog("升级文件下发完毕");
            board.WaitLog("固件更新成功...");
            // GetCRC16 returns spaced hex with a trailing space; removing the spaces gives the
            // form that appears in the board side's trace.
            string crc = SysaVel.Util.CRC.GetCRC16(image).Replace(" ", "");
            board.WaitStub("firmware received: 1000 bytes, CRC16 " + crc);
        }

        [Fact]
        public void FollowsTheBoardsKeyAndBootNotices()
        {
            board.ConnectSerial();
            // A key press on the board switches every channel to OTG, and the program updates its
            // buttons to match.
            board.Type("key 2");
            board.WaitLog("通过按键切换通道工作模式成功。");
            Assert.True(board.Ui(() => board.Get<RadioButton>("rbtn_otg_channel_01").Checked && board.Get<RadioButton>("rbtn_otg_channel_20").Checked));

            // Both a system-error notice and a bootloader notice ask for firmware, so the second
            // is awaited as the second occurrence.
            board.Type("notice SystemError");
            board.WaitLog("请下载固件...");
            board.Type("notice InBootloader");
            board.WaitLog("请下载固件...", 2);
        }

        [Fact]
        public void CopiesTheDeviceId()
        {
            board.ConnectNet();
            board.Click("toolStripLabel4");
            board.WaitLog("设备ID：20260801");
            // The clipboard gets the ID without its label prefix; the read goes through Ui because
            // the Windows Forms clipboard needs an STA thread.
            Assert.Equal("20260801", board.Ui(() => Clipboard.GetText()));
        }

        [Fact]
        public void HidesAndShowsTheSidePanel()
        {
            var button = board.Get<ToolStripButton>("toolStripButton1");
            Image shown = board.Ui(() => button.Image);
            board.Click("toolStripButton1");
            // The toggle switches the window between two fixed widths and changes the button's
            // text and image each time.
            Assert.Equal(428, board.Ui(() => board.Form.Width));
            Assert.Equal("扩展", board.Text("toolStripButton1"));
            Assert.NotSame(shown, board.Ui(() => button.Image));
            board.Click("toolStripButton1");
            Assert.Equal(680, board.Ui(() => board.Form.Width));
            Assert.Equal("隐藏", board.Text("toolStripButton1"));
        }

        [Fact]
        public void ClearsTheLog()
        {
            // A line is written into the log box first so that clearing it has something to
            // remove.
            board.Ui(() => Util.UIHelper.WriteRemark(board.Get<TextBox>("txtBox"), "日志"));
            board.Click("btn_CleartxtBox");
            Assert.Equal("", board.Log);
        }

        /// <summary>
        /// The disconnected state: is_connect 0, the channel controls disabled, and both connect
        /// buttons enabled and showing the connect text.
        /// </summary>
        void AssertAsleep()
        {
            Assert.Equal(0, board.Get<int>("is_connect"));
            Assert.False(board.Ui(() => board.Get<Panel>("panel_ch_control").Enabled));
            Assert.True(board.Ui(() => board.Get<Button>("btnRunDebug_UART").Enabled && board.Get<Button>("btnRunDebug_Net").Enabled));
            Assert.Equal("连接设备", board.Text("btnRunDebug_UART"));
            Assert.Equal("连接设备", board.Text("btnRunDebug_Net"));
        }
    }
}
