using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using GalbeRex.Model.UIEnum;

namespace GalbeRex.Util.SerialPort
{
    /// <summary>
    /// 串口通讯：后台线程读取数据，按报文头和长度拼成完整报文后通过 DataReceived 交给调用者。
    /// Mono 的界面控件只能在界面线程中更新，所以在打开串口的线程（界面线程）中触发 DataReceived。
    /// </summary>
    public class SerialPortUtil
    {
        public delegate void DataReceivedEventHandler(DataReceivedEventArgs e);

        /// <summary>
        /// 收到一条完整报文，在打开串口的线程中触发
        /// </summary>
        public event DataReceivedEventHandler DataReceived;

        public event SerialErrorReceivedEventHandler Error;

        private readonly System.IO.Ports.SerialPort comPort = new System.IO.Ports.SerialPort();
        private readonly List<byte> buffer = new List<byte>();  //未拼成报文的数据
        private SynchronizationContext context;                 //打开串口的线程
        private Thread readThread;                              //读取线程
        private volatile bool reading;                          //读取线程是否继续

        public SerialPortUtil()
        {
            comPort.ReadTimeout = 200;
            comPort.ErrorReceived += (sender, e) => Error?.Invoke(sender, e);
        }

        public string PortName
        {
            get { return comPort.PortName; }
            set { comPort.PortName = value; }
        }

        public BaudRatesEnum BaudRate
        {
            get { return (BaudRatesEnum)comPort.BaudRate; }
            set { comPort.BaudRate = (int)value; }
        }

        public DatabitsEnum DataBits
        {
            get { return (DatabitsEnum)comPort.DataBits; }
            set { comPort.DataBits = (int)value; }
        }

        public Parity Parity
        {
            get { return comPort.Parity; }
            set { comPort.Parity = value; }
        }

        public StopBits StopBits
        {
            get { return comPort.StopBits; }
            set { comPort.StopBits = value; }
        }

        public bool IsOpen
        {
            get { return comPort.IsOpen; }
        }

        /// <summary>
        /// 打开串口，成功时返回“串口已打开”，否则返回原因
        /// </summary>
        public string OpenPort()
        {
            try
            {
                comPort.Open();
                comPort.DiscardInBuffer();
            }
            catch (Exception ex)
            {
                return string.Format("串口打开失败，原因：{0}", ex.Message);
            }
            context = SynchronizationContext.Current;
            reading = true;
            readThread = new Thread(ReadPort);
            readThread.IsBackground = true;
            readThread.Start();
            return "串口已打开";
        }

        /// <summary>
        /// 关闭串口：先等读取线程在下一次读取超时时结束，以免它读到下一次打开的串口
        /// </summary>
        public string ClosePort()
        {
            try
            {
                reading = false;
                if (readThread != null && readThread != Thread.CurrentThread)
                {
                    readThread.Join();
                }
                comPort.Close();
                return "串口已关闭";
            }
            catch (Exception ex)
            {
                return string.Format("串口关闭失败，原因：{0}", ex.Message);
            }
        }

        /// <summary>
        /// 丢弃收发缓存中的数据
        /// </summary>
        public void DiscardBuffer()
        {
            comPort.DiscardInBuffer();
            comPort.DiscardOutBuffer();
            lock (buffer)
            {
                buffer.Clear();
            }
        }

        /// <summary>
        /// 发送数据，成功时返回“成功”，否则返回原因
        /// </summary>
        public string Write(byte[] data)
        {
            try
            {
                comPort.Write(data, 0, data.Length);
                return "成功";
            }
            catch (Exception ex)
            {
                return string.Format("发送失败，原因：{0}", ex.Message);
            }
        }

        private void ReadPort()
        {
            byte[] data = new byte[1024];
            while (reading)
            {
                int length;
                try
                {
                    length = comPort.Read(data, 0, data.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    break;  //串口已关闭
                }
                List<byte[]> messages = new List<byte[]>();
                lock (buffer)
                {
                    for (int i = 0; i < length; i++)
                    {
                        buffer.Add(data[i]);
                    }
                    //报文：DC AC + 报文体长度(2) + 父指令(1) + 报文体 + CRC(2)
                    while (buffer.Count >= 7)
                    {
                        int bodyLength = BitConverter.ToInt16(new byte[] { buffer[2], buffer[3] }, 0);
                        if (buffer[0] != 0xDC || buffer[1] != 0xAC || bodyLength <= 0)
                        {
                            buffer.RemoveAt(0);
                            continue;
                        }
                        if (buffer.Count < bodyLength + 7)
                        {
                            break;
                        }
                        messages.Add(buffer.GetRange(0, bodyLength + 7).ToArray());
                        buffer.RemoveRange(0, bodyLength + 7);
                    }
                }
                foreach (byte[] message in messages)
                {
                    DataReceivedEventArgs e = new DataReceivedEventArgs(message);
                    if (context == null)
                    {
                        DataReceived?.Invoke(e);
                        continue;
                    }
                    //串口关闭之后不再交出报文
                    context.Post(state => { if (comPort.IsOpen) DataReceived?.Invoke(e); }, null);
                }
            }
        }
    }
}
