// The ZW030x chip window: flash, EEPROM, Home ID, RF options and lock bits of a ZW030x chip.
using System.Windows.Forms;
using Pridevex.Framework;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Programmer.Forms;
using Pridevex.ZWave.Programmer.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Window of the ZW030x chip family.
    /// </summary>
    public partial class ZW030xForm : DockContent, IView, ICompareEeproms
    {
        public ZW030xForm()
        {
            InitializeComponent();
            FrequencyComboBox.SelectedIndex = 0;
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
        /// Shows the RF options read from the chip: frequency 0x00 is EU (item 1), 0x01 is US
        /// (item 2), anything else Default (item 0); the TX powers as hex.
        /// </summary>
        public void BindFlashSettingsForOptionsWindow(IFlashSettings flashSettings)
        {
            if (flashSettings.Frequency == 0x00)
                FrequencyComboBox.SelectedIndex = 1;
            else if (flashSettings.Frequency == 0x01)
                FrequencyComboBox.SelectedIndex = 2;
            else
                FrequencyComboBox.SelectedIndex = 0;
            NormalTxPowerTextBox.Text = flashSettings.NormalPower.ToString("X2");
            LowTxPowerTextBox.Text = flashSettings.LowPower.ToString("X2");
        }
    }
}
