/*
 * Computes a reflected CRC-16 byte by byte, starting from 0xFFFF. An empty array returns 0xFFFF
 * unchanged.
 */
namespace BrariFen.Utils
{
    /// <summary>
    /// 设备通讯的CRC16校验(多项式0xA001反向，初值0xFFFF)
    /// </summary>
    class CRC16
    {
        public static ushort CRCCheck(byte[] data)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    // The low bit decides whether the shifted value is XORed with 0xA001.
                    if ((crc & 1) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }
            }
            return crc;
        }
    }
}
