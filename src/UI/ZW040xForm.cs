// The ZW040x chip window: flash, EEPROM, Home ID, RF options and lock bits of a ZW040x chip.
using System.Windows.Forms;
using Pridevex.Framework;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Programmer.Forms;
using Pridevex.ZWave.Programmer.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Window of the ZW040x chip family.
    /// </summary>
    public partial class ZW040xForm : DockContent, IView, ICompareEeproms
    {
        public ZW040xForm()
        {
            InitializeComponent();
        }

        public Form ViewContainer
        {
            get { return this; }
        }

        public DockStyle DockStyle
        {
            get { return Dock; }
            set { Dock = value; }
        }

        /// <summary>
        /// Shows a Home ID as eight hex digits in both Home ID boxes.
        /// </summary>
        public byte[] HomeId
        {
            set
            {
                CurrentHomeIdTextBox.Text = Tools.ToHexString(value).PadLeft(8, '0');
                ReadHomeIdTextBox.Text = Tools.ToHexString(value).PadLeft(8, '0');
            }
        }

        /// <summary>
        /// Shows the RF options read from the chip (TX power per channel, calibration value) as hex.
        /// </summary>
        public void BindFlashSettingsForOptionsWindow(IFlashSettings flashSettings)
        {
            NormalTxPowerCh0TextBox.Text = flashSettings.NormalPowerCh0.ToString("X2");
            NormalTxPowerCh1TextBox.Text = flashSettings.NormalPowerCh1.ToString("X2");
            NormalTxPowerCh2TextBox.Text = flashSettings.NormalPowerCh2.ToString("X2");
            LowTxPowerCh0TextBox.Text = flashSettings.LowPowerCh0.ToString("X2");
            LowTxPowerCh1TextBox.Text = flashSettings.LowPowerCh1.ToString("X2");
            LowTxPowerCh2TextBox.Text = flashSettings.LowPowerCh2.ToString("X2");
            CalibrationValueTextBox.Text = flashSettings.CalibrationValue.ToString("X2");
        }
    }
}
