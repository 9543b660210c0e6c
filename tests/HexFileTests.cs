// The Intel HEX rules of HexFileHelper: extended address records, writing and reading back, bad input.
using System.Collections.Generic;
using Pridevex.ZWave.Programmer.Classes;
using Xunit;

namespace ZWaveProgrammer.Tests
{
    public class HexFileTests
    {
        [Fact]
        public void ExtendedSegmentAndLinearAddressRecordsPlaceTheData()
        {
            // Each record ends with the two's complement of its byte sum; for the segment record
            // 02+00+00+02+10+00 = 0x14, so the checksum is 0xEC.
            string hex =
                ":020000021000EC\n" +      // segment 0x1000 -> base 0x10000
                ":020010001122BB\n" +      // 0x10010: 11 22
                ":020000040002F8\n" +      // linear 0x0002 -> base 0x20000
                ":01000500AA50\n" +        // 0x20005: AA
                ":00000001FF\n";
            // The image is 0x30000 bytes filled with 0xFF, which is large enough to hold the byte
            // at 0x20005.
            byte[] image = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexData(hex, 0xFF), 0x30000, 0xFF);
            Assert.Equal(new byte[] { 0x11, 0x22 }, new[] { image[0x10010], image[0x10011] });
            Assert.Equal(0xAA, image[0x20005]);
            // The byte after the two data bytes keeps the fill value.
            Assert.Equal(0xFF, image[0x10012]);
        }

        [Fact]
        public void WrittenFileReadsBackAcrossA64KBoundary()
        {
            byte[] data = Sim.Pattern(0x40, 1);
            // 0x40 bytes from 0xFFE0 run to 0x1001F, so the writer must emit a linear address
            // record for 0x0001 (02+04+01 = 7, checksum F9) before the bytes past 0x10000.
            string hex = HexFileHelper.WriteIntelHexFile(data, 0xFFE0, 0xFFE0 + data.Length, 16, 0xFF, false);
            Assert.Contains(":020000040001F9", hex);
            Assert.EndsWith(":00000001FF\r\n".Replace("\r\n", System.Environment.NewLine), hex);
            byte[] back = HexFileHelper.FromIntelHexData(hex, 0xFF, 0xFFE0, (uint)data.Length);
            Assert.Equal(data, back);
            // Thirty-two bytes equal to the blank value 0 must produce no 16-byte data record.
            Assert.DoesNotContain(":10", HexFileHelper.WriteIntelHexFile(new byte[32], 0, 32, 16, 0, false));
        }

        [Fact]
        public void BadChecksumOrBadRecordIsRefused()
        {
            // Each of these is refused with null: a wrong checksum (BC where BB is right), a
            // missing leading colon, a byte count of 3 with only two data bytes, and a record of
            // unknown type 7 whose checksum is correct.
            Assert.Null(HexFileHelper.ReadIntelHexData(":020010001122BC\n:00000001FF\n", 0xFF));
            Assert.Null(HexFileHelper.ReadIntelHexData("0200100011229B\n", 0xFF));
            Assert.Null(HexFileHelper.ReadIntelHexData(":030010001122BB\n", 0xFF));
            Assert.Null(HexFileHelper.ReadIntelHexData(":00000007F9\n", 0xFF));
            // Data at 0x10 lies just past the end of a 0x10-byte buffer and yields 2, while a bad
            // checksum yields 1.
            Assert.Equal(2, HexFileHelper.ReadIntelHexFile(Sim.TempFile(":020010001122BB\n:00000001FF\n"), new byte[0x10], 0x10));
            Assert.Equal(1, HexFileHelper.ReadIntelHexFile(Sim.TempFile(":020010001122BC\n"), new byte[0x20], 0x20));
        }
    }
}
