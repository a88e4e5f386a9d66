/*
 * Tests the reader library through VelviVel directly, one fresh reader process per test. Connect
 * opens a TCP link and registers callbacks that collect tag reports into seen and error codes into
 * errors. Inventory clears seen, runs an inventory until enough reports have arrived, stops it,
 * and checks that exactly the expected set of EPCs was reported. Tag reads, writes, locks and
 * kills report their outcomes through the same callbacks. The tests therefore assert on seen and
 * errors after the call returns 0, using passwords and memory contents taken from SampleTags.
 */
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
    /// The reader's functions through VelviVel, to the reader stand-in over TCP (and once over the
    /// serial line).
    /// </summary>
    public class LibraryTests
    {
        /// <summary>
        /// These are the EPCs in the first column of ReaderProcess.SampleTags.
        /// </summary>
        private const string Epc1 = "E2801160600002054E1C0A01";
        private const string Epc2 = "E2801160600002054E1C0A02";
        /// <summary>
        /// seen is filled by the tag callback and errors by the error callback; both are locked
        /// wherever the callbacks add to them and wherever Inventory reads them.
        /// </summary>
        private readonly List<VelviVel.InventoryResult> seen = new List<VelviVel.InventoryResult>();
        private readonly List<uint> errors = new List<uint>();

        private VelviVel Connect(ReaderProcess reader)
        {
            VelviVel device = new VelviVel();
            // ConnectWithTCP takes the port as a string and returns 0 on success.
            Assert.Equal(0u, device.ConnectWithTCP("127.0.0.1", reader.Port.ToString()));
            device.SetDelegate(tag => { lock (seen) seen.Add(tag); }, error => { lock (errors) errors.Add(error); });
            return device;
        }

        private static byte[] Bytes(string hex)
        {
            return Tools.ArgStringHexToByte(hex);
        }

        /// <summary>Runs an inventory until every expected EPC (and no other) has been reported.</summary>
        private List<VelviVel.InventoryResult> Inventory(VelviVel device, params string[] epcs)
        {
            lock (seen) seen.Clear();
            Assert.Equal(0u, device.StartInventory(true, true, true, true, true, true, true));
            // Waits for three reports per expected EPC plus three more. For two EPCs that is 3 × 2
            // + 3 = 9 reports before the inventory is stopped.
            ReaderProcess.WaitUntil(() => { lock (seen) return seen.Count >= 3 * epcs.Length + 3; });
            Assert.Equal(0u, device.StopInventory());
            lock (seen)
            {
                // Compares sets, not counts: duplicates are dropped and both sides are sorted. A
                // missing tag or an extra tag fails the check, however often each tag was seen.
                Assert.Equal(epcs.OrderBy(e => e), seen.Select(t => t.tagdata.epc).Distinct().OrderBy(e => e));
                return seen.ToList();
            }
        }

        [Fact]
        public void ConnectsAndDisconnectsOverTcp()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                string version = "", sdk = "";
                Assert.Equal(0u, device.GetFirmwareVersion(ref version));
                Assert.Equal("2.1.0.3", version);
                device.GetSdkVersion(ref sdk);
                Assert.Equal("1.1.0", sdk);
                Assert.Equal(0u, device.Disconnect());
                // The settings file exists in the test's working folder once the link has been
                // closed.
                Assert.True(File.Exists("ASP51NV2SettingInfo.xml"));
            }
        }

        [Fact]
        public void ConnectsOverTheSerialLine()
        {
            using (ReaderProcess reader = new ReaderProcess(serial: "/dev/ttyUSB_COM7"))
            {
                VelviVel device = new VelviVel();
                Assert.Equal(0u, device.ConnectWithVCP("/dev/ttyUSB_COM7"));
                uint power = 0;
                Assert.Equal(0u, device.GetTxPower(ref power));
                // 30 is the reader's power before any change; the demo shows the same value after
                // connecting.
                Assert.Equal(30u, power);
                Assert.Equal(0u, device.Disconnect());
            }
        }

        [Fact]
        public void ConnectToAClosedPortFails()
        {
            int port;
            using (ReaderProcess reader = new ReaderProcess())
            {
                // The port is read while the reader runs, and the connect is tried after the
                // reader has been disposed, so nothing listens on that port any more.
                port = reader.Port;
            }
            Assert.Equal((uint)ipj_error.E_IPJ_ERROR_PORT_OPEN_FAIL, new VelviVel().ConnectWithTCP("127.0.0.1", port.ToString()));
        }

        [Fact]
        public void RegionPicksItsRfMode()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                RegionType region = 0;
                RfMode mode = 0;
                Assert.Equal(0u, device.SetRegion(RegionType.REGION_ETSI_EN_302_208_V1_4_1));
                Assert.Equal(0u, device.GetRegion(ref region));
                Assert.Equal(0u, device.GetRfMode(ref mode));
                // Setting a region also changes the RF mode: ETSI gives RFMODE2, and Korea, below,
                // gives RFMODE0.
                Assert.Equal(RegionType.REGION_ETSI_EN_302_208_V1_4_1, region);
                Assert.Equal(RfMode.RFMODE2, mode);
                Assert.Equal(0u, device.SetRegion(RegionType.REGION_KOREA_917_923_MHZ_2012));
                Assert.Equal(0u, device.GetRfMode(ref mode));
                Assert.Equal(RfMode.RFMODE0, mode);
            }
        }

        [Fact]
        public void AntennaPortsRoundTrip()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                bool a1 = true, a2 = true, a3 = false, a4 = true;
                Assert.Equal(0u, device.SetAntennaPorts(false, true, true, false));
                Assert.Equal(0u, device.GetAntennaPorts(ref a1, ref a2, ref a3, ref a4));
                Assert.Equal(new[] { false, true, true, false }, new[] { a1, a2, a3, a4 });
                // Only ports 2 and 3 are enabled, so every tag report must name one of them.
                Assert.All(Inventory(device, Epc1, Epc2), t => Assert.Contains(t.antenna, new[] { "2", "3" }));
            }
        }

        [Fact]
        public void PowerIsStoredInHundredthsAndCappedAt30()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                uint power = 0, raw = 0;
                Assert.Equal(0u, device.SetTxPower(25));
                Assert.Equal(0u, device.GetTxPower(ref power));
                Assert.Equal(0u, device.GetValue((uint)KeyValueType.KEY_ANTENNA_TX_POWER, ref raw));
                Assert.Equal((uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT, device.SetTxPower(31));
                Assert.Equal(25u, power);
                // The raw key value is the power in hundredths: 25 is stored as 2500. A power of
                // 31 is above the cap and is refused with INVALID_INPUT.
                Assert.Equal(2500u, raw);
            }
        }

        [Fact]
        public void ModeSessionAndSearchRoundTrip()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                RfMode mode = 0;
                SessionType session = 0;
                SearchMode search = 0;
                Assert.Equal(0u, device.SetRfMode(RfMode.RFMODE4));
                Assert.Equal(0u, device.SetSession(SessionType.SESSION_S3));
                Assert.Equal(0u, device.SetSearchMode(SearchMode.SINGLE_TARGET));
                Assert.Equal(0u, device.GetRfMode(ref mode));
                Assert.Equal(0u, device.GetSession(ref session));
                Assert.Equal(0u, device.GetSearchMode(ref search));
                Assert.Equal(RfMode.RFMODE4, mode);
                Assert.Equal(SessionType.SESSION_S3, session);
                Assert.Equal(SearchMode.SINGLE_TARGET, search);
                // RFMODE1001 is refused here even though the demo's mode list offers it.
                Assert.Equal((uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT, device.SetRfMode(RfMode.RFMODE1001));
            }
        }

        [Fact]
        public void RetrievesAllKeysWithTheirBanksAndCustomRegion()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                ArrayList keys = new ArrayList();
                uint region = 0;
                Assert.Equal(0u, device.SetupCustomRegion(new uint[] { 2, 1, 4, 3 }));
                Assert.Equal(0u, device.GetValue((uint)KeyValueType.KEY_REGION_ID, ref region));
                Assert.Equal(0u, device.GetAllKeys(ref keys));
                Assert.Equal((uint)RegionType.REGION_CUSTOM, region);
                // SetupCustomRegion with four channels switches the region to REGION_CUSTOM and
                // sets the table size to 4. Table entry 2, the third element of { 2, 1, 4, 3 }, is
                // 4.
                Assert.Contains("E_IPJ_KEY_ANTENNA_SEQUENCE [Bank Index:0] [Value Index:15] [Value:0]", keys.Cast<string>());
                Assert.Contains("E_IPJ_KEY_REGION_CHANNEL_TABLE [Bank Index:0] [Value Index:2] [Value:4]", keys.Cast<string>());
                Assert.Contains("E_IPJ_KEY_REGION_CHANNEL_TABLE_SIZE [Bank Index:0] [Value Index:0] [Value:4]", keys.Cast<string>());
                Assert.DoesNotContain(keys.Cast<string>(), k => k.StartsWith("E_IPJ_KEY_RESET_WARM"));
                // The expected count starts from the 83 ipj_key members less four and adds further
                // lines for keys listed at several value indexes.
                Assert.Equal(83 - 4 + 15 + 15 + 49 + 31 + 15, keys.Count);
            }
        }

        [Fact]
        public void RawKeysAreSavedAndReplayedOnReconnect()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                uint value = 0, power = 0;
                SessionType session = 0;
                Assert.Equal(0u, device.SetValue((uint)KeyValueType.KEY_LBT_ENABLED, 1));
                Assert.Equal(0u, device.GetValue((uint)KeyValueType.KEY_LBT_ENABLED, ref value));
                Assert.Equal(1u, value);
                Assert.Equal(0u, device.SetTxPower(20));
                Assert.Equal(0u, device.SetSession(SessionType.SESSION_S2));
                Assert.Equal(0u, device.Disconnect());
                // After Disconnect, the settings file holds the raw key set through SetValue, next
                // to the values set through the typed setters.
                Assert.Contains("KEY_LBT_ENABLED", File.ReadAllText("ASP51NV2SettingInfo.xml"));

                device = Connect(reader);
                Assert.Equal(0u, device.GetTxPower(ref power));
                Assert.Equal(0u, device.GetSession(ref session));
                // All three values set before the disconnect are read back through the new
                // connection.
                Assert.Equal(0u, device.GetValue((uint)KeyValueType.KEY_LBT_ENABLED, ref value));
                Assert.Equal(20u, power);
                Assert.Equal(SessionType.SESSION_S2, session);
                Assert.Equal(1u, value);
            }
        }

        [Fact]
        public void InventoryReportsEachTagWithItsFields()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                List<VelviVel.InventoryResult> tags = Inventory(device, Epc1, Epc2);
                VelviVel.InventoryResult first = tags.First(t => t.tagdata.epc == Epc1);
                Assert.Equal("E2801160200074CF085D0001", first.tagdata.tid);
                Assert.Equal("3000", first.tagdata.pc);
                Assert.Equal("1", first.antenna);
                Assert.StartsWith("-5", first.rssi);
                // The inventory was already stopped inside Inventory, so a second stop is refused.
                Assert.Equal((uint)ipj_error.E_IPJ_ERROR_INVALID_INPUT, device.StopInventory());
            }
        }

        [Fact]
        public void SelectMaskLimitsTheInventory()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                Assert.Equal(0u, device.SetSelectMask(MemBankType.MEM_EPC, TargetType.SL_FLAG, ActionType.ACTION_ASLINVA_DSLINVB, 2, Bytes(Epc2)));
                // With the mask on Epc2, only Epc2 is reported. The next Inventory call reports
                // both tags again, so the mask is not applied to that later run.
                Inventory(device, Epc2);
                Inventory(device, Epc1, Epc2);
            }
        }

        [Fact]
        public void ReadsAndWritesTagMemory()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                // Reads 2 words from user word 1 of Epc2. Its user memory starts 1111 2222 3333,
                // so the data returned is "22223333", delivered through the tag callback.
                Assert.Equal(0u, device.ReadMemory(MemBankType.MEM_USER, 1, 2, 0, Bytes(Epc2)));
                Assert.Equal(new[] { "22223333" }, seen.Where(t => t.tagdata.epc == Epc2).Select(t => t.tagdata.data));

                // Writes a new EPC into Epc1's EPC bank from word 2, with access password 0. The
                // following inventory then reports the new EPC in place of Epc1.
                Assert.Equal(0u, device.WriteMemory(MemBankType.MEM_EPC, 2, 0, Bytes("300833B2DDD9014000000000"), Bytes(Epc1)));
                Inventory(device, "300833B2DDD9014000000000", Epc2);
                Assert.Empty(errors);
            }
        }

        [Fact]
        public void LockedBankNeedsTheAccessPassword()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                VelviVel.TagMask mask = new VelviVel.TagMask { userMemoryBit2 = true };
                VelviVel.TagAction action = new VelviVel.TagAction { userMemoryBit2 = true };
                // Locks user memory with the access password 12345678, which is the fourth column
                // of Epc2's line in SampleTags.
                Assert.Equal(0u, device.LockMemory(mask, action, 0x12345678, Bytes(Epc2)));
                Assert.Empty(errors);

                Assert.Equal(0u, device.WriteMemory(MemBankType.MEM_USER, 0, 0, Bytes("ABCD"), Bytes(Epc2)));
                // A write with password 0 to the locked bank still returns 0; the failure arrives
                // through the error callback as TAG_ACCESS_FAILED.
                Assert.Equal(new[] { (uint)ipj_error.E_IPJ_ERROR_TAG_ACCESS_FAILED }, errors);

                Assert.Equal(0u, device.WriteMemory(MemBankType.MEM_USER, 0, 0x12345678, Bytes("ABCD"), Bytes(Epc2)));
                Assert.Equal(0u, device.ReadMemory(MemBankType.MEM_USER, 0, 1, 0, Bytes(Epc2)));
                Assert.Equal("ABCD", seen.Last().tagdata.data);
                // With the right password, the write and the read-back succeed and no second error
                // is added.
                Assert.Single(errors);
            }
        }

        [Fact]
        public void KillNeedsTheKillPassword()
        {
            using (ReaderProcess reader = new ReaderProcess())
            {
                VelviVel device = Connect(reader);
                Assert.Equal(0u, device.Kill(0x11111111, Bytes(Epc2)));
                Assert.Equal(new[] { (uint)ipj_error.E_IPJ_ERROR_TAG_ACCESS_FAILED }, errors);
                // 87654321 is Epc2's kill password in the fifth column of SampleTags. After the
                // kill, only Epc1 is reported.
                Assert.Equal(0u, device.Kill(0x87654321, Bytes(Epc2)));
                Assert.Single(errors);
                Inventory(device, Epc1);
            }
        }
    }
}
