using System;
using System.Windows.Forms;
using Xunit;
namespace ZWaveProgrammer.Tests
{
    public class ProtoTests
    {
        [Fact]
        public void Console_d()
        {
            Sim.NewChip("ZW050x");
            RunResult r = Sim.Run("-i", "SIM1", "-c", "ZW050x", "-d");
            Console.WriteLine("OUT:" + r.Out + "\nERR:" + r.Error + "\nEXIT:" + r.ExitCode);
        }

        [Fact]
        public void Window_open()
        {
            Sim.NewChip("ZW050x");
            string info = "";
            WindowSession s = WindowSession.Run(w =>
            {
                var f = w.OpenZW050x();
                info = "iface=" + f.SelectedProgInterface + " visible=" + f.Visible + " forms=" + Application.OpenForms.Count;
                f.SpiRadioButton.Checked = true;
                f.LockBitsReadButton.PerformClick();
                w.Pump();
                info += " text=" + f.ProtectSectorTextBox.Text;
                f.AutoIncrementHomeIdCheckBox.Checked = true;
                f.StartHomeIdTextBox.Text = ""; f.EndHomeIdTextBox.Text = "";
                f.ChangeHomeIdButton.PerformClick();
                w.Pump();
            });
            Console.WriteLine(info + " boxes=" + s.MessageBoxes);
        }
    }
}
