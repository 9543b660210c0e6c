// The ZW010x chip window: flash, EEPROM, Home ID, RF options and lock bits of a ZW010x chip.
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Pridevex.Framework;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Programmer.Forms;
using Pridevex.ZWave.Programmer.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Window of the ZW010x chip family.
    /// </summary>
    public partial class ZW010xForm : DockContent, IView, ICompareEeproms
    {
        public ZW010xForm()
        {
            InitializeComponent();

            // The key of each item is the boot sector size code, which is also the item index.
            for (int i = 0; i < 8; i++)
            {
                LockBitsBootSectorSizeComboBox.Items.Add(new KeyValuePair<int, string>(i, i.ToString(CultureInfo.InvariantCulture)));
            }
            LockBitsBootSectorSizeComboBox.DisplayMember = "Value";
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
        /// Shows the RF options read from the chip: frequency 0x01 is US, 0x00 is EU, the rest as hex.
        /// </summary>
        public void BindFlashSettingsForOptionsWindow(IFlashSettings flashSettings)
        {
            if (flashSettings.Frequency == 0x01)
                UsRadioButton.Checked = true;
            else if (flashSettings.Frequency == 0x00)
                EuRadioButton.Checked = true;
            else
                DefaultRadioButton.Checked = true;
            NormalTxPowerTextBox.Text = flashSettings.NormalPower.ToString("X2");
            LowTxPowerTextBox.Text = flashSettings.LowPower.ToString("X2");
            RxMatchTextBox.Text = flashSettings.RxMatch.ToString("X2");
            TxMatchTextBox.Text = flashSettings.TxMatch.ToString("X2");
        }
    }
}
