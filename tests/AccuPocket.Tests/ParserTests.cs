/*
 * Checks the parsing helpers of AccuPocketCom: HexFileReader turning Intel HEX text into a
 * fixed-size memory image, hexConvert reading byte lists from text, and the ErrorDb, DeviceTypeDb
 * and AccuVersionInfo text lookups. Read joins its lines with "\n" into an ASCII stream and asks
 * for a 0x20000-byte image.
 */
using System;
using System.IO;
using System.Linq;
using AccuPocketCom;
using Xunit;

namespace AccuPocket.Tests
{
    /// <summary>
    /// Intel HEX images, hex strings and the lookup tables.
    /// </summary>
    public class ParserTests
    {
        static byte[] Read(params string[] lines)
        {
            return HexFileReader.ReadHexStream(new StreamReader(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(string.Join("\n", lines)))), 0x20000);
        }

        [Fact]
        public void HexRecordsLandAtTheirAddresses()
        {
            // The first record puts four bytes at 0x0010; its checksum 0xE2 is the two's
            // complement of 04+00+10+00+01+02+03+04 = 0x1E. The type 04 record sets the upper
            // address to 0x0001, so the next data record, written for 0x0200, lands at 0x10200.
            // ":00000001FF" ends the file.
            byte[] image = Read(":0400100001020304E2", ":020000040001F9", ":020200000A0BE7", ":00000001FF");
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, image.Skip(0x10).Take(4));
            Assert.Equal(new byte[] { 0x0A, 0x0B }, image.Skip(0x10200).Take(2));
            // Nothing is written at plain 0x0200 because the extended address applies; untouched
            // bytes read as zero.
            Assert.Equal(0, image[0x200]);
            Assert.Equal(0x20000, image.Length);
        }

        [Fact]
        public void BadHexLinesAreRefused()
        {
            // E3 is one above the correct checksum E2.
            Assert.Contains("Checksum Error at Line 1", Assert.ThrowsAny<Exception>(() => Read(":0400100001020304E3")).Message);
            Assert.Contains("Bytecount Error at Line 2", Assert.ThrowsAny<Exception>(() => Read(":00000001FF", ":0500100001020304E2")).Message);
            Assert.Contains("missing ':' at Line 1", Assert.ThrowsAny<Exception>(() => Read("0400100001020304E2")).Message);
            // A file with only the end record gives null, not an empty image.
            Assert.Null(Read(":00000001FF"));
        }

        [Fact]
        public void HexStringsAcceptPrefixesAndSeparators()
        {
            // Separators, "0x" prefixes and lowercase digits are all accepted.
            Assert.Equal(new byte[] { 0x01, 0x2A, 0xFF }, hexConvert.FromHexString("0x01, 0x2A;ff"));
            Assert.Contains("\"G1\" is no hex-number", Assert.ThrowsAny<Exception>(() => hexConvert.FromHexString("G1")).Message);
            // An odd number of hex digits is refused.
            Assert.ThrowsAny<Exception>(() => hexConvert.FromHexString("123"));
        }

        [Fact]
        public void LookupsGiveTextsAndFallbacks()
        {
            // Unknown numbers fall back to "unknown" for errors and to a text holding the number
            // for device types.
            Assert.Equal("battery is empty", ErrorDb.GetErrorText(17));
            Assert.Equal("unknown", ErrorDb.GetErrorText(99));
            Assert.Equal("ASG 150", DeviceTypeDb.GetDeviceTypeName(2));
            Assert.Equal("unknown device nb 7", DeviceTypeDb.GetDeviceTypeName(7));
            // Going by ToString, the arguments are firmware major and minor, then hardware major
            // and minor.
            var info = new AccuVersionInfo(2, 5, 1, 3);
            Assert.Equal("FW:v2.5 HW:v1.3", info.ToString());
            Assert.Equal("v1.3", info.ToStringHardware());
        }
    }
}
