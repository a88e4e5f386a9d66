/*
 * Runs discovery and IP-setting tests against a reader process and drives both the VelviVel API
 * and the demo window. Every test needs the reader namespace variable, so each one is skipped when
 * it is unset. Each test starts its own reader in a using block, so the reader is disposed even
 * when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using AlroDex;
using Xunit;

namespace AlroDex.Tests
{
    /// <summary>
    /// Runs only where tests/run.sh has put the tests in their network namespace, so that no
    /// broadcast reaches this machine's own network.
    /// </summary>
    public sealed class NamespaceFactAttribute : FactAttribute
    {
        public NamespaceFactAttribute()
        {
            // The variable is unset (null) outside the script, so every test using this attribute
            // is reported as skipped rather than failed.
            if (UdpTests.ReaderNamespace == null)
            {
                Skip = "UDP discovery broadcasts: run through tests/run.sh";
            }
        }
    }

    /// <summary>
    /// Ethernet discovery and IP settings, with the reader stand-in in the other namespace.
    /// </summary>
    public class UdpTests
    {
        /// <summary>
        /// Public so that NamespaceFactAttribute can check it.
        /// </summary>
        public static readonly string ReaderNamespace = Environment.GetEnvironmentVariable("ALRODEX_READER_NETNS");
        private static readonly string ReaderAddress = Environment.GetEnvironmentVariable("ALRODEX_READER_ADDRESS");

        private static ReaderProcess StartReader()
        {
            return new ReaderProcess(netns: ReaderNamespace, address: "0.0.0.0");
        }

        private static List<string> Search()
        {
            // GetDeviceIPInformation fills the list through the ref parameter, so starting from
            // null is enough.
            List<string> ips = null;
            new VelviVel().GetDeviceIPInformation(ref ips);
            return ips;
        }

        [NamespaceFact]
        public void SearchListsTheReaderAndNothingWithoutOne()
        {
            // Assert.Empty fails on null, so with no reader running the search must return an
            // empty list, not null.
            Assert.Empty(Search());
            using (ReaderProcess reader = StartReader())
            {
                // Exactly one address must answer: the configured reader address.
                Assert.Equal(new[] { ReaderAddress }, Search());
            }
        }

        [NamespaceFact]
        public void DeviceInformationCarriesMacVersionAndSettings()
        {
            using (ReaderProcess reader = StartReader())
            {
                VelviVel.DeviceInformation information = new VelviVel.DeviceInformation();
                new VelviVel().GetDeviceInformation(ref information);
                Assert.Equal("02A1B2FFD4E5", information.macAddress);
                Assert.Equal("1.0.2", information.version);
                Assert.Equal(ReaderAddress, information.ipAddress);
                Assert.Equal("255.255.255.0", information.subnetMask);
                Assert.Equal("0", information.dhcp);
            }
        }

        [NamespaceFact]
        public void StaticIpMovesTheReader()
        {
            using (ReaderProcess reader = StartReader())
            {
                VelviVel device = new VelviVel();
                Stopwatch refused = Stopwatch.StartNew();
                // The octet 256 is out of range, so the call must return false, and within 500 ms.
                Assert.False(device.SetStaticIP("10.77.0.256", "255.255.255.0", "10.77.0.1", "10.77.0.1"));
                Assert.True(refused.ElapsedMilliseconds < 500);
                Assert.True(device.SetStaticIP("10.77.0.3", "255.255.255.0", "10.77.0.1", "10.77.0.1"));
                // After the move, the search finds only the new address and no longer the original
                // one.
                Assert.Equal(new[] { "10.77.0.3" }, Search());
                // A result of 0u means success for both connecting and disconnecting. The port
                // comes from the running reader.
                Assert.Equal(0u, device.ConnectWithTCP("10.77.0.3", reader.Port.ToString()));
                Assert.Equal(0u, device.Disconnect());
            }
        }

        [NamespaceFact]
        public void DhcpAndResetAreAnswered()
        {
            using (ReaderProcess reader = StartReader())
            {
                VelviVel device = new VelviVel();
                VelviVel.DeviceInformation information = new VelviVel.DeviceInformation();
                Assert.True(device.SetDHCP());
                device.GetDeviceInformation(ref information);
                // The DHCP flag reads "0" on a fresh reader and must turn to "1" after SetDHCP.
                Assert.Equal("1", information.dhcp);
                Assert.True(device.ResetEthernetDevice());
            }
        }

        [NamespaceFact]
        public void DemoSearchesAndSetsTheIp()
        {
            using (ReaderProcess reader = StartReader())
            using (DemoWindow demo = new DemoWindow())
            {
                demo.Click("btnSearch");
                // ComboBox.Items holds objects, so the expected array is typed object[] to compare
                // element by element.
                demo.Do(() => Assert.Equal(new object[] { ReaderAddress }, demo.Get<ComboBox>("cmbTCPIPAddr").Items.Cast<object>()));
                Assert.Contains("Search success.", demo.Log);
                demo.Type("StaticIP_Text", "10.77.0.4");
                demo.Type("SubnetMask_Text", "255.255.255.0");
                demo.Type("Gateway_Text", "10.77.0.1");
                demo.Type("Dns_Text", "10.77.0.1");
                demo.Click("SetStaticIP_Btn");
                Assert.Contains("Set static ip success", demo.Log);
            }
        }
    }
}
