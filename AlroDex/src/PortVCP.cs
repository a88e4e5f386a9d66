/*
 * Implements the serial-port transport behind the native port callbacks. Vcp_Open creates one
 * SerialPort on first use, applies the public settings fields to it, and opens it only when the
 * system lists its name. Transmit, receive and flush then work on that same port. This class's
 * time stamp and sleep methods are the ones PortHandler registers for both serial and TCP modes.
 */
using System;

using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;


namespace AlroDex
{
    class PortVCP
    {
        //***********vcp functions********************
        private Object Vcp_LockObject = new Object();
        private SerialPort Vcp_Serial;
        /// <summary>
        /// The settings are applied each time Vcp_Open runs, so a change takes effect on the next
        /// open. PortHandler sets only Vcp_Port.
        /// </summary>
        public string Vcp_Port = "COM1";
        public int Vcp_Baud = (int)Types.BaudRateType.BAUD_RATE_MIN;
        public int Vcp_DataBits = (int)Types.BaudRateType.BITS_PER_CHARACTER;
        /// <summary>
        /// Left at its default value, Parity.None.
        /// </summary>
        public Parity Vcp_Parity;
        public StopBits Vcp_StopBits = StopBits.One;


        /// <summary>
        /// Returns 1 if the port is open afterwards, otherwise 0. The SerialPort object is created
        /// once and reused on later opens. A ReadTimeout of -1 makes reads wait indefinitely until
        /// Vcp_Receive sets a timeout.
        /// </summary>
        public uint Vcp_Open()
        {
            lock (Vcp_LockObject)
            {
                if (Vcp_Serial == null)
                {
                    Vcp_Serial = new SerialPort();
                }
            }
            Vcp_Serial.PortName = Vcp_Port;
            Vcp_Serial.BaudRate = Vcp_Baud;
            Vcp_Serial.DataBits = Vcp_DataBits;
            Vcp_Serial.StopBits = Vcp_StopBits;
            Vcp_Serial.Parity = Vcp_Parity;
            Vcp_Serial.ReadTimeout = -1;
            Vcp_Serial.Handshake = Handshake.None;
            // DiscardNull keeps its default, false: Mono throws NotImplementedException on setting it.
            // The port is opened only if its name is among the ports the system currently reports,
            // which avoids an exception for an unplugged device.
            if (Vcp_Searching() == true)
            {
                Vcp_Serial.PortName = Vcp_Port;
                try
                {
                    Vcp_Serial.Open();
                    // Discarding both buffers right after opening drops any bytes left in the
                    // driver, so the first read starts empty.
                    Vcp_Serial.DiscardInBuffer();
                    Vcp_Serial.DiscardOutBuffer();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error: VcpPortOpen() - " + ex.ToString());
                }
            }
            if (Vcp_Serial.IsOpen == false)
            {
                return 0;// VELVIVEL_ERROR_PORT_OPEN_FAIL;
            }
            return 1; //VELVIVEL_SUCCESS;
        }
        /// <summary>
        /// Names are compared exactly and with case sensitivity, so "com3" does not match "COM3".
        /// </summary>
        public bool Vcp_Searching()
        {
            string[] colComs = SerialPort.GetPortNames();
            foreach (string com in colComs)
            {
                if (Vcp_Port == com)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Closing keeps the SerialPort object, so a later Vcp_Open reopens the same instance.
        /// </summary>
        public uint Vcp_Close()
        {
            if(Vcp_Serial.IsOpen == true)
            {
                Vcp_Serial.Close();
            }
            return 1;
        }
        public uint Vcp_Transmit(IntPtr Buffer, ushort BufferLength)
        {
            byte[] data = new byte[BufferLength];
            Marshal.Copy(Buffer, data, 0, BufferLength);
            try
            {
                Vcp_Serial.Write(data, 0, data.Length);
            }
            catch
            {
                return 0; //VELVIVEL_ERROR_PORT_TRANSMIT_FAIL;
            }
            return 1;
        }

        /// <summary>
        /// Follows the same contract as the TCP receive. A TimeoutMs of 0 allows 10 ms per buffer
        /// byte. SerialPort.Read throws TimeoutException when nothing arrives in time, and that
        /// returns 0 with ReceivedLength set to 0. Read can return fewer bytes than requested, yet
        /// the full buffer is still copied back.
        /// </summary>
        public uint Vcp_Receive(IntPtr Buffer, ushort BufferLength, ref ushort ReceivedLength, ushort TimeoutMs)
        {
            byte[] data = new byte[BufferLength];
            if (TimeoutMs == 0)
            {
                Vcp_Serial.ReadTimeout = BufferLength * 10;//IPJ_READER_SEND_RECEIVE_POWER_CYCLE_TIMEOUT_10MS
            }
            else
            {
                Vcp_Serial.ReadTimeout = TimeoutMs;
            }
            try
            {
                ReceivedLength = (ushort)Vcp_Serial.Read(data, 0, BufferLength);
            }
            catch
            {
                ReceivedLength = 0;
                return 0; //VELVIVEL_ERROR_PORT_RECEIVE_NO_DATA;
            }
            try
            {
                Marshal.Copy(data, 0, Buffer, data.Length);
            }
            catch
            {
                ReceivedLength = 0;
                return 0;
            }

            return 1;
        }
        /// <summary>
        /// Drops only unread received bytes; output still waiting to be sent is left alone.
        /// </summary>
        public uint Vcp_Flush()
        {
            Vcp_Serial.DiscardInBuffer();
            return 1;
        }

        /// <summary>
        /// Reset, wakeup and connection change only log a message and report success.
        /// </summary>
        public uint Vcp_Reset()
        {
            Console.WriteLine("VcpbackReset()\r\n");
            return 1;
        }

        public uint Vcp_Wakeup()
        {
            Console.WriteLine("VcpWakeup()\r\n");
            return 1;
        }

        public uint Vcp_ModifyConnection()
        {
            Console.WriteLine("VcpPortModifyConnection()\r\n");
            return 1;
        }

        // Synchronize
        public uint Vcp_GetTimeStampMs()
        {
            // Shows the same uint wraparound as the TCP copy, counting up to about 49.7 days
            // before returning to 0.
            return (uint)Environment.TickCount;
        }
        // Synchronize 
        public uint Vcp_Sleep(uint milliseconds)
        {
            // Values above int.MaxValue become negative after the cast, and uint.MaxValue becomes
            // -1, which is an infinite wait.
            System.Threading.Thread.Sleep((int)milliseconds);
            return 1;
        }


    }
}
