using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace AlroDex
{
    /// <summary>
    /// 工具箱
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// Byte buffer that PortUDP builds its requests in and parses replies from.
        /// </summary>
        private List<byte> buffer = new List<byte>();

        public void Append(string text)
        {
            buffer.AddRange(Encoding.ASCII.GetBytes(text));
        }

        public void Append(byte value)
        {
            buffer.Add(value);
        }

        public void Append(byte[] data)
        {
            buffer.AddRange(data);
        }

        public void Clear()
        {
            buffer.Clear();
        }

        public byte[] GetByteArray()
        {
            return buffer.ToArray();
        }

        /// <summary>
        /// The buffer as upper-case hex without separators, e.g. a MAC as "02A1B2C3D4E5".
        /// </summary>
        public override string ToString()
        {
            return ByteArrayToHexString(buffer.ToArray(), buffer.Count, false);
        }

        /// <summary>
        /// The inverse of ToString: "02A1B2" gives 0x02, 0xA1, 0xB2.
        /// </summary>
        public static byte[] ArgStringHexToByte(string hex)
        {
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return data;
        }

        /// <summary>
        /// The first length bytes as upper-case hex, with a space between bytes when spaced is
        /// true.
        /// </summary>
        public string ByteArrayToHexString(byte[] data, int length, bool spaced)
        {
            StringBuilder hex = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                if (spaced && i > 0)
                {
                    hex.Append(' ');
                }
                hex.Append(data[i].ToString("X2"));
            }
            return hex.ToString();
        }

        /// <summary>
        /// 当前的Tick
        /// </summary>
        /// <returns></returns>
        public long GetTick() {
            // Local time in 100 ns ticks, so it jumps when the clock changes.
            return DateTime.Now.Ticks;
        }

        /// <summary>
        /// 判断是不是数字
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        public bool IsNumberic(string strNumber)
        {
            double result;
            // Accepts any form double.TryParse takes in the current culture, such as "1e3".
            return double.TryParse(strNumber, out result);
        }

        /// <summary>
        /// 延时函数
        /// </summary>
        /// <param name="second"></param>
        public void TimeDelay(ref int second)
        {
            // Blocks the calling thread for second × 1000 ms.
            Thread.Sleep(1000 * second);
        }

        /// <summary>
        /// 数据转化，解决动态库的计算顺序是高位在前，低位在后
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public uint ValueSwitch(uint value)
        {
            // Swaps the two low bytes and drops the upper 16 bits: 0x12345678 gives 0x7856.
            uint data;
            data = (value & 0xFF) >> 0;
            data <<= 8;
            data |= (value & 0xFF00) >> 8;
            return data;
        }

        /// <summary>
        /// 数据转化，这个呢直接拆成uint16 然后进行处理
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public ushort[] PC_EPCToUInt16Array(byte[] data)
        {
            // An odd last byte is ignored.
            ushort[] uppc = new ushort[data.Length / 2];
            for(uint i=0; i<data.Length/2; i++)
            {
                uppc[i] = PC_EPCToUInt16(data, i * 2);
            }
           
            return uppc;
        }

        //动态库官方封装好的函数
        public ushort PC_EPCToUInt16(byte[] Data, uint Offset)
        {
            // A shorter shift is taken only for a last partial byte; with bitCount 16 both
            // shifts are 8, so the result is Data[o] << 8 | Data[o+1]. For example 0xAB, 0xCD
            // gives 0xABCD.
            int upTemp, i, bitCount;

            /* Initialize input values */
            upTemp = 0;
            bitCount = 16;

            /* Calculated number of bytes to copy */

            for (i = 0; i < 2; ++i)
            {
                int Shift = 8;

                if ((bitCount / 8) < 1)
                {
                    Shift = (bitCount % 8);
                }

                upTemp <<= Shift;
                upTemp |= ((Data[Offset + i] & 0xFF) >> (8 - Shift));

                bitCount -= Shift;
            }

            return (ushort)upTemp;
        }
    }
}
