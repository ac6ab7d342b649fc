using System;
using System.Linq;
using SysaVel.Util;
using GalbeRex.Model.ECOMonitor.Enum;
using GalbeRex.Model.ECOMonitor.MessageBody;

namespace GalbeRex.Model.ECOMonitor
{
    /// <summary>
    /// 与控制板通讯的报文：头部code(2) + 报文体长度(2) + 父指令(1) + 报文体(length) + CRC16(2，低字节在前)
    /// </summary>
    public class SerialPortMessage
    {
        /// <summary>
        /// 完整的报文
        /// </summary>
        public byte[] BaseData { get; private set; }

        public MessageHead MessageHead { get; private set; }

        public BaseBody MessageBody { get; private set; }

        public SerialPortMessage()
        {
        }

        /// <summary>
        /// 解析一条完整的报文
        /// </summary>
        public SerialPortMessage(byte[] data, SerialPortMessageTypeEnum messageType)
        {
            Parse(data, messageType);
        }

        private void Parse(byte[] data, SerialPortMessageTypeEnum messageType)
        {
            BaseData = data;
            MessageHead = new MessageHead
            {
                Length = BitConverter.ToInt16(data, 2),
                ParentCommand = (ParentCommandEnum)data[4]
            };
            byte[] body = new byte[MessageHead.Length];
            Buffer.BlockCopy(data, 5, body, 0, body.Length);
            if (MessageHead.ParentCommand == ParentCommandEnum.SystemSetup)
            {
                MessageBody = new SystemSetupBody(body, messageType);
            }
            else
            {
                MessageBody = new HardwareMessageBody(body);
            }
        }

        /// <summary>
        /// 生成报文：报文体为子指令 + 数据
        /// </summary>
        public void Create(ParentCommandEnum parentCommand, SerialPortMessageTypeEnum messageType, int subCommand, byte[] data)
        {
            int length = 1 + (data == null ? 0 : data.Length);
            byte[] message = new byte[length + 7];
            message[0] = 0xDC;
            message[1] = 0xAC;
            Buffer.BlockCopy(BitConverter.GetBytes((short)length), 0, message, 2, 2);
            message[4] = (byte)parentCommand;
            message[5] = (byte)subCommand;
            if (data != null)
            {
                Buffer.BlockCopy(data, 0, message, 6, data.Length);
            }
            //CRC16 高字节在前，报文中低字节在前
            byte[] crc = FormatHelper.HexStringToBytes(CRC.GetCRC16(message.Take(length + 5).ToArray()));
            message[length + 5] = crc[1];
            message[length + 6] = crc[0];
            Parse(message, messageType);
        }
    }
}
