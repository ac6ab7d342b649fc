using GalbeRex.Model.ECOMonitor.Enum;

namespace GalbeRex.Model.ECOMonitor
{
    /// <summary>
    /// 报文头：头部code DC AC(2) + 报文体长度(2，低字节在前) + 父指令(1)
    /// </summary>
    public class MessageHead
    {
        public short Length { get; set; }

        public ParentCommandEnum ParentCommand { get; set; }
    }
}
