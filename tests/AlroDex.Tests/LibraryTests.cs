using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlroDex;
using Xunit;
using static AlroDex.Types;

namespace AlroDex.Tests
{
    /// <summary>
    /// The reader jobs through VelviVel, over TCP to the reader stand-in.
    /// </summary>
    public class LibraryTests
    {
        private static VelviVel Connect(ReaderProcess reader)
        {
            VelviVel device = new VelviVel();
            Assert.Equal(0u, device.ConnectWithTCP("127.0.0.1", reader.Port.ToString()));
            return device;
        }

        [Fact]
        public void ConnectsAndDisconnectsOverTcp()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                string version = "";
                Assert.Equal(0u, device.GetFirmwareVersion(ref version));
                Assert.Equal("2.1.0.3", version);
                Assert.Equal(0u, device.Disconnect());
                Assert.True(File.Exists("ASP51NV2SettingInfo.xml"));
            }
        }

        [Fact]
        public void ConnectToAClosedPortFails()
        {
            int port;
            using (ReaderProcess reader = new ReaderProcess())
            {
                port = reader.Port;
            }
            Assert.Equal((uint)ipj_error.E_IPJ_ERROR_PORT_OPEN_FAIL, new VelviVel().ConnectWithTCP("127.0.0.1", port.ToString()));
        }
    }
}
