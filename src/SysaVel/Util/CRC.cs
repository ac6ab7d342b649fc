/*
 * Computes a 16-bit CRC over a byte array and returns it as spaced uppercase hex. Each byte is fed
 * most significant bit first, with polynomial 0x1021 and start value 0xFFFF.
 */
namespace SysaVel.Util
{
    public class CRC
    {
        /// <summary>
        /// 使用CRC16校验
        /// </summary>
        public static string GetCRC16(byte[] data)
        {
            int crc = 0xffff;
            int poly = 0x1021;
            for (int j = 0; j < data.Length; j++)
            {
                byte c = data[j];
                for (int i = 0; i < 8; i++)
                {
                    bool bit = ((c >> (7 - i) & 1) == 1);
                    bool c15 = ((crc >> 15 & 1) == 1);
                    crc <<= 1;
                    if (c15 ^ bit)
                    {
                        crc ^= poly;
                    }
                }
            }

            // Masking drops bits shifted past bit 15 so X4 gives four digits; 0x1A2B comes back as
            // "1A 2B " with a trailing space.
            crc &= 0xffff;
            byte[] t=FormatHelper.HexStringToBytes(crc.ToString("X4").Insert(2, " "));
            string crcstr = "";
            for(int i = 0; i < t.Length; i++)
            {
                crcstr += t[i].ToString("X2").Insert(2," ");
            }
            return crcstr;
        }


    }
}
