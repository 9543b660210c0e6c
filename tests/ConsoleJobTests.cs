// One test per job run from the command line (ControllerManager.Start with arguments) on the
// simulated chip, and console mode itself.
using System;
using System.IO;
using System.Text;
using Pridevex.ZWave.Programmer.Properties;
using Xunit;

namespace ZWaveProgrammer.Tests
{
    public class ConsoleJobTests
    {
        [Fact]
        public void DetectReportsTheChipFamily()
        {
            // Every test calls Sim.NewChip with a family before its first run, and then names that
            // same family on each later run in the test.
            Sim.NewChip("ZW020x");
            // Detect must print the detected-device message directly followed by the family name,
            // with nothing between them.
            Assert.Contains(Resources.MsgStatusDetectedDevice + "ZW020x", Sim.Ok("ZW020x", "-d"));
        }

        [Fact]
        public void FlashWriteThenCompareAndRead()
        {
            Sim.NewChip("ZW030x");
            byte[] data = Sim.Pattern(300, 1);
            string file = Sim.HexFile(data, 0x100);
            Sim.Ok("ZW030x", "-fw", file);
            Assert.Contains(Resources.MsgCompareFlashSuccesful, Sim.Ok("ZW030x", "-fc", file));
            string read = Sim.TempFile(null);
            Sim.Ok("ZW030x", "-fr", read);
            // The read file is turned back into a 32768-byte image, the size this test uses for
            // the ZW030x flash.
            byte[] flash = Sim.ReadHex(read, 32768);
            Assert.Equal(data, new ArraySegment<byte>(flash, 0x100, 300));
            Assert.Equal(Sim.Blank, flash[0]);
        }

        [Fact]
        public void FlashEraseBlanksTheFlash()
        {
            Sim.NewChip("ZW030x");
            string file = Sim.HexFile(Sim.Pattern(64, 2), 0);
            Sim.Ok("ZW030x", "-fw", file);
            Sim.Ok("ZW030x", "-fe");
            string read = Sim.TempFile(null);
            Sim.Ok("ZW030x", "-fr", read);
            Assert.All(Sim.ReadHex(read, 32768), b => Assert.Equal(Sim.Blank, b));
            // After the erase, comparing with the file written earlier must fail; Sim.Run is used
            // here instead of Sim.Ok so that exit code 1 can be checked.
            Assert.Equal(1, Sim.Run("-i", "SIM1", "-c", "ZW030x", "-fc", file).ExitCode);
        }

        [Fact]
        public void FlashProgramThroughUart()
        {
            Sim.NewChip("ZW050x");
            byte[] data = Sim.Pattern(100, 3);
            string file = Sim.HexFile(data, 0x2000);
            Sim.Ok("ZW050x", "-p", "1", "-fp", file);
            string read = Sim.TempFile(null);
            Sim.Ok("ZW050x", "-fr", read);
            // ZW050x reads use a 131072-byte image, and the 100 bytes must sit at 0x2000, where
            // the file put them.
            Assert.Equal(data, new ArraySegment<byte>(Sim.ReadHex(read, 131072), 0x2000, 100));
            // Compare checks the image as Program wrote it, CRC included.
            Sim.Ok("ZW050x", "-p", "1", "-fc", file);
            Sim.Ok("ZW050x", "-fc", file);
            // The data has the same address but a different pattern, so this compare must fail.
            RunResult other = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-p", "1", "-fc", Sim.HexFile(Sim.Pattern(100, 4), 0x2000));
            Assert.Equal(1, other.ExitCode);
            // On a mismatch the output names the sector, here 4, and on the next line lists the
            // flash content, starting with the 16-byte data record at 0x2000 (":10" is the byte
            // count, "2000" the address and "00" the record type).
            Assert.Contains("Sector (Flash content): 4" + Environment.NewLine + ":10200000", other.Out);
        }

        [Fact]
        public void EepromWriteThenRead()
        {
            Sim.NewChip("ZW020x");
            byte[] data = Sim.Pattern(200, 4);
            Sim.Ok("ZW020x", "-ew", Sim.HexFile(data, 0x40));
            string read = Sim.TempFile(null);
            Sim.Ok("ZW020x", "-er", read);
            Assert.Equal(data, new ArraySegment<byte>(Sim.ReadHex(read, 16384, 0), 0x40, 200));
        }

        [Fact]
        public void EepromEraseZeroesTheEeprom()
        {
            Sim.NewChip("ZW020x");
            Sim.Ok("ZW020x", "-ew", Sim.HexFile(Sim.Pattern(32, 5), 0));
            Sim.Ok("ZW020x", "-ee");
            string read = Sim.TempFile(null);
            Sim.Ok("ZW020x", "-er", read);
            Assert.Equal(new byte[16384], Sim.ReadHex(read, 16384, 0));
        }

        [Fact]
        public void SramWriteThenCompareAndRead()
        {
            Sim.NewChip("ZW050x");
            byte[] data = Sim.Pattern(500, 6);
            string file = Sim.HexFile(data, 0);
            Sim.Ok("ZW050x", "-sw", file);
            Assert.Contains(Resources.MsgCompareSRAMSuccesful, Sim.Ok("ZW050x", "-sc", file));
            string read = Sim.TempFile(null);
            Sim.Ok("ZW050x", "-sr", read);
            Assert.Equal(data, new ArraySegment<byte>(Sim.ReadHex(read, 16384, 0), 0, 500));
            RunResult other = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-sc", Sim.HexFile(Sim.Pattern(500, 7), 0));
            Assert.Equal(1, other.ExitCode);
            Assert.Contains(Resources.ErrorCompareSRAMFailed, other.Error);
        }

        [Fact]
        public void MtpProgramThenReadAndErase()
        {
            Sim.NewChip("ZW050x");
            byte[] data = Sim.Pattern(64, 8);
            Sim.Ok("ZW050x", "-mp", Sim.HexFile(data, 0));
            string read = Sim.TempFile(null);
            Sim.Ok("ZW050x", "-mr", read);
            // The MTP is read back as exactly 64 bytes, so the whole image must equal the
            // programmed data; after -me the same read must be all zeros.
            Assert.Equal(data, Sim.ReadHex(read, 64, 0));
            Sim.Ok("ZW050x", "-me");
            Sim.Ok("ZW050x", "-mr", read);
            Assert.Equal(new byte[64], Sim.ReadHex(read, 64, 0));
        }

        [Fact]
        public void LockBitsSetThenReadOnAnOldChip()
        {
            Sim.NewChip("ZW010x");
            // Older chips take and report their lock bits as a plain number.
            Sim.Ok("ZW010x", "-ls", "16");
            Assert.Contains("Lock bits: 16", Sim.Ok("ZW010x", "-lr"));
        }

        [Fact]
        public void LockBitsSetThenReadOnZW050x()
        {
            Sim.NewChip("ZW050x");
            // ZW050x lock bits are nine bytes, given and shown as 18 hex digits.
            Sim.Ok("ZW050x", "-ls", "F0FFFFFFFFFFFF7FFB");
            Assert.Contains("Lock bits: F0FFFFFFFFFFFF7FFB", Sim.Ok("ZW050x", "-lr"));
        }

        [Fact]
        public void FirmwareUpgradeChangesTheVersion()
        {
            Sim.NewChip("ZW050x");
            Assert.Contains(Resources.MsgFirmwareVersionLabel + "1.0", Sim.Ok("ZW050x", "-v"));
            byte[] image = Sim.Pattern(0x200, 9);
            byte[] marker = Encoding.ASCII.GetBytes("ZWAVE_PROGRAMMER_VERSION_VVI_4523@7740=");
            marker.CopyTo(image, 0x100);
            image[0x100 + marker.Length] = 3;
            image[0x101 + marker.Length] = 7;
            Sim.Ok("ZW050x", "-u", Sim.HexFile(image, 0));
            Assert.Contains(Resources.MsgFirmwareVersionLabel + "3.7", Sim.Ok("ZW050x", "-v"));
        }

        [Fact]
        public void ProgramCalibratesAnUncalibratedZW050xIntoTheNvr()
        {
            Sim.NewChip("ZW050x");
            Sim.Ok("ZW050x", "-fp", Sim.HexFile(Sim.Pattern(256, 10), 0));
            // The NVR is parsed as 256 bytes from the hex printed by -nr; the test checks fixed
            // bytes at offsets 16 and 49, and that offsets 126-127 are no longer FF FF after
            // programming.
            byte[] nvr = Sim.HexInOutput(Sim.Ok("ZW050x", "-nr"), 256);
            Assert.Equal(new byte[] { 0x01, 0x0B }, new ArraySegment<byte>(nvr, 16, 2));
            Assert.Equal(new byte[] { 0x25, 0x27 }, new ArraySegment<byte>(nvr, 49, 2));
            Assert.NotEqual(new byte[] { 0xFF, 0xFF }, new ArraySegment<byte>(nvr, 126, 2));
        }

        [Fact]
        public void CrcCheckPassesAfterProgramWithVerify()
        {
            Sim.NewChip("ZW050x");
            // A new chip fails the CRC check with exit code 1, and the same check passes once -fp
            // has written an image.
            Assert.Equal(1, Sim.Run("-i", "SIM1", "-c", "ZW050x", "-crc").ExitCode);
            Sim.Ok("ZW050x", "-fp", Sim.HexFile(Sim.Pattern(1000, 11), 0));
            Assert.Contains("CRC check passed", Sim.Ok("ZW050x", "-crc"));
        }

        [Fact]
        public void ResetRestartsTheChip()
        {
            Sim.NewChip("ZW050x");
            // Sixteen zero bytes at 0x0FF0 fill 0x0FF0-0x0FFF, so any nonzero bytes at
            // 0x0FFD-0x0FFF after the reset were written after this step and are not leftover
            // data.
            Sim.Ok("ZW050x", "-sw", Sim.HexFile(new byte[16], 0x0FF0));
            Sim.Ok("ZW050x", "-r");
            string read = Sim.TempFile(null);
            Sim.Ok("ZW050x", "-sr", read);
            // The restarted chip leaves its calibration results at the end of the first 4 KB.
            Assert.NotEqual(new byte[3], new ArraySegment<byte>(Sim.ReadHex(read, 16384, 0), 0x0FFD, 3));
        }

        [Fact]
        public void ConsoleModeWritesTheOutputFileAndExitCodes()
        {
            Sim.NewChip("ZW050x");
            string read = Sim.TempFile(null);
            RunResult ok = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-mr", read);
            Assert.Equal(0, ok.ExitCode);
            // The output file must exist and start with ":", the first character of every Intel
            // HEX record.
            Assert.StartsWith(":", File.ReadAllText(read));

            // A -fr with no file name is refused, and the error names the option.
            RunResult missing = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-fr");
            Assert.Equal(1, missing.ExitCode);
            Assert.Contains("-fr: " + Resources.MsgParameterNotSpecified, missing.Error);

            // An interface name that is not a known port is reported together with that name.
            RunResult noInterface = Sim.Run("-i", "NOPORT", "-c", "ZW050x", "-d");
            Assert.Equal(1, noInterface.ExitCode);
            Assert.Contains("NOPORT: " + Resources.MsgIncorrectSerialPort, noInterface.Error);

            // This run passes -p 7 with no -c, and it must exit 1.
            Assert.Equal(1, Sim.Run("-i", "SIM1", "-p", "7", "-d").ExitCode);
        }
    }
}
