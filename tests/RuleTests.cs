// The rules the jobs rest on: lock-bit packing, the ZW050x image CRC, auto-increment of the Home
// ID, the protected-sector text, the programming state text, and the errors a user meets.
using System.Collections.Generic;
using System.IO;
using Pridevex.ZWave.Programmer.Actions;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.UI;
using Xunit;

namespace ZWaveProgrammer.Tests
{
    public class RuleTests
    {
        [Fact]
        public void LockBitBytePacking()
        {
            ProgrammerActions actions = new ControllerManager().Actions.ProgrammerActions;
            // These pin the packing: (true, false, 3) gives 0x16, (false, true, 7) gives 0x0F, and
            // -1 with both flags false gives 0x1F, all five low bits set.
            Assert.Equal(0x16, actions.MakeLockBitsByte(true, false, 3));
            Assert.Equal(0x0F, actions.MakeLockBitsByte(false, true, 7));
            Assert.Equal(0x1F, actions.MakeLockBitsByte(false, false, -1));
            // For ZW040x the first flag is bit 0 and the second is bit 1: (true, true) gives 0x03
            // and (false, true) gives 0x02, and parsing 0x01 or 0x02 sets that one flag alone,
            // with modem false.
            Assert.Equal(0x03, actions.MakeLockBitsByteZW040x(true, true));
            Assert.Equal(0x02, actions.MakeLockBitsByteZW040x(false, true));
            bool readBack, devMode, modem;
            actions.ParseLockBitsByteZW040x(0x01, out readBack, out devMode, out modem);
            Assert.Equal(new[] { true, false, false }, new[] { readBack, devMode, modem });
            actions.ParseLockBitsByteZW040x(0x02, out readBack, out devMode, out modem);
            Assert.Equal(new[] { false, true, false }, new[] { readBack, devMode, modem });
        }

        [Fact]
        public void ProgramWithVerifyStoresTheImageCrcAndRefusesAWrongOne()
        {
            Sim.NewChip("ZW050x");
            Sim.Ok("ZW050x", "-fp", Sim.HexFile(Sim.Pattern(2000, 20), 0));
            string read = Sim.TempFile(null);
            Sim.Ok("ZW050x", "-fr", read);
            byte[] flash = Sim.ReadHex(read, 131072);
            // -fp stores the CRC in the last 4 bytes of the 131072-byte flash, offsets
            // 131068-131071, which must no longer be blank.
            Assert.NotEqual(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, new System.ArraySegment<byte>(flash, 131068, 4));
            // The image read back, CRC included, can be programmed again without an error.
            Sim.Ok("ZW050x", "-fp", read);

            flash[131068] ^= 0x01;
            flash[5] = 0x55;
            RunResult wrong = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-fp", Sim.HexFile(flash, 0));
            Assert.Equal(1, wrong.ExitCode);
            Assert.Contains("CRC value in hex file is not valid.", wrong.Error);
            Sim.Ok("ZW050x", "-fr", read);
            Assert.NotEqual(0x55, Sim.ReadHex(read, 131072)[5]);
        }

        [Fact]
        public void AutoIncrementHomeIdStartsNextWrapsAndRefusesBadRanges()
        {
            Sim.NewChip("ZW050x");
            List<string> written = new List<string>();
            WindowSession session = WindowSession.Run(w =>
            {
                ZW050xForm form = w.OpenZW050x();
                form.AutoIncrementHomeIdCheckBox.Checked = true;
                // There are six tries: three of 100-102, a fourth that must wrap, an empty range,
                // and a range whose end is below its start.
                foreach (string[] range in new[] { new[] { "100", "102" }, new[] { "100", "102" }, new[] { "100", "102" }, new[] { "100", "102" }, new[] { "", "" }, new[] { "200", "100" } })
                {
                    form.StartHomeIdTextBox.Text = range[0];
                    form.EndHomeIdTextBox.Text = range[1];
                    w.Click(form.ChangeHomeIdButton);
                    w.Click(form.ReadHomeIdButton);
                    written.Add(form.ReadHomeIdTextBox.Text);
                }
            });
            // The Home ID is read back as eight digits: 100, 101 and 102, then back to 100, and
            // the two bad ranges leave it at 100.
            Assert.Equal(new[] { "00000100", "00000101", "00000102", "00000100", "00000100", "00000100" }, written);
            // There are exactly three messages: the notice of starting again from the start value,
            // then one error for each bad range.
            Assert.Equal(new[] { Resources.MsgAutoIncrementHomeIdFromStart, Resources.ErrorStartEndHomeIdEmpty, Resources.ErrorInvalidEndHomeId }, session.Messages);
        }

        [Fact]
        public void ProtectedSectorTextBothWays()
        {
            Sim.NewChip("ZW050x");
            string sectors = null, placeholder = null;
            WindowSession.Run(w =>
            {
                ZW050xForm form = w.OpenZW050x();
                w.Click(form.LockBitsReadButton);
                placeholder = form.ProtectSectorTextBox.Text;
                // Setting only Autoprog1 makes the last lock byte FB, with every sector byte left
                // at FF.
                form.Autoprog1CheckBox.Checked = true;
                w.Click(form.LockBitsSetButton);
            });
            Assert.Equal("<no sectors protected>", placeholder);
            Assert.Contains("Lock bits: FFFFFFFFFFFFFFFFFB", Sim.Ok("ZW050x", "-lr"));

            WindowSession session = WindowSession.Run(w =>
            {
                ZW050xForm form = w.OpenZW050x();
                // Each sector is one bit, cleared when protected: sectors 1-3 clear bits 1-3 of
                // the first byte (F1), and sector 8 clears bit 0 of the second byte (FE); the last
                // byte is FF because Autoprog1 is not checked in this session.
                form.ProtectSectorTextBox.Text = "1-3, 8";
                w.Click(form.LockBitsSetButton);
                // The box is emptied first, so the text seen after the read can only come from the
                // chip.
                form.ProtectSectorTextBox.Text = "";
                w.Click(form.LockBitsReadButton);
                sectors = form.ProtectSectorTextBox.Text;
                form.ProtectSectorTextBox.Text = "1-x";
                w.Click(form.LockBitsSetButton);
            });
            Assert.Equal("1-3, 8", sectors);
            // A range end that is not a number is reported, and the lock bits stay as they are.
            Assert.Single(session.Messages);
            Assert.Contains("Lock bits: F1FEFFFFFFFFFFFFFF", Sim.Ok("ZW050x", "-lr"));
        }

        [Fact]
        public void FlashReadShowsTheProgrammingStateOfAZW040x()
        {
            Sim.NewChip("ZW040x");
            string read = Sim.TempFile(null);
            string clean = Sim.Ok("ZW040x", "-fr", read);
            // Appending a newline lets the match work even when the state line ends the output,
            // and the space after 0x00 shows that no state text follows it.
            Assert.Contains("State = 0x00 " + System.Environment.NewLine, clean + System.Environment.NewLine);
            // A failed CRC check leaves state 0x04, which the next read shows together with its
            // text.
            Sim.Run("-i", "SIM1", "-c", "ZW040x", "-crc");
            Assert.Contains("State = 0x04 (CRC failed)", Sim.Ok("ZW040x", "-fr", read));
            // A new ZW040x is not locked, so it reads as empty and can be programmed.
            Assert.Contains("Lock bits: 00", Sim.Ok("ZW040x", "-lr"));
            string file = Sim.HexFile(Sim.Pattern(64, 21), 0x100);
            Sim.Ok("ZW040x", "-fp", file);
            Sim.Ok("ZW040x", "-fc", file);
        }

        [Fact]
        public void ErrorsAUserMeets()
        {
            Sim.NewChip("ZW050x");
            // The chip is a ZW050x, so naming ZW040x must fail with the chip-type error.
            RunResult otherFamily = Sim.Run("-i", "SIM1", "-c", "ZW040x", "-fo");
            Assert.Equal(1, otherFamily.ExitCode);
            Assert.Contains(Resources.MsgIncorrectChipType, otherFamily.Error);

            RunResult missingFile = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-fc", Path.Combine(Path.GetTempPath(), "missing-file.hex"));
            Assert.Equal(1, missingFile.ExitCode);
            Assert.Contains("missing-file.hex does not exists.", missingFile.Error);

            // With no stored hex file name, compare reports the missing file and then the compare
            // failure, in that order.
            Settings.Default.ZW050xFlashHexFileName = "";
            WindowSession noFile = WindowSession.Run(w => w.Click(w.OpenZW050x().FlashCompareButton));
            Assert.Equal(new[] { "Hex file is not selected.", Resources.MsgCompareFlashFailed }, noFile.Messages);

            // With no stored device, the read stops with the interface message as its only
            // message.
            Settings.Default.LastUsedDevice = "";
            WindowSession noInterface = WindowSession.Run(w => w.Click(w.OpenZW050x().FlashReadButton));
            Assert.Equal(new[] { Resources.MsgInterfaceNotSelected }, noInterface.Messages);
        }
    }
}
