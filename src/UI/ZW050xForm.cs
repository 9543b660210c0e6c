// The ZW050x chip window: every job of a ZW050x chip (flash, EEPROM, SRAM, MTP, NVR, lock bits,
// Home ID, RF options, programming interface) on the first tab page.
using System.Collections.Generic;
using System.Windows.Forms;
using Pridevex.Framework;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Enums;
using Pridevex.ZWave.Programmer.Forms;
using Pridevex.ZWave.Programmer.Interfaces;
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Window of the ZW050x chip family.
    /// </summary>
    public partial class ZW050xForm : DockContent, IView, ICompareEeproms
    {
        public ZW050xForm()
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
        /// Programming interface chosen in the window: 0 SPI, 1 UART, 2 I2C.
        /// </summary>
        public int SelectedProgInterface
        {
            get
            {
                if (UartRadioButton.Checked)
                    return (int)ProgInterface.SerialApiProgrammingInterface;
                if (I2cRadioButton.Checked)
                    return (int)ProgInterface.I2cApplicationProgrammingInterface;
                return (int)ProgInterface.SerialPortApplicationProgrammingInterface;
            }
        }

        /// <summary>
        /// Selects the programming interface: 0 SPI, 1 UART, 2 I2C.
        /// </summary>
        public void SetProgrammingInterface(int progInterface)
        {
            switch (progInterface)
            {
                case (int)ProgInterface.SerialPortApplicationProgrammingInterface: SpiRadioButton.Checked = true; break;
                case (int)ProgInterface.SerialApiProgrammingInterface: UartRadioButton.Checked = true; break;
                case (int)ProgInterface.I2cApplicationProgrammingInterface: I2cRadioButton.Checked = true; break;
            }
        }

        /// <summary>
        /// The eight NVM sector lock bytes, all 0xFF (no sector protected); the Set button of the
        /// window parses the protected sectors text itself (ZW050xFormActions.OnLockBitsSetClick).
        /// </summary>
        public byte[] NvmSectorLockSettings
        {
            get { return new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }; }
        }

        /// <summary>
        /// The chip lock byte (the ninth lock byte): a checked box clears its bit, bit 0 read back
        /// protection, bit 1 Autoprog0, bit 2 Autoprog1.
        /// </summary>
        public IEnumerable<byte> ChipLockSettings
        {
            get
            {
                byte lockByte = 0xFF;
                if (ReadBackProtectionCheckBox.Checked)
                    lockByte &= 0xFE;
                if (Autoprog0CheckBox.Checked)
                    lockByte &= 0xFD;
                if (Autoprog1CheckBox.Checked)
                    lockByte &= 0xFB;
                return new byte[] { lockByte };
            }
        }

        /// <summary>
        /// Shows the RF options read from the chip (TX power per channel) as hex.
        /// </summary>
        public void BindFlashSettingsForOptionsWindow(IFlashSettings flashSettings)
        {
            NormalTxPowerCh0TextBox.Text = flashSettings.NormalPowerCh0.ToString("X2");
            NormalTxPowerCh1TextBox.Text = flashSettings.NormalPowerCh1.ToString("X2");
            NormalTxPowerCh2TextBox.Text = flashSettings.NormalPowerCh2.ToString("X2");
            LowTxPowerCh0TextBox.Text = flashSettings.LowPowerCh0.ToString("X2");
            LowTxPowerCh1TextBox.Text = flashSettings.LowPowerCh1.ToString("X2");
            LowTxPowerCh2TextBox.Text = flashSettings.LowPowerCh2.ToString("X2");
        }
    }
}
