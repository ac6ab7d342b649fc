/*
 * Checks the board's frame format on both sides: frames built with SerialPortMessage.Create and
 * parsed back through the SerialPortMessage constructor, and raw bytes given to the window's
 * private ReceiveMsg_Analyse through board.Call. Frame and Reply build response-type frames as the
 * board would send them, and Receive passes them to the receive path together with their length.
 * The receive tests judge parsing only by the log lines the handlers write.
 */
using System.Linq;
using System.Windows.Forms;
using GalbeRex.Model.ECOMonitor;
using GalbeRex.Model.ECOMonitor.Enum;
using GalbeRex.Model.ECOMonitor.MessageBody;
using Xunit;

namespace GalbeRex.Tests
{
    /// <summary>
    /// The board's frames as the program makes them (SerialPortMessage) and reads them
    /// (MainForm.ReceiveMsg_Analyse, the network link's parser).
    /// </summary>
    [Collection("board")]
    public class ProtocolTests
    {
        readonly Board board;

        public ProtocolTests(Board board)
        {
            this.board = board;
            board.Fresh();
        }

        /// <summary>
        /// Builds a response-type frame, the direction the board sends, so the bytes can be given
        /// to the receive path as if they came from the link.
        /// </summary>
        static byte[] Frame(ParentCommandEnum parent, int command, params byte[] data)
        {
            var message = new SerialPortMessage();
            message.Create(parent, SerialPortMessageTypeEnum.Response, command, data);
            return message.BaseData;
        }

        static byte[] Reply(SystemSetupCommandEnum command, params byte[] data) => Frame(ParentCommandEnum.SystemSetup, (int)command, data);

        /// <summary>
        /// The length goes with the bytes, as the receive path takes a buffer and a count.
        /// </summary>
        void Receive(params byte[] bytes) => board.Call("ReceiveMsg_Analyse", bytes, bytes.Length);

        [Fact]
        public void ParsesFramesIntoTheBodiesTheHandlersRead()
        {
            byte[] reply = Reply(SystemSetupCommandEnum.SetOneCHMode, 0, 0, 4, 2);
            // Pins the first five bytes of the frame, starting with the DC AC header, so any
            // change to the header layout fails here.
            Assert.Equal(new byte[] { 0xDC, 0xAC, 5, 0, 1 }, reply.Take(5));
            var body = Assert.IsType<SystemSetupBody>(new SerialPortMessage(reply, SerialPortMessageTypeEnum.Response).MessageBody);
            Assert.Equal((int)SystemSetupCommandEnum.SetOneCHMode, body.SubCommand);
            Assert.Equal(ResponseCodeEnum.Success, body.ResponseCode);
            // The parsed body keeps one leading byte before the four data bytes.
            Assert.Equal(new byte[] { 0x0E, 0, 0, 4, 2 }, body.BaseData);

            byte[] notice = Frame(ParentCommandEnum.HardwareMessage, (int)HardwareMessageCommandEnum.ModeSwitch, 2);
            var noticeBody = Assert.IsType<HardwareMessageBody>(new SerialPortMessage(notice, SerialPortMessageTypeEnum.Response).MessageBody);
            Assert.Equal(HardwareMessageCommandEnum.ModeSwitch, noticeBody.HardwareMessageCommand);
            // For a hardware notice the data starts at index 1 of the body's BaseData.
            Assert.Equal(2, noticeBody.BaseData[1]);
        }

        [Fact]
        public void ReceivesSplitAndJoinedFramesAndDropsABadCrc()
        {
            byte[] fan = Reply(SystemSetupCommandEnum.SetFANMode, 0, 0);
            // The first four bytes alone give no log line, so a partial frame is held until the
            // rest arrives.
            Receive(fan.Take(4).ToArray());
            Assert.DoesNotContain("风扇风速设置成功。", board.Log);
            Receive(fan.Skip(4).ToArray());
            Assert.Equal(1, Board.Count(board.Log, "风扇风速设置成功。"));

            // Two frames in one call are both handled, taking the count from 1 to 3.
            Receive(fan.Concat(fan).ToArray());
            Assert.Equal(3, Board.Count(board.Log, "风扇风速设置成功。"));

            byte[] bad = fan.ToArray();
            // Flipping every bit of the last byte corrupts the frame; it is dropped, but the valid
            // frame after it in the same buffer is still handled.
            bad[bad.Length - 1] ^= 0xFF;
            Receive(bad.Concat(Reply(SystemSetupCommandEnum.SetCHMode, 0, 0)).ToArray());
            Assert.Equal(3, Board.Count(board.Log, "风扇风速设置成功。"));
            Assert.Contains("通道默认工作方式设置成功。", board.Log);
        }

        [Fact]
        public void LogsAFailedResponseAndEndsTheSetting()
        {
            // The flag is set first so the test can see a failed response clear it; SetDCDC
            // appears in the log as subcommand 10 and the data byte 1 as the response code.
            board.Set("flag_device_setting", true);
            Receive(Reply(SystemSetupCommandEnum.SetDCDC, 1));
            Assert.Contains("设备响应失败，子指令为10，响应码为1。", board.Log);
            Assert.False(board.Get<bool>("flag_device_setting"));

            // A refused channel switch puts the channel's buttons back on its saved mode.
            board.ConnectNet();
            // The click and the refusal run in one Ui call, so the refusal arrives while the
            // channel switch is pending.
            Assert.True(board.Ui(() =>
            {
                board.Get<RadioButton>("rbtn_otg_channel_05").PerformClick();
                Receive(Reply(SystemSetupCommandEnum.SetOneCHMode, 1));
                var hub = board.Get<RadioButton>("rbtn_hub_channel_05");
                return hub.Checked && hub.Font.Bold && !board.Get<RadioButton>("rbtn_otg_channel_05").Font.Bold;
            }));
        }
    }
}
