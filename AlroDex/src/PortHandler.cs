/*
 * Gives the reader's two byte links, a serial port in usb and a TCP client in tcp, matching Write,
 * Read and handshake methods that report success as a bool. The VCP methods catch serial-port
 * exceptions and turn them into false, while the TCP methods let stream exceptions reach the
 * caller. Both handshakes run the same exchange: a burst of one marker byte goes out, four bytes
 * come back, then a burst of a second marker byte goes out. PcPort_Close decides what to close
 * from portType.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO.Ports;

namespace AlroDex
{
    /// <summary>
    /// 用于处理串口连接问题
    /// </summary>
    partial class PortHandler
    {
        /// <summary>
        /// Selects which link PcPort_Close shuts down; the latest Initialize call sets it.
        /// </summary>
        private Types.PortType portType;

        public PortUSB usb = new PortUSB();
        public PortTCP tcp = new PortTCP();
        private Tools tool = new Tools();



        public void PcPort_Close()
        {
            // Only the USB and TCP values close anything; the field's default, PORT_TYPE_VCP (0),
            // and every other value fall through and do nothing.
            if (portType == Types.PortType.PORT_TYPE_USB)
            {
                portvcp.Vcp_Close();
            }
            else if (portType == Types.PortType.PORT_TYPE_TCP)
            {
                porttcp.Tcp_Close();
            }

        }
        #region vcp port handler
        public bool PortVcp_Write(uint bytesToWrite, byte[] pByteBuffer)
        {
            uint byteWritten = 0;
            try
            {
                // SerialPort.Write either sends the whole count or throws, so the catch is the
                // real failure path: a closed port, a write timeout or a bytesToWrite larger than
                // pByteBuffer all give false.
                usb.serialPort.Write(pByteBuffer, 0, (int)bytesToWrite);
                byteWritten = bytesToWrite;
            }
            catch
            {
                return false;
            }
            if (byteWritten != bytesToWrite)
            {
                return false;
            }
            return true;
        }
        public bool PortVcp_Write(uint bytesToWrite, byte pByteBuffer)
        {
            uint byteWritten = 0;
            try
            {
                byte[] tmp = { pByteBuffer };
                usb.serialPort.Write(tmp, 0, 1);
                byteWritten = bytesToWrite;
            }
            catch
            {
                return false;
            }
            if (byteWritten != bytesToWrite)
            {
                return false;
            }
            return true;


        }

        public bool PortVcp_Read(uint bytesToRead, byte[] pByteBuffer, ref uint bytesRead)
        {
            bytesRead = 0;
            try
            {
                // SerialPort.Read returns once any bytes are available, so it can return fewer
                // than bytesToRead; that short read gives false with bytesRead holding the count
                // actually received, while a timeout throws and leaves bytesRead at 0.
                bytesRead = (uint)usb.serialPort.Read(pByteBuffer, 0, (int)bytesToRead);
                if (bytesRead != bytesToRead)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Serial handshake: 70 single writes of byte 140, then a read of exactly four bytes; when
        /// all four are 140 the method answers with 70 bytes of 145 and returns true. A failed
        /// write, fewer than four bytes back, or any other reply gives false.
        /// </summary>
        public bool PortVcp_WaitForHandshake()
        {
            byte[] apHandshakeRequest = new byte[4];
            byte ch = 140;
            uint bytesRead;
            uint i;

            // tell the reader we are out here //
            for (i = 0; i < 70; ++i)
            {
                if (!PortVcp_Write(1, ch))
                {
                    return false;
                }
            }

            bytesRead = 0;
            // The bool result is not needed here: bytesRead stays 0 when the read throws and is
            // below 4 on a short read, so the check below covers both cases.
            PortVcp_Read(4, apHandshakeRequest, ref bytesRead);
            if (bytesRead != 4)
            {
                return false;
            }

            // respond to positive serial port reader handshake //
            if ((apHandshakeRequest[0] == ch) &&
                (apHandshakeRequest[1] == ch) &&
                (apHandshakeRequest[2] == ch) &&
                (apHandshakeRequest[3] == ch))
            {
                ch = 145;
                for (i = 0; i < 70; ++i)
                {
                    if (!PortVcp_Write(1, ch))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;

        }


        private bool PortVcp_Connect(string comPort)
        {
            return usb.ConnectPort(comPort);
        }

        /// <summary>
        /// Returns a constant, BAUD_RATE_MIN from Types (115200), the same rate PortUSB.ConnectPort
        /// applies; the open port is never asked.
        /// </summary>
        private uint PortVcp_GetBaudRate()
        {
            return (uint)Types.BaudRateType.BAUD_RATE_MIN;
        }
        #endregion


        #region TCP port handler


        public bool PortTcp_Disconnect()
        {
            tcp.DisConnect();
            return true;
        }
        /// <summary>
        /// Takes "host:port": the text before the first colon is the host and the second piece is
        /// parsed as the port. Input without a colon throws IndexOutOfRangeException and a
        /// non-numeric port throws FormatException; neither is caught here.
        /// </summary>
        public bool PortTcp_Connect(string ipAddress)
        {
            string[] ipSplit = ipAddress.Split(':');
            string ip = ipSplit[0];
            int port =int.Parse(ipSplit[1]);

            return tcp.ConnectPort(ip,port);
        }
        public bool PortTcp_Write(uint bytesToWrite, byte[] pByteBuffer)
        {
            // No try/catch, unlike the VCP writes: an IOException from the stream, or a
            // NullReferenceException when ConnectPort was never called, reaches the caller; true
            // is returned whenever Write returns.
            tcp.tcpClient.GetStream().Write(pByteBuffer, 0, (int)bytesToWrite);
            return true;
        }
        public bool PortTcp_Write(uint bytesToWrite, byte pByteBuffer)
        {
            tcp.tcpClient.GetStream().Write(new byte[] { pByteBuffer },0,1);
            return true;
        }
        public bool PortTcp_Read(uint bytesToRead, byte[] pByteBuffer, ref uint bytesRead)
        {
            bytesRead = 0;
            bytesRead = (uint)tcp.tcpClient.GetStream().Read(pByteBuffer, 0, (int)bytesToRead);
            if (bytesRead != bytesToRead)
            {
                return false;
            }
            return true;
        }
        public bool PortTcp_WaitForHandShake()
        {
            byte[] apHandshakeRequest = new byte[4];
            byte ch = 140;
            uint bytesRead;
            uint i;

            // tell the reader we are out here //
            for (i = 0; i < 70; ++i)
            {
                if (!PortTcp_Write(4, ch))
                {
                    return false;
                }
            }

            bytesRead = 0;
            PortTcp_Read(4, apHandshakeRequest, ref bytesRead);
            if (bytesRead != 4)
            {
                return false;
            }

            // respond to positive serial port reader handshake //
            if ((apHandshakeRequest[0] == ch) &&
                (apHandshakeRequest[1] == ch) &&
                (apHandshakeRequest[2] == ch) &&
                (apHandshakeRequest[3] == ch))
            {
                ch = 145;
                for (i = 0; i < 70; ++i)
                {
                    if (!PortTcp_Write(1, ch))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;

        }
        #endregion
    }
}
