using GalbeRex.Model.ECOMonitor.Enum;

namespace GalbeRex.Model.ECOMonitor.MessageBody
{
    /// <summary>
    /// 设备通知报文体：通知码(1) + 数据
    /// </summary>
    public class HardwareMessageBody : BaseBody
    {
        public HardwareMessageCommandEnum HardwareMessageCommand { get; private set; }

        public HardwareMessageBody(byte[] body)
        {
            BaseData = body;
            HardwareMessageCommand = (HardwareMessageCommandEnum)body[0];
        }
    }
}
