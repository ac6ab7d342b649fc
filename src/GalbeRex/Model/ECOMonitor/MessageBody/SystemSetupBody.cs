using GalbeRex.Model.ECOMonitor.Enum;

namespace GalbeRex.Model.ECOMonitor.MessageBody
{
    /// <summary>
    /// 系统配置报文体：子指令(1) + 响应码(1，仅响应报文) + 数据
    /// </summary>
    public class SystemSetupBody : BaseBody
    {
        public byte SubCommand { get; private set; }

        public ResponseCodeEnum ResponseCode { get; private set; }

        public SystemSetupBody(byte[] body, SerialPortMessageTypeEnum messageType)
        {
            BaseData = body;
            SubCommand = body[0];
            if (messageType == SerialPortMessageTypeEnum.Response)
            {
                ResponseCode = (ResponseCodeEnum)body[1];
            }
            ResponseMessage = string.Format("设备响应失败，子指令为{0}，响应码为{1}。", SubCommand, (int)ResponseCode);
        }
    }
}
