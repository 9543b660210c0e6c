// Jobs with no console command, run through the window (ControllerManager.Start without arguments):
// the controls are filled and the buttons clicked as a user does.
using System;
using System.Linq;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.UI;
using Xunit;

namespace ZWaveProgrammer.Tests
{
    /// <summary>
    /// Drives ZW050x and ZW040x jobs that exist only in the window. Each test starts a fresh
    /// simulated chip, then fills form controls and clicks buttons inside WindowSession.Run,
    /// copying what it reads into captured locals. Once Run has closed the window and returned, the
    /// test checks the chip through console commands run with Sim.Ok and checks the collected
    /// message box texts by their order.
    /// </summary>
    public class WindowJobTests
    {
        [Fact]
        public void NvrWriteThenRead()
        {
            Sim.NewChip("ZW050x");
            string txcal1 = null, txcal2 = null;
            WindowSession.Run(w =>
            {
                ZW050xForm form = w.OpenZW050x();
                form.Txcal1TextBox.Text = "21";
                form.Txcal2TextBox.Text = "22";
                w.Click(form.NvrWriteButton);
                // Both boxes are emptied so that the read must fill them again; otherwise the
                // values typed before the write would pass the asserts unchanged.
                form.Txcal1TextBox.Text = form.Txcal2TextBox.Text = "";
                w.Click(form.NvrReadButton);
                txcal1 = form.Txcal1TextBox.Text;
                txcal2 = form.Txcal2TextBox.Text;
                // The NVR is no longer empty: the user confirms, and the flash is erased first.
                form.Txcal2TextBox.Text = "23";
                w.Click(form.NvrWriteButton);
            });
            Assert.Equal("21", txcal1);
            Assert.Equal("22", txcal2);
            // Reads the NVR through the console, which prints it as Intel HEX records; the records
            // are turned into a 256-byte image.
            byte[] nvr = Sim.HexInOutput(Sim.Ok("ZW050x", "-nr"), 256);
            // Offset 49 keeps 0x21 from the first write, and offset 50 shows 0x23, so the second
            // write replaced 0x22.
            Assert.Equal(new byte[] { 0x21, 0x23 }, new ArraySegment<byte>(nvr, 49, 2));
        }

        [Fact]
        public void RfOptionsWriteThenRead()
        {
            Sim.NewChip("ZW050x");
            // Program and Compare below work on this 300-byte pattern image, named in the settings
            // before the window starts.
            Settings.Default.ZW050xFlashHexFileName = Sim.HexFile(Sim.Pattern(300, 12), 0);
            WindowSession session = WindowSession.Run(w =>
            {
                ZW050xForm form = w.OpenZW050x();
                form.NormalTxPowerCh0TextBox.Text = "2A";
                form.LowTxPowerCh0TextBox.Text = "0B";
                w.Click(form.FlashWriteOptionsButton);
                w.Click(form.SramWriteOptionsButton);
                // Program puts the RF options into the image before its CRC, and Compare does the same.
                w.Click(form.FlashProgramButton);
                w.Click(form.FlashCompareButton);
            });
            // The RF options write gives the first message and the compare gives the last; any
            // messages in between are not checked.
            Assert.Equal(Resources.MsgWriteRfSettingsNoErrors, session.Messages.First());
            Assert.Equal(Resources.MsgCompareFlashSuccesful, session.Messages.Last());
            Assert.Contains("Channel 0:     0x2A          0x0B", Sim.Ok("ZW050x", "-fo"));
            string sram = Sim.TempFile(null);
            Sim.Ok("ZW050x", "-sr", sram);
            // The SRAM file is read with 0 as the blank value rather than 0xFF.
            byte[] options = Sim.ReadHex(sram, 16384, 0);
            Assert.Equal(new byte[] { 0x2A, 0x0B }, new[] { options[0x0F05], options[0x0F08] });
        }

        [Fact]
        public void HomeIdWriteThenRead()
        {
            Sim.NewChip("ZW050x");
            Sim.Ok("ZW050x", "-hw", "ABCDEF");
            // The malformed value XYZ must fail with exit code 1; the later read of 00ABCDEF shows
            // the earlier write was kept.
            Assert.Equal(1, Sim.Run("-i", "SIM1", "-c", "ZW050x", "-hw", "XYZ").ExitCode);
            string readFromConsoleWrite = null, readFromWindowWrite = null;
            WindowSession.Run(w =>
            {
                ZW050xForm form = w.OpenZW050x();
                // Settings, OK: the board answers its firmware version, so the window picks SPI.
                w.Main.SettingsToolStripMenuItem.PerformClick();
                w.Pump();
                w.Click(form.ReadHomeIdButton);
                readFromConsoleWrite = form.ReadHomeIdTextBox.Text;
                form.CurrentHomeIdTextBox.Text = "FFEE01";
                w.Click(form.ChangeHomeIdButton);
                form.CurrentHomeIdTextBox.Text = "";
                w.Click(form.ReadHomeIdButton);
                readFromWindowWrite = form.ReadHomeIdTextBox.Text;
            });
            // Six hex digits were written and come back padded with 00 to eight.
            Assert.Equal("00ABCDEF", readFromConsoleWrite);
            Assert.Equal("00FFEE01", readFromWindowWrite);
        }

        [Fact]
        public void CalibrateZW040xStoresTheValueInFlashPage0Byte6()
        {
            Sim.NewChip("ZW040x");
            byte[] image = Sim.Pattern(64, 2);
            // Byte 6 is cleared so that the calibration value is visible. Byte 7 keeps the pattern
            // value 7*7+2 = 51.
            image[6] = 0;
            Sim.Ok("ZW040x", "-fw", Sim.HexFile(image, 0));
            WindowSession session = WindowSession.Run(w =>
            {
                w.Main.ZW040xToolStripMenuItem.PerformClick();
                w.Pump();
                w.Main.CalibrateToolStripMenuItem.PerformClick();
            });
            // No message box appeared while calibrating.
            Assert.Empty(session.Messages);
            string read = Sim.TempFile(null);
            Sim.Ok("ZW040x", "-fr", read);
            byte[] flash = Sim.ReadHex(read, 32768);
            // Only byte 6 changes to 0x0B, and byte 7 still holds 51, so the calibration leaves
            // its neighbours alone.
            Assert.Equal(0x0B, flash[6]);
            Assert.Equal(image[7], flash[7]);
        }

        [Fact]
        public void CalibrateAndProgramZW040xWritesTheImageWithTheCalibrationValue()
        {
            Sim.NewChip("ZW040x");
            byte[] image = Sim.Pattern(64, 1);
            image[6] = 0;
            Settings.Default.ZW040xFlashHexFileName = Sim.HexFile(image, 0);
            WindowSession.Run(w =>
            {
                w.Main.ZW040xToolStripMenuItem.PerformClick();
                w.Pump();
                // The open forms are copied into a list first, so the loop does not walk the live
                // collection while the click runs.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast().ToList())
                    if (form is ZW040xForm)
                        w.Click(((ZW040xForm)form).CalibrateAndProgramButton);
            });
            string read = Sim.TempFile(null);
            Sim.Ok("ZW040x", "-fr", read);
            // Byte 7 of this seed-1 image is 50, and it must survive the calibrate-and-program job
            // next to the new byte 6.
            byte[] flash = Sim.ReadHex(read, 64);
            Assert.Equal(0x0B, flash[6]);
            Assert.Equal(image[7], flash[7]);
        }
    }
}
