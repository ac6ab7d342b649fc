using System;

namespace GalbeRex.Util.SerialPort
{
    /// <summary>
    /// 串口收到的一条完整报文
    /// </summary>
    public class DataReceivedEventArgs : EventArgs
    {
        public byte[] DataRecv;

        public DataReceivedEventArgs(byte[] dataRecv)
        {
            DataRecv = dataRecv;
        }
    }
}
