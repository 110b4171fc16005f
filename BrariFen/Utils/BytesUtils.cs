/*
 * Static conversions between integers, decimals, bit arrays and byte arrays. U162Bytes and
 * Bytes2U16 undo each other. DecimalToBytes and BytesToDecimal pair up by scaling with 10^digital
 * and use BitConverter's machine byte order for the four bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace BrariFen.Utils
{
    class BytesUtils
    {
        //无符号16位整型转换为两个无符号字节整型（设备是高字节在前）
        public static void U162Bytes(ushort inUint16, out byte byteH, out byte byteL)
        {
            // The out parameter named byteL receives the high byte and byteH the low byte. For
            // example, 0x1234 gives byteL = 0x12 and byteH = 0x34.
            byteL = (byte)(inUint16 >> 8 & 0xff);
            byteH = (byte)((inUint16 << 8 & 0xff00) >> 8);
        }

        /// <summary>
        /// 两个16进制bytes转换为ushort
        /// </summary>
        /// <param name="byteH"></param>
        /// <param name="byteL"></param>
        /// <returns></returns>
        public static ushort Bytes2U16(byte byteH, byte byteL)
        {
            // This is the reverse of U162Bytes. With byteH = 0x34 and byteL = 0x12, temp becomes
            // 0x12, then 0x1200, then 0x1234.
            ushort temp = 0;
            temp |= byteL;
            temp <<= 8;
            temp &= 0xff00;
            temp |= byteH;
            return temp;
        }

        /// <summary>
        /// 转换decimal数
        /// digital 转换精度小数位数为0-8
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digital"></param>
        /// <returns></returns>
        public static byte[] DecimalToBytes(decimal value, int digital)
        {
            // 12.345 with digital 2 scales to 1234.5, and ToUInt32 truncates that to 1234. A
            // result below zero or above uint.MaxValue throws OverflowException.
            uint destUint = decimal.ToUInt32(decimal.Multiply(value, Convert.ToDecimal(Math.Pow(10, digital))));
            return BitConverter.GetBytes(destUint);
        }

        /// <summary>
        /// byte数组转换decimal
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="digital"></param>
        /// <returns></returns>
        public static decimal BytesToDecimal(byte[] bytes, int digital)
        {
            uint destUint = BitConverter.ToUInt32(bytes, 0);
            // Only the first four bytes are read; fewer than four throws. For example, 1234 with
            // digital 2 is divided by 100 to give 12.34.
            return Math.Round(Convert.ToDecimal(destUint) / ((int)Math.Pow(10, digital)), digital);
        }

        /// <summary>
        /// Uint32 转换为指定长度的二进制
        /// </summary>
        /// <param name="v"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int[] U32ToBits(uint v, int size)
        {
            if (size > 32)
            {
                size = 32;
            }
            int[] data = new int[size];
            for (int i = 0; i < size; i++)
            {
                // Bit i goes to data[i], least significant bit first. For example, v = 5 with size
                // 4 gives [1,0,1,0].
                data[i] = ((v & (uint)Math.Pow(2, i)) > 0) ? 1 : 0;
            }
            return data;
        }

        /// <summary>
        /// bits 转换为unit32
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        public static uint BitsToU32(int[] bits)
        {
            int size = bits.Length;
            if (size > 32)
            {
                size = 32;
            }
            uint value = 0;
            for (int i = 0; i < size; i++)
            {
                // Only entries exactly equal to 1 set a bit. Any other value counts as 0.
                if (bits[i] == 1)
                {
                    value |= (uint)Math.Pow(2, i);
                }
            }
            return value;
        }

        public static byte[] GetRange(byte[] sourceBytes, int startIndex, int length)
        {
            byte[] v = new byte[length];
            // Throws if startIndex + length runs past the end of sourceBytes.
            Array.Copy(sourceBytes, startIndex, v, 0, length);
            return v;
        }
    }
}
