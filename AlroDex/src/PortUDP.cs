/*
 * Finds and configures network readers by UDP broadcast. Each request is a run of two-letter ASCII
 * commands, each ended by CRLF, starting with MA plus a six-byte MAC (all 0xff to reach every
 * device) and PW plus a password, sent to the broadcast address on the bound port. Replies are
 * collected for TIMEOUT milliseconds; bytes 2 to 7 of a reply carry the sender's MAC and from byte
 * 10 on it carries CRLF-separated command lines. Every search or set method closes udpClient
 * before returning, so the callers in VelviVel create a new PortUDP for each exchange.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace AlroDex
{
    class PortUDP
    {
        /// <summary>
        /// Used both as the local bind port and as the broadcast destination port, so replies and
        /// the echo of the request arrive on the same socket.
        /// </summary>
        private int m_port;

        /// <summary>
        /// Milliseconds; serves as the send timeout, the timeout of each Receive, and the length of
        /// each collection window.
        /// </summary>
        readonly int TIMEOUT = 1000;
        UdpClient udpClient;
        /// <summary>
        /// The bound local endpoint at first; every Receive(ref endPoint) overwrites it with the
        /// sender of that packet.
        /// </summary>
        IPEndPoint endPoint;
        /// <summary>
        /// Set by Getinformation and GetDeviceIPList to the devices of their latest search.
        /// </summary>
        RemoteDevice[] remoteDeviceList;


        /// <summary>
        /// The UdpClient constructor throws SocketException if another socket already holds the
        /// port, for example a second PortUDP on 50001 whose socket has not yet been closed.
        /// </summary>
        public PortUDP(int port = 50001)
        {
            endPoint = new IPEndPoint(IPAddress.Any, port);
            udpClient = new UdpClient(endPoint);
            m_port = port;

        }
        public void Send(byte[] ba)
        {

            try
            {
                // The limited broadcast address reaches every host on the local segment, which is
                // how a reader is found without knowing its address.
                IPEndPoint BroadcastIpEnd = new IPEndPoint(IPAddress.Broadcast, m_port);

                udpClient.Client.SendTimeout = TIMEOUT;
                udpClient.Send(ba, ba.Length,BroadcastIpEnd );
            }
            catch (Exception e)
            {
                // Send failures are only printed; the caller then receives no replies and its
                // collection window simply runs out.
                Console.WriteLine(e.Message);
            }

        }

        /// <summary>
        /// Broadcasts a request ending in LI with a blank password and returns, for each reply in
        /// the window, the text after LI if it contains a dot. The socket is closed before
        /// returning.
        /// </summary>
        public string[] SearchRemoteIp()
        {
            Tools tools = new Tools();

            // mac
            tools.Append("MA");
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append("\r\n");

            // PW
            tools.Append("PW");
            tools.Append(" ");
            tools.Append("\r\n");

            tools.Append("LI");
            tools.Append("\r\n");


            Send(tools.GetByteArray());

            IPEndPoint iPEnd = new IPEndPoint(IPAddress.Any, m_port);
            udpClient.Client.ReceiveTimeout = TIMEOUT;

            // Environment.TickCount counts milliseconds; the loop runs until the clock reaches
            // start + TIMEOUT and re-reads it after each Receive, so with no traffic a single
            // Receive timeout ends the window.
            int start = Environment.TickCount;
            int end = start + TIMEOUT;
            byte[] recv = null;

            List<string> iplist = new List<string>();

            while (start < end)
            {
                try
                {
                    // A Receive timeout throws SocketException; the empty catch below swallows it
                    // and the loop re-checks the clock.
                    recv = udpClient.Receive(ref endPoint);

                    tools.Clear();
                    tools.Append(recv);

                    string recvstr = Encoding.ASCII.GetString(recv);

                    Console.WriteLine("From " +
                                       iPEnd.Address.ToString() + ":" + iPEnd.Port.ToString() +
                                       " " + tools.ToString() +
                                       " " + recvstr.Replace(Convert.ToChar(0xff), ' ').Replace("\r\n", " ")




                        );
                    // rst[0] is the text before the first LI and rst[1] the text after it up to
                    // any next LI; when a reply begins with LI its empty first piece is removed,
                    // so rst[1] is then the piece after a second LI.
                    string[] rst = recvstr.Split(new string[] { "LI" }, StringSplitOptions.RemoveEmptyEntries);

                    if (rst != null)
                    {
                        if (rst.Length > 1)
                        {
                            if (rst[1] != null)
                            {
                                if (rst[1].Length > 0)
                                {
                                    // Trim('\n') then Trim('\r') strips a trailing CRLF: "x\r\n"
                                    // becomes "x\r" and then "x". Only the presence of a dot is
                                    // checked, not a full address parse.
                                    string ip = rst[1].Trim('\n').Trim('\r');
                                    if (ip.Contains("."))
                                    {
                                        iplist.Add(ip);
                                    }

                                }
                            }
                        }

                    }
                }
                catch
                {
                }
                start = Environment.TickCount;
            }

            // Once closed, this instance's socket is disposed, so the object serves this one
            // search only.
            udpClient.Close();

            return iplist.ToArray();
        }

        // 填補UDP搜尋 RemoteDevice struct
        public RemoteDevice[] SearchRemoteMac()
        {

            // Builds one broadcast request with a PW of a single space followed by eight query
            // commands; each reply from a real device is turned into one RemoteDevice keyed by the
            // MAC in that reply.
            Tools tools = new Tools();
            // mac
            tools.Append("MA");
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append((byte)0xff);
            tools.Append("\r\n");

            // PW
            tools.Append("PW");
            tools.Append(" ");
            tools.Append("\r\n");

            // mac
            tools.Append("MC"); // get mac
            tools.Append("\r\n");
            // version
            tools.Append("VR"); //  get version
            tools.Append("\r\n");
            // stats
            tools.Append("ST"); //  get stats
            tools.Append("\r\n");
            // DHCP
            tools.Append("IM"); // get dhcp,ip,submask,gateway,dns
            tools.Append("\r\n");
            // ip
            tools.Append("LI"); // get matchip
            tools.Append("\r\n");
            // sub mask
            tools.Append("SM"); // get matchmask
            tools.Append("\r\n");
            // gate way
            tools.Append("GW"); // get matchip gateway
            tools.Append("\r\n");
            // default dns
            tools.Append("DS"); // get dns
            tools.Append("\r\n");

            Send(tools.GetByteArray());

            IPEndPoint iPEnd = new IPEndPoint(IPAddress.Any, m_port);
            udpClient.Client.ReceiveTimeout = TIMEOUT;

            int start = Environment.TickCount;
            int end = start + TIMEOUT;
            byte[] recv = null;

            List<RemoteDevice> findremotedevice = new List<RemoteDevice>();

            while (start < end) // TIMEOUT
            {
                try
                {
                    recv = udpClient.Receive(ref endPoint);

                    // Bytes 2..7 hold the replying reader's MAC after "MA". The echoed request has
                    // 0xff in all six and is dropped here; a MAC with only some 0xff bytes is kept.
                    // A packet shorter than 8 bytes throws and is skipped by the catch.
                    if (recv[2] != 0xff
                        || recv[3] != 0xff
                        || recv[4] != 0xff
                        || recv[5] != 0xff
                        || recv[6] != 0xff
                        || recv[7] != 0xff)
                    {

                        tools.Clear();
                        tools.Append(recv[2]);
                        tools.Append(recv[3]);
                        tools.Append(recv[4]);
                        tools.Append(recv[5]);
                        tools.Append(recv[6]);
                        tools.Append(recv[7]);

                        // tools.ToString renders the six MAC bytes as twelve upper-case hex digits
                        // without separators, the form setRemoteDevice and resetRemoteDevice
                        // compare against and convert back with ArgStringHexToByte.
                        RemoteDevice newdevice = new RemoteDevice(tools.ToString());

                        tools.Clear();

                        // Bytes 8 and 9 are skipped; from byte 10 on the payload is ASCII, and
                        // removing every CR before splitting on LF turns "VRx\r\nSTy\r\n" into
                        // "VRx", "STy" and a final empty string.
                        for (int j = 10; j < recv.Length; j++)
                        {
                            tools.Append(recv[j]);
                        }
                        string[] rst = Encoding.ASCII.GetString(tools.GetByteArray()).Replace("\r", "").Split('\n');

                        Console.WriteLine("From " +
                                            iPEnd.Address.ToString() + ":" + iPEnd.Port.ToString()

                                            );
                        for (int i = 0; i < rst.Length; i++)
                        {

                            Console.WriteLine(rst[i]);

                            if (rst[i].Length >= 2)
                            {
                                // The first two characters pick the field; lines shorter than two
                                // characters and prefixes with no case here, such as MC or MA, are
                                // ignored.
                                string command = rst[i].Substring(0, 2);
                                switch (command)
                                {
                                    case "PW":
                                        // Replace removes every occurrence of the prefix, not only
                                        // the leading one, so a value that itself contains those
                                        // two letters loses them as well.
                                        newdevice.password = rst[i].Replace("PW", "");
                                        break;
                                    case "VR":
                                        newdevice.version = rst[i].Replace("VR", "");
                                        break;
                                    case "ST":
                                        newdevice.status = rst[i].Replace("ST", "");
                                        break;
                                    case "IM":
                                        newdevice.dhcp = rst[i].Replace("IM", "");
                                        break;
                                    case "LI":
                                        newdevice.ipAddress = rst[i].Replace("LI", "");
                                        break;
                                    case "SM":
                                        newdevice.subnetMask = rst[i].Replace("SM", "");
                                        break;
                                    case "GW":
                                        newdevice.gateWay = rst[i].Replace("GW", "");
                                        break;
                                    case "DS":
                                        newdevice.dns = rst[i].Replace("DS", "");
                                        break;
                                    default:
                                        break;
                                }
                            }

                        }
                        // One device is added per qualifying packet, so a reader that answers
                        // twice in the window appears twice.
                        findremotedevice.Add(newdevice);

                    }

                }
                catch (Exception e)
                {
                    // Receive timeouts and packets shorter than 8 bytes both land here; the
                    // message is printed and the loop goes on until the window ends.
                    Console.WriteLine(e.Message);
                }
                start = Environment.TickCount;
            }
            udpClient.Close();

            return findremotedevice.ToArray();

        }

        /// <summary>
        /// Sends settings to the device whose MAC is device.macAddress and waits up to TIMEOUT for
        /// a reply from that MAC; the first such reply whose payload has no IM gives true, and the
        /// end of the window false. With dhcp "0" it sends IM0, the address, mask, gateway and DNS,
        /// then SV and RT; any other dhcp text is sent as the IM value alone.
        /// </summary>
        public bool setRemoteDevice(VelviVel.DeviceInformation device)
        {
            Tools tools = new Tools();

            // mac
            tools.Append("MA");
            // ArgStringHexToByte turns the twelve hex digits from SearchRemoteMac back into six
            // bytes, so the MA line carries this device's MAC instead of six 0xff bytes.
            tools.Append(Tools.ArgStringHexToByte(device.macAddress));
            tools.Append("\r\n");

            // PW
            tools.Append("PW");
            // PW goes out with no password text here, unlike resetRemoteDevice, which appends
            // device.password.
            tools.Append("\r\n");

            if (device.dhcp == "0")// DHCP 0
            {

                // disable dhcp
                tools.Append("IM0");
                tools.Append("\r\n");
                // set ipaddress
                tools.Append("LI");
                tools.Append(device.ipAddress);
                tools.Append("\r\n");
                // set netmask
                tools.Append("SM");
                tools.Append(device.subnetMask);
                tools.Append("\r\n");
                // set gateway
                tools.Append("GW");
                tools.Append(device.gateWay);
                tools.Append("\r\n");
                // set dns
                tools.Append("DS");
                tools.Append(device.dns);
                tools.Append("\r\n");

                // save config
                tools.Append("SV");
                tools.Append("\r\n");
                // restart
                tools.Append("RT");
                tools.Append("\r\n");
            }
            else
            {
                // set enable dhcp
                tools.Append("IM");
                tools.Append(device.dhcp);
                tools.Append("\r\n");
            }

            Console.WriteLine(tools.ToString());

            Send(tools.GetByteArray());

            udpClient.Client.ReceiveTimeout = TIMEOUT;

            int start = Environment.TickCount;
            int end = start + TIMEOUT;
            byte[] recv = null;

            while (start < end)
            {
                try
                {
                    recv = udpClient.Receive(ref endPoint);

                    // The same all-0xff filter as in SearchRemoteMac drops the echo of this
                    // broadcast; a packet shorter than 8 bytes throws and is caught below.
                    if (recv[2] != 0xff
                        || recv[3] != 0xff
                        || recv[4] != 0xff
                        || recv[5] != 0xff
                        || recv[6] != 0xff
                        || recv[7] != 0xff)
                    {

                        tools.Clear();
                        tools.Append(recv[2]);
                        tools.Append(recv[3]);
                        tools.Append(recv[4]);
                        tools.Append(recv[5]);
                        tools.Append(recv[6]);
                        tools.Append(recv[7]);

                        // device.macAddress must be in the upper-case, unseparated hex form
                        // tools.ToString produces; a MAC in any other form never matches, and the
                        // method returns false when the window ends.
                        if (device.macAddress == tools.ToString())
                        {
                            tools.Clear();

                            for (int j = 10; j < recv.Length; j++)
                            {
                                tools.Append(recv[j]);
                            }
                            string rst = Encoding.ASCII.GetString(tools.GetByteArray());

                            if (!rst.Contains("IM"))
                            {
                                udpClient.Close();
                                return true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                start = Environment.TickCount;
            }

            udpClient.Close();
            return false;
        }

        /// <summary>
        /// Sends PW with device.password followed by RT to the device with device.macAddress, then
        /// waits up to TIMEOUT for a reply from that MAC whose payload does not contain RT; that
        /// reply gives true and the end of the window false.
        /// </summary>
        public bool resetRemoteDevice(VelviVel.DeviceInformation device)
        {
            Tools tools = new Tools();
            // mac
            tools.Append("MA");
            tools.Append(Tools.ArgStringHexToByte(device.macAddress));
            tools.Append("\r\n");

            // PW
            tools.Append("PW");
            tools.Append(device.password);
            tools.Append("\r\n");

            // RESTART
            tools.Append("RT");
            tools.Append("\r\n");

            Console.WriteLine(tools.ToString());
            Send(tools.GetByteArray());

            udpClient.Client.ReceiveTimeout = TIMEOUT;

            int start = Environment.TickCount;
            int end = start + TIMEOUT;
            byte[] recv = null;

            while (start < end)
            {
                try
                {
                    recv = udpClient.Receive(ref endPoint);

                    if (recv[2] != 0xff
                        || recv[3] != 0xff
                        || recv[4] != 0xff
                        || recv[5] != 0xff
                        || recv[6] != 0xff
                        || recv[7] != 0xff)
                    {

                        tools.Clear();
                        tools.Append(recv[2]);
                        tools.Append(recv[3]);
                        tools.Append(recv[4]);
                        tools.Append(recv[5]);
                        tools.Append(recv[6]);
                        tools.Append(recv[7]);

                        if (device.macAddress == tools.ToString())
                        {
                            tools.Clear();

                            for (int j = 10; j < recv.Length; j++)
                            {
                                tools.Append(recv[j]);
                            }
                            string rst = Encoding.ASCII.GetString(tools.GetByteArray());

                            if (!rst.Contains("RT"))
                            {
                                udpClient.Close();
                                return true;
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                start = Environment.TickCount;
            }
            udpClient.Close();
            return false;
        }

        /// <summary>
        /// Runs one SearchRemoteMac and flattens it into nine strings: MAC, version, status, IP,
        /// gateway, subnet, DNS, DHCP and password. The loop writes the same nine slots for every
        /// device, so the last device found wins; a field that device's reply did not carry is
        /// null.
        /// </summary>
        public string[] Getinformation()
        {
            remoteDeviceList = SearchRemoteMac();
            // Nine empty strings up front, so callers indexing 0 to 8 stay in range even when no
            // device answers.
            string[] information = new string[] { "", "", "", "", "", "", "", "", "" };

            if (remoteDeviceList != null)
            {
                for (int i = 0; i < remoteDeviceList.Length; i++)
                {
                    information[0] = remoteDeviceList[i].macAddress;
                    information[1] = remoteDeviceList[i].version;
                    information[2] = remoteDeviceList[i].status;
                    information[3] = remoteDeviceList[i].ipAddress;
                    information[4] = remoteDeviceList[i].gateWay;
                    information[5] = remoteDeviceList[i].subnetMask;
                    information[6] = remoteDeviceList[i].dns;
                    information[7] = remoteDeviceList[i].dhcp;
                    information[8] = remoteDeviceList[i].password;
                }
            }

            return information;
        }
        internal class UdpState
        {
            public IPEndPoint e;
            public UdpClient u;
            public UdpState(IPEndPoint endPoint, UdpClient udpClient)
            {
                this.e = endPoint;
                this.u = udpClient;
            }
        }
        /// <summary>
        /// Returns the ipAddress of every device found, in the order the replies came in; the entry
        /// is null for a device whose reply had no LI line.
        /// </summary>
        public List<string> GetDeviceIPList()
        {

            remoteDeviceList = SearchRemoteMac();
            List<string> ipList = new List<string>();
            if (remoteDeviceList != null)
            {
                for (int i = 0; i < remoteDeviceList.Length; i++)
                {
                    ipList.Add(remoteDeviceList[i].ipAddress);
                }
            }

            return ipList;
        }
        /// <summary>
        /// One discovered device: the constructor sets only macAddress, and each other field stays
        /// null unless the reply carried its two-letter line.
        /// </summary>
        public class RemoteDevice
        {
            public string macAddress;

            public string password;

            public string version;

            public string status;

            public string dhcp;

            public string ipAddress;

            public string subnetMask;

            public string gateWay;

            public string dns;

            public RemoteDevice(string mac)
            {
                macAddress = mac;
            }
        }





    }
}
