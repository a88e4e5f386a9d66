/*
 * Implements the TCP transport whose methods serve as native port callbacks. Open pings the host
 * and then connects. Transmit and receive copy bytes between native memory and the socket stream.
 * The remaining hooks do nothing and report success. The client and stream are shared by all
 * methods, and transmit, receive and flush use the stream directly, so Tcp_Open must have
 * connected first.
 */
using System;

using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Threading;

namespace AlroDex
{
    partial class PortTCP
    {
        //***********Tcp functions********************
        private Object Tcp_LockObject = new Object();
        /// <summary>
        /// These stay null until a connection is made. Tcp_Close sets both back to null after
        /// closing a connected client.
        /// </summary>
        private NetworkStream Tcp_NetworkStream;
        private TcpClient Tcp_Client;
        public string Tcp_Address = "";
        public int Tcp_Port = 5000;

   

        /// <summary>
        /// Returns 1 only if the client ends up connected, otherwise 0. The lock covers only
        /// tearing down the old client and creating the new one; the ping and the connect run
        /// outside it. A host that does not answer the ping is never connected to, even if its TCP
        /// port would accept a connection.
        /// </summary>
        public uint Tcp_Open()
        {
            lock (Tcp_LockObject)
            {
                if (Tcp_NetworkStream != null)
                {
                    Tcp_NetworkStream.Close();
                }
                if (Tcp_Client != null)
                {
                    Tcp_Client.Close();
                }
                Tcp_Client = new TcpClient();
            }
            if (Tcp_Searching() == true)
            {
                try
                {
                    Tcp_Client.Connect(Tcp_Address, Tcp_Port);
                    Tcp_NetworkStream = Tcp_Client.GetStream();
                }
                catch (Exception ex)
                {
                    try
                    {
                        Tcp_NetworkStream.Close();
                        Tcp_Client.Close();
                    }
                    catch
                    {

                    }
                    Console.WriteLine("Error: TcpPortOpen() - " + ex.ToString());
                }

            }
            if (Tcp_Client.Connected == false)
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Blocks for up to the ping timeout. A host that does not answer ICMP echo reports a
        /// non-success status and is treated as not found.
        /// </summary>
        public bool Tcp_Searching()
        {
            Ping ping = new Ping();
            PingReply pr;
            // An address that cannot be resolved or pinged throws; it counts as not found.
            try
            {
                pr = ping.Send(Tcp_Address);
            }
            catch
            {
                return false;
            }
            if (pr.Status == IPStatus.Success)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only a connected client is closed. A client that exists but never connected is left as
        /// it is, and 1 is still returned.
        /// </summary>
        public uint Tcp_Close()
        {
            if (Tcp_Client.Connected == true)
            {
                Tcp_NetworkStream.Close();
                Tcp_Client.Close();
                Tcp_NetworkStream = null;
                Tcp_Client = null;
            }
            return 1;
        }


        /// <summary>
        /// Copies BufferLength bytes out of native memory before writing. A length of 0 writes
        /// nothing and returns 1. Any exception from the write, including one caused by a stream
        /// that was never opened, returns 0.
        /// </summary>
        public uint Tcp_Transmit(IntPtr Buffer, ushort BufferLength)
        {
            byte[] data = new byte[BufferLength];
            Marshal.Copy(Buffer, data, 0, BufferLength);
            try
            {
                Tcp_NetworkStream.Write(data, 0, data.Length);
            }
            catch
            {
                return 0; //VELVIVEL_ERROR_PORT_TRANSMIT_FAIL;
            }
            return 1;

        }

        /// <summary>
        /// A TimeoutMs of 0 sets the read timeout from the buffer size at 10 ms per byte, so 64
        /// bytes gives 640 ms. Read returns as soon as some data arrives, so ReceivedLength can be
        /// smaller than BufferLength, and it is 0 if the peer has closed the connection. The whole
        /// BufferLength-byte array is copied back, so bytes past ReceivedLength are zeros. A
        /// timeout or any other read exception returns 0 with ReceivedLength set to 0.
        /// </summary>
        public uint Tcp_Receive(IntPtr Buffer, ushort BufferLength, ref ushort ReceivedLength, ushort TimeoutMs)
        {
            byte[] data = new byte[BufferLength];
            if (TimeoutMs == 0)
            {
                Tcp_NetworkStream.ReadTimeout = BufferLength * 10;//IPJ_READER_SEND_RECEIVE_POWER_CYCLE_TIMEOUT_10MS
            }
            else
            {
                Tcp_NetworkStream.ReadTimeout = TimeoutMs;
            }
            try
            {
                ReceivedLength = (ushort)Tcp_NetworkStream.Read(data, 0, BufferLength);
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
        /// NetworkStream.Flush does not discard received bytes, unlike the serial transport's
        /// flush.
        /// </summary>
        public uint Tcp_Flush()
        {
            Console.WriteLine("TcpPortFlush()\r\n");
            Tcp_NetworkStream.Flush();
            return 1;
        }

        /// <summary>
        /// Reset, wakeup and connection changes need no action over TCP, so these methods only
        /// report success.
        /// </summary>
        public uint Tcp_Reset()
        {

            return 1;
        }

        public uint Tcp_Wakeup()
        {

            return 1;
        }

        public uint Tcp_ModifyConnection()
        {

            return 1;
        }

        // Synchronize
        public uint Tcp_GetTimeStampMs()
        {
            // Environment.TickCount turns negative after about 24.9 days. The cast to uint keeps
            // the value counting up until it wraps to 0 after about 49.7 days.
            return (uint)Environment.TickCount;
        }
        // Synchronize 
        public uint Tcp_Sleep(uint milliseconds)
        {
            // The cast turns values above int.MaxValue into negative numbers. For example,
            // uint.MaxValue becomes -1, which Thread.Sleep treats as an infinite wait.
            System.Threading.Thread.Sleep((int)milliseconds);
            return 1;
        }

    }
}
