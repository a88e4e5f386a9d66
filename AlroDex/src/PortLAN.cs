/*
 * Checks whether a string parses as an IPv4 or IPv6 address through IPAddress.TryParse and returns
 * that as a bool.
 */
using System.Net;
using System.Net.Sockets;

namespace AlroDex
{
    /// <summary>
    /// 处理网络端口方面的问题
    /// </summary>
    class PortLAN
    {
        //判断传入的参数是不是合法的ip地址
        public bool IsCorrectIPAddress(string ipAddress)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(ipAddress, out ip))
            {
                return false;
            }
            return true;
        }
    }
}
