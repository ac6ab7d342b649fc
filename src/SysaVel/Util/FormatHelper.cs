/*
 * Converts between byte arrays and space-separated uppercase hex text, writes shorts and ints as
 * big-endian hex, turns a four-byte seconds count into a DateTime, and checks dotted IPv4 text.
 * CRC.GetCRC16 uses HexStringToBytes to split its result into bytes. Public static fields hold a
 * count array, a save flag and a time string shared by every caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SysaVel.Util
{
    /// <summary>
    /// 编码格式转换
    /// </summary>
    public class FormatHelper
    {
        public static int[] dataCount = new int[255];
        public static bool saveFlag = false;
        public static string timeStr = "";

        public static void resetCount() {
            // Swaps in a new array, so a reference taken earlier keeps the old counts.
            dataCount = new int[255];
            for(int i = 0; i< 255; i++)
            {
                dataCount[i] = 0;
            }
        }

        public static void setSaveFlag(bool flag)
        {
            saveFlag = flag;
        }

        public static void setTime(string str)
        {
            timeStr = str;
        }

        /// <summary>
        /// 16进制字符串转化成字节
        /// </summary>
        /// <param name="hs">16进制字符串,以空格分割</param>
        public static byte[] HexStringToBytes(string hs)
        {
            // Tokens split on single spaces, so "1A FF" gives {0x1A, 0xFF}; a doubled space leaves
            // an empty token that Convert.ToByte cannot parse.
            string[] chars = hs.Trim().Split(' ');
            if (chars == null || chars.Length == 0)
            {
                return null;
            }
            byte[] bytes = new byte[chars.Length];
            for (int i = 0; i < chars.Length; ++i)
            {
                bytes[i] = Convert.ToByte(chars[i], 16);
            }
            return bytes;
        }


        /// <summary>
        /// 字节转16进制字符串
        /// </summary>
        /// <param name="comByte">字节数组</param>
        /// <returns>返回16进制字符串</returns>
        public static string ByteToHex(byte[] comByte)
        {
            string Tem = "";
            if (comByte != null)
            {
                for (int i = 0; i < comByte.Length; i++)
                {
                    Tem += comByte[i].ToString("X2") + " ";
                }
            }
            return Tem.TrimEnd();
        }

        /// <summary>
        /// Reads only the first length bytes; a length beyond the array throws, and a null array
        /// gives an empty string.
        /// </summary>
        public static string ByteToHex(byte[] comByte, int length)
        {
            string Tem = "";
            if (comByte != null)
            {
                for (int i = 0; i < length; i++)
                {
                    Tem += comByte[i].ToString("X2") + " ";
                }
            }
            return Tem.TrimEnd();
        }

        /// <summary>
        /// short转16进制字符串
        /// </summary>
        /// <param name="overLength">需要转化的short数据</param>
        /// <returns>返回16进制字符串</returns>
        public static string ShortToHex(short overLength)
        {
            byte[] data = BitConverter.GetBytes(overLength);
            // Reversal on little-endian machines puts the high byte first, so 258 gives "01 02".
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            string Tem = "";
            foreach (var b in data)
            {
                Tem += b.ToString("x2") + " ";
            }
            return Tem.ToUpper().TrimEnd();
        }

        /// <summary>
        /// int转16进制字符串
        /// </summary>
        /// <param name="overLength">需要转化的int数据</param>
        /// <returns>返回16进制字符串</returns>
        public static string Int32ToHex(int overLength)
        {
            byte[] data = BitConverter.GetBytes(overLength);
            if (BitConverter.IsLittleEndian)
            {
                // Same order over four bytes: 258 gives "00 00 01 02".
                Array.Reverse(data);
            }
            string Tem = "";
            foreach (var b in data)
            {
                Tem += b.ToString("x2") + " ";
            }
            return Tem.ToUpper().TrimEnd();
        }

        /// <summary>
        /// 字节数组转化成时间
        /// </summary>
        /// <param name="comByte">字节数组</param>
        /// <param name="startIndex">数据开始位置</param>
        public static DateTime ByteToDateTime(byte[] comByte, int startIndex)
        {
            // Reads four bytes from startIndex in machine byte order, so the array needs at least
            // startIndex plus 4 bytes.
            int timeSeconds = BitConverter.ToInt32(comByte, startIndex);
            // The epoch carries an eight-hour offset, so the result is clock time eight hours
            // ahead of UTC; 3600 seconds gives 09:00 on the epoch day.
            DateTime startTime = new DateTime(1970, 1, 1,8, 0, 0);//固定时间
            return startTime.AddSeconds(timeSeconds);//时间戳转成时间
        }

        /// <summary>
        /// 验证IP地址
        /// </summary>
        public static bool ValidateIPAddress(string ipAddress)
        {
            var regex = new Regex(@"^(([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])\.){3}([0-9]|[1-9][0-9]|1[0-9]{2}|2[0-4][0-9]|25[0-5])$");
            //检查非法字符
            if (string.IsNullOrWhiteSpace(ipAddress) || !regex.IsMatch(ipAddress.Trim())) { return false; }
            return true;

        }
    }
}
