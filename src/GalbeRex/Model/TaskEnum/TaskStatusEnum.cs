namespace GalbeRex.Model.TaskEnum
{
    /// <summary>
    /// 当前任务状态
    /// </summary>
    public enum TaskStatusEnum
    {
        NoTask,
        Sleep,      //未连接
        InDebug,    //已连接设备
        InBoot      //升级模式
    }

    /// <summary>
    /// 当前子任务状态
    /// </summary>
    public enum SubTaskStatusEnum
    {
        NoTask,
        ConnectBoard,       //连接控制板
        DisconnectBoard,    //断开控制板
        NoFirmware          //设备无固件
    }
}
