namespace GalbeRex.Model.UIEnum
{
    /// <summary>
    /// 串口波特率
    /// </summary>
    public enum BaudRatesEnum
    {
        BaudRate_115200 = 115200
    }

    /// <summary>
    /// 串口数据位
    /// </summary>
    public enum DatabitsEnum
    {
        EightBits = 8
    }
}
