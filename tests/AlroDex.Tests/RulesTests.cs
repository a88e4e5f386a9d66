/*
 * Checks two things with xUnit: that each KeyValueType value names the same-numbered ipj_key with
 * an "E_IPJ_" prefix, and that Tools turns bytes into hex text and back.
 */
using System;
using System.Linq;
using AlroDex;
using Xunit;
using static AlroDex.Types;

namespace AlroDex.Tests
{
    /// <summary>
    /// Rules the library rests on: the key numbering SetValue relies on, the hex conversions
    /// that PortUDP matches MAC addresses with, and the big-endian PC/EPC words.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void IpjKeyNumbersEveryKeyValueTypeAlike()
        {
            foreach (KeyValueType key in Enum.GetValues(typeof(KeyValueType)))
            {
                Assert.Equal("E_IPJ_" + key, ((ipj_key)(uint)key).ToString());
            }
            // ipj_key must have exactly four members beyond those matching KeyValueType, so adding
            // a key to only one enum fails here.
            Assert.Equal(Enum.GetValues(typeof(KeyValueType)).Length + 4, Enum.GetValues(typeof(ipj_key)).Length);
        }

        [Fact]
        public void ToolsHexConversionsAreInverse()
        {
            byte[] mac = { 0x02, 0xA1, 0xB2, 0xC3, 0xD4, 0xE5 };
            Tools tools = new Tools();
            tools.Append(mac);
            Assert.Equal("02A1B2C3D4E5", tools.ToString());
            Assert.Equal(mac, Tools.ArgStringHexToByte(tools.ToString()));
            Assert.Equal("02 A1 B2", tools.ByteArrayToHexString(mac, 3, true));
            tools.Clear();
            // After Clear, "MA" is appended as its ASCII bytes 0x4D and 0x41, followed by the raw
            // byte 0xff.
            tools.Append("MA");
            tools.Append((byte)0xff);
            Assert.Equal(new byte[] { 0x4D, 0x41, 0xff }, tools.GetByteArray());
            // Bytes pair big-endian into words, and the odd trailing 0x12 is dropped, so five
            // bytes yield two words.
            Assert.Equal(new ushort[] { 0xABCD, 0x3000 }, tools.PC_EPCToUInt16Array(new byte[] { 0xAB, 0xCD, 0x30, 0x00, 0x12 }));
        }
    }
}
