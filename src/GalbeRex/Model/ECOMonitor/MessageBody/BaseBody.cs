namespace GalbeRex.Model.ECOMonitor.MessageBody
{
    /// <summary>
    /// 报文体
    /// </summary>
    public abstract class BaseBody
    {
        /// <summary>
        /// 报文体的全部字节
        /// </summary>
        public byte[] BaseData { get; protected set; }

        /// <summary>
        /// 响应失败时显示的提示信息
        /// </summary>
        public string ResponseMessage { get; protected set; }
    }
}
