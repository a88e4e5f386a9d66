/*
 * Owns one SerialPort and opens it with fixed settings: 115200 baud from BAUD_RATE_MIN, 8 data
 * bits, one stop bit, no parity and ISO-8859-1 encoding. ConnectPort reports any failure in
 * configuring or opening the port as false instead of throwing.
 */
using System.Text;
using System.IO.Ports;

namespace AlroDex
{
    /// <summary>
    /// 用于操作串口设备的类
    /// </summary>
    public class PortUSB
    {
        /// <summary>
        /// 要使用到的串口
        /// </summary>
        public SerialPort serialPort = new SerialPort();

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <returns></returns>
        public bool DisConnect()
        {
            serialPort.Close();
            return true;
        }

        /// <summary>
        /// 连接串口
        /// </summary>
        /// <param name="comPort"></param>
        /// <returns></returns>
        public bool ConnectPort(string comPort)
        {
            try
            {
                serialPort.PortName = comPort;
                serialPort.BaudRate = (int)Types.BaudRateType.BAUD_RATE_MIN;
                serialPort.DataBits = (int)Types.BaudRateType.BITS_PER_CHARACTER;
                serialPort.StopBits = StopBits.One;
                serialPort.Parity = Parity.None;
                // ISO-8859-1 maps each byte value 0 to 255 to exactly one character, so text read
                // or written through the port keeps every byte value.
                serialPort.Encoding = Encoding.GetEncoding("iso-8859-1");
                serialPort.Open();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }


}
