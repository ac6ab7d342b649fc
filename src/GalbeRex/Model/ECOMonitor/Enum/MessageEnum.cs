namespace GalbeRex.Model.ECOMonitor.Enum
{
    /// <summary>
    /// 父指令：报文头之后的第5个字节
    /// </summary>
    public enum ParentCommandEnum
    {
        HardwareMessage = 0,    //设备主动上报的通知
        SystemSetup = 1         //系统配置
    }

    /// <summary>
    /// 报文方向：PC下发的请求，或设备回复的响应
    /// </summary>
    public enum SerialPortMessageTypeEnum
    {
        Request,
        Response
    }

    /// <summary>
    /// 系统配置响应码，报文体的第2个字节
    /// </summary>
    public enum ResponseCodeEnum
    {
        Success = 0
    }

    /// <summary>
    /// 系统配置子指令，报文体的第1个字节
    /// </summary>
    public enum SystemSetupCommandEnum
    {
        SendUpdateFile = 0x01,  //下发升级文件
        RunUART = 0x02,         //串口连接
        ExitUART = 0x03,        //串口断开
        IntoNET = 0x04,         //网口连接
        ExitNET = 0x05,         //网口断开
        RunBoot = 0x06,         //进入升级模式
        ReadSys = 0x07,         //读取设备信息
        SetCHMode = 0x09,       //所有通道的默认工作模式
        SetDCDC = 0x0A,         //主板供电
        SetFANMode = 0x0B,      //风扇风速
        SetFANSpeed = 0x0C,     //风扇转速
        SetNetMsg = 0x0D,       //网口配置信息
        SetOneCHMode = 0x0E,    //单通道工作模式
        SetAllCHMode = 0x0F,    //所有通道工作模式
        SetOneCHReboot = 0x10,  //重启单个通道
        SetAllCHReboot = 0x11   //重启所有通道
    }

    /// <summary>
    /// 设备通知子指令，报文体的第1个字节
    /// </summary>
    public enum HardwareMessageCommandEnum
    {
        StartUpSucceed = 0x01,  //启动成功
        StartUpNow = 0x02,      //正在启动
        Schedule = 0x03,        //进度
        SystemError = 0x04,     //无固件
        DeleteSoft = 0x05,      //擦除原有固件
        SoftSetup = 0x06,       //正在更新固件
        SetupSucceed = 0x07,    //固件更新成功
        InBootloader = 0x08,    //处于Bootloader
        DeviceData = 0x09,      //实时数据
        ModeSwitch = 0x0A       //按键切换工作模式
    }
}
