using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace AlroDex
{
    /// <summary>
    /// 处理局域网通信问题
    /// </summary>
    class PortUDP
    {
        Socket socketUdp;
        int broadcastMuti = 1;

        /// <summary>
        /// Bind throws SocketException if another socket already holds the port.
        /// </summary>
        public PortUDP(int port=50001)
        {
            socketUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socketUdp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, broadcastMuti);
            // After 5 s ReceiveFrom throws. Getinformation turns that into a null result, and
            // GetDeviceIPList uses it to end its loop.
            socketUdp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 5000);
            socketUdp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 5000);
            EndPoint endPoint = new IPEndPoint(IPAddress.Any,port);        
            socketUdp.Bind(endPoint);
        }

        

        public string[] Getinformation()
        {
            string[] result =new string[9];
            string outDataString = "Please input your information ! \r\n";
            Byte[] outData = Encoding.ASCII.GetBytes(outDataString);
            // 构建接收端的地址信息
            socketUdp.SendTo(outData, outData.Length, SocketFlags.None, new IPEndPoint(IPAddress.Broadcast, (int)Types.UDPPort.RemotePort));
            //创建两个临时IPEndPoint对象 
            EndPoint ipEnd = new IPEndPoint(IPAddress.Any, 0);
            Console.WriteLine("Waiting......");
            // 获取数据
            try
            {
                Byte[] recData = new byte[1024];
                // Only the first reply is used. The whole 1024-byte buffer is decoded, so the last
                // field can carry trailing NUL characters.
                socketUdp.ReceiveFrom(recData, ref ipEnd);
                List<string> resultList = Encoding.Default.GetString(recData).Split(',').ToList<string>();
                uint count = 0;
                foreach (string item in resultList)
                {
                    if (count >= result.Length)
                    {
                        break;
                    }
                    // Extra fields beyond nine are dropped.
                    result[count++] = item;
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Field order must match what Getinformation reads back: mac, version, status, ip,
        /// gateway, subnet, dns, dhcp, password.
        /// </summary>
        public bool setRemoteDevice(VelviVel.DeviceInformation deviceInformation)
        {
            string informationString = deviceInformation.macAddress + ",";
            informationString += deviceInformation.version + ",";
            informationString += deviceInformation.status + ",";
            informationString += deviceInformation.ipAddress + ",";
            informationString += deviceInformation.gateWay + ",";
            informationString += deviceInformation.subnetMask + ",";
            informationString += deviceInformation.dns + ",";
            informationString += deviceInformation.dhcp + ",";
            //密码存储
            informationString += deviceInformation.password ;

            Byte[] outData = Encoding.ASCII.GetBytes(informationString);

            socketUdp.SendTo(outData, outData.Length, SocketFlags.None, new IPEndPoint(IPAddress.Broadcast, (int)Types.UDPPort.RemotePort));

            return true;
        }

        /// <summary>
        /// Cuts the password into groups of three characters, at most six groups. Missing groups
        /// become empty, so "abcdefg" is sent as "abc,def,g,,,".
        /// </summary>
        public bool resetRemoteDevice(VelviVel.DeviceInformation deviceInformation)
        {
            string password = deviceInformation.password;
            List<string> passwordList=new List<string>();
            string[] tempData = new string[6];
            string resetString;
            for(int i=0; i<password.Length && passwordList.Count < tempData.Length; i+=3)
            {
                string temp = password.Substring(i, Math.Min(3, password.Length - i));
                passwordList.Add(temp);
            }
            int count = 0;
            foreach (string item in passwordList)
            {
                if (count >= tempData.Length)
                {
                    break;
                }
                tempData[count++] = item;
            }
            resetString = string.Join(",", tempData); ;

            Byte[] outData = Encoding.ASCII.GetBytes(resetString);

            socketUdp.SendTo(outData, outData.Length, SocketFlags.None, new IPEndPoint(IPAddress.Broadcast, (int)Types.UDPPort.RemotePort));
          
            return true;
        }

        /// <summary>
        /// Keeps receiving until a 5 s timeout or any exception. The first field of each reply is
        /// taken as the address.
        /// </summary>
        public List<string> GetDeviceIPList()
        {
            List<string> ipList=new List<string>();
       
            // 构建接收端的地址信息
            string outDataString = " ";
            Byte[] outData = Encoding.ASCII.GetBytes(outDataString);
            socketUdp.SendTo(outData, outData.Length, SocketFlags.None, new IPEndPoint(IPAddress.Broadcast, (int)Types.UDPPort.RemotePort));
            //创建两个临时IPEndPoint对象 
            EndPoint ipEnd = new IPEndPoint(IPAddress.Any, 0);
            Console.WriteLine("Waiting......");

            while(true)
            {
                // 获取数据
                try
                {
                    Byte[] recData = new byte[1024];
                    socketUdp.ReceiveFrom(recData, ref ipEnd);
                    List<string> resultList = Encoding.Default.GetString(recData).Split(',').ToList<string>();
                    string temp;
                    if (resultList.Count < 4)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            temp = resultList[0] + "," + resultList[1] + "," + resultList[2] + "," + resultList[3] + "," + i.ToString() ;
                            socketUdp.SendTo(Encoding.ASCII.GetBytes(temp), Encoding.ASCII.GetBytes(temp).Length, SocketFlags.None, new IPEndPoint(IPAddress.Broadcast, (int)Types.UDPPort.RemotePort));
                            recData = new byte[1024];
                            socketUdp.ReceiveFrom(recData, ref ipEnd);
                            resultList = Encoding.Default.GetString(recData).Split(',').ToList<string>();
                            if (resultList.Count == 9)
                            {
                                ipList.Add(resultList[0]);
                                break;
                            }
                        }
                    }
                    else
                    {
                        ipList.Add(resultList[0]);
                    }
                }
                catch
                {
                    break;
                }
            }
              
            return ipList;
        }
    }   
}
