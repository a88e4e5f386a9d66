/*
 * Opens a TcpClient to the reader with at most a three-second wait for the connect, and closes it
 * on request. ConnectPort creates a new TcpClient on every call and judges success only by the
 * Connected flag.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;

namespace AlroDex
{
    /// <summary>
    /// 正真处理tcp通信问题，单纯使用是不行的
    /// </summary>
    partial class PortTCP
    {
        public TcpClient tcpClient;
        string reader_ip;
        int reader_port = 23;

        public bool ConnectPort(string ip,int port=23)
        {
            reader_ip = ip;
            reader_port = port;
            tcpClient = new TcpClient();
            try
            {
                IAsyncResult async = tcpClient.BeginConnect(IPAddress.Parse(reader_ip), reader_port, null, null);
                // WaitOne returns after three seconds even while the connect is still pending;
                // Connected is then false, as it is after a refused connect, and the method
                // returns false.
                async.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(3), true);
                if (tcpClient.Connected)
                {
                    return true;
                }
            }
            catch
            {

            }
            return false;
        }

        public bool DisConnect()
        {
            tcpClient.Close();
            return true;
        }
    }
}
