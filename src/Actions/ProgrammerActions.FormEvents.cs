/*
 * Handles programmer form events: each handler casts its sender to the expected chip form or
 * device, reads settings from the form's controls and hands them to device-level methods such as
 * DetectDevice, LockBitsSet and LockBitsRead. Results pass through the shared result field.
 * ReadHomeIdEvent and DetectDeviceEvent fill it, and the ReadHomeId...Receive handlers read it
 * back as a byte array, so a receive handler must run after a home ID has been stored there. The
 * ManyDevice handlers call ControllerManager.DeviceInit before their work and
 * RestoreSelectedDevice after it, so several devices are addressed and the single-device GUI state
 * then returns.
 */
using System;
using System.Collections.Generic;
using Pridevex.ZWave.Enums;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.Models;
using Pridevex.ZWave.Programmer.UI;
using Pridevex.Framework;

namespace Pridevex.ZWave.Programmer.Actions
{
    public partial class ProgrammerActions : BaseAction
    {
        /// <summary>
        /// Because it is declared inside the class, this parameterless delegate hides System.Action
        /// for all code in ProgrammerActions.
        /// </summary>
        delegate void Action();
        #region ZW0xxx common
        /// <summary>
        /// The sender must be a ZW050xForm. The handler either takes the next home ID from the
        /// stored auto-increment range or parses the one typed by the user, and leaves it in
        /// result.
        /// </summary>
        void ReadHomeIdEvent(object sender, EventArgs e)
        {
            Pridevex.ZWave.Programmer.UI.ZW050xForm form = (Pridevex.ZWave.Programmer.UI.ZW050xForm)sender;

            // When the box is unchecked, the current-ID text is left-padded with zeros to eight
            // hex digits before parsing, so "1A2B" is parsed as "00001A2B".
            if (form.AutoIncrementHomeIdCheckBox.Checked)
            {
                string lastHomeId = Pridevex.ZWave.Programmer.Properties.Settings.Default.ZW050xAutoIncrementLastHomeId;
                string startHomeId = "";
                string endHomeId = "";
                // The start, end and last-used IDs go in as text, and this call rewrites last, start
                // and end through the refs; its return value becomes the result for this action.
                result = ProcessAutoIncrementHomeIdLogic(form.StartHomeIdTextBox.Text, form.EndHomeIdTextBox.Text, ref lastHomeId, ref startHomeId, ref endHomeId);
                // Saving all three values at once keeps the last used ID in the user settings
                // across restarts, so the next read continues from it.
                Pridevex.ZWave.Programmer.Properties.Settings.Default.ZW050xAutoIncrementLastHomeId = lastHomeId;
                Pridevex.ZWave.Programmer.Properties.Settings.Default.ZW050xAutoIncrementStartHomeId = startHomeId;
                Pridevex.ZWave.Programmer.Properties.Settings.Default.ZW050xAutoIncrementEndHomeId = endHomeId;
                Pridevex.ZWave.Programmer.Properties.Settings.Default.Save();

                // The text boxes are refreshed with the start and end values as rewritten above,
                // not as the user typed them.
                form.StartHomeIdTextBox.Text = startHomeId;
                form.EndHomeIdTextBox.Text = endHomeId;
            }
            else
            {
                // read current
                result = Tools.FromHexString(form.CurrentHomeIdTextBox.Text.PadLeft(8, '0'));
            }
        }
        /// <summary>
        /// Shows the home ID that the preceding read left in result as hex, padded to eight digits,
        /// in both the current and read boxes; the sender must be a ZW010xForm.
        /// </summary>
        void ReadHomeIdReceive(object sender, EventArgs e)
        {
            byte[] homeId = result as byte[];
            Pridevex.ZWave.Programmer.UI.ZW010xForm form = (Pridevex.ZWave.Programmer.UI.ZW010xForm)sender;
            form.CurrentHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
            form.ReadHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
        }

        /// <summary>
        /// Same as ReadHomeIdReceive, for a ZW020xForm sender.
        /// </summary>
        void ReadHomeId020XReceive(object sender, EventArgs e)
        {
            byte[] homeId = result as byte[];
            Pridevex.ZWave.Programmer.UI.ZW020xForm form = (Pridevex.ZWave.Programmer.UI.ZW020xForm)sender;
            form.CurrentHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
            form.ReadHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
        }
        /// <summary>
        /// Same as ReadHomeIdReceive, for a ZW030xForm sender.
        /// </summary>
        void ReadHomeId030XReceive(object sender, EventArgs e)
        {
            byte[] homeId = result as byte[];
            Pridevex.ZWave.Programmer.UI.ZW030xForm form = (Pridevex.ZWave.Programmer.UI.ZW030xForm)sender;
            form.CurrentHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
            form.ReadHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
        }
        /// <summary>
        /// Same as ReadHomeIdReceive, for a ZW040xForm sender.
        /// </summary>
        void ReadHomeId040XReceive(object sender, EventArgs e)
        {
            byte[] homeId = result as byte[];
            Pridevex.ZWave.Programmer.UI.ZW040xForm form = (Pridevex.ZWave.Programmer.UI.ZW040xForm)sender;
            form.CurrentHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
            form.ReadHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
        }
        /// <summary>
        /// Same as ReadHomeIdReceive, for a ZW050xForm sender.
        /// </summary>
        void ReadHomeId050XReceive(object sender, EventArgs e)
        {
            byte[] homeId = result as byte[];
            Pridevex.ZWave.Programmer.UI.ZW050xForm form = (Pridevex.ZWave.Programmer.UI.ZW050xForm)sender;
            form.CurrentHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
            form.ReadHomeIdTextBox.Text = Tools.ToHexString(homeId).PadLeft(8, '0');
        }
        
        /// <summary>
        /// result holds the bool from DetectDevice. Only on true is the chip family appended to the
        /// status text, and the view switches to that chip unless it is ZNotDetected.
        /// </summary>
        internal void DetectDeviceEvent(object sender, EventArgs e)
        {
            result = DetectDevice(false);

            string text = Resources.MsgStatusDetectedDevice;
            if ((bool)result == true)
            {
                switch (ControllerManager.DocumentModel.SelectedChipType)
                {
                    case ChipTypes.ZNotDetected: text += "N/A"; break;
                    case ChipTypes.ZW010x: text += "ZW010x"; break;
                    case ChipTypes.ZW020x: text += "ZW020x"; break;
                    case ChipTypes.ZW030x: text += "ZW030x"; break;
                    case ChipTypes.ZW040x: text += "ZW040x"; break;
                    case ChipTypes.ZW050x: text += "ZW050x"; break;
                    // Chip types without a case of their own are appended as the enum value's
                    // name.
                    default: text += String.Format("{0}", ControllerManager.DocumentModel.SelectedChipType); break;
                }
                ControllerManager.ShowMessage(text, false, false, true);
                if (ControllerManager.DocumentModel.SelectedChipType != ChipTypes.ZNotDetected)
                {
                    ControllerManager.SetActiveViewByChipType(ControllerManager.DocumentModel.SelectedChipType);
                }
            }
        }
        #endregion
        #region ZW0xxx common LockBits

        /// <summary>
        /// The sender is a device, not a form; it is put into programming mode and taken straight
        /// out again, and nothing else is written here.
        /// </summary>
        void LockBitsClear(object sender, EventArgs e)
        {
            IDevice device = (IDevice)sender;
            device.SetProgrammingMode(true);
            device.SetProgrammingMode(false);
        }

        /// <summary>
        /// Packs the two checkboxes and the boot sector size into one byte. The size comes from the
        /// selected item's Key, not its position in the list.
        /// </summary>
        void LockBitsSet(object sender, EventArgs e)
        {
            ZW010xForm form = (ZW010xForm)sender;

            LockBitsSet(MakeLockBitsByte(form.LockBitsDisableFlashReadCheckBox.Checked, form.LockBitsBootBlockLockCheckBox.Checked, ((KeyValuePair<int, String>)form.LockBitsBootSectorSizeComboBox.SelectedItem).Key), false);
        }
        void LockBitsSetZW040x(object sender, EventArgs e)
        {
            ZW040xForm form = (ZW040xForm)sender;
            LockBitsSet(MakeLockBitsByteZW040x(form.DisableChipReadBackCheckBox.Checked, form.DisableDevModeCheckBox.Checked), false);
        }

        /// <summary>
        /// The flags are active-low: a cleared bit checks its box. Bits 1 to 3 give the combo
        /// index; for 0xF5, bits 0 and 4 are set, so both boxes are unchecked, and (0xF5 &amp;
        /// 0x0E) &gt;&gt; 1 = 2. Reading selects by index while setting uses the Key, so the two
        /// match only while each item's Key equals its position.
        /// </summary>
        void LockBitsRead(object sender, EventArgs e)
        {
            ZW010xForm form = (ZW010xForm)sender;

            byte lockBits = LockBitsRead(false);

            form.LockBitsDisableFlashReadCheckBox.Checked = ((lockBits & 1) == 0);
            form.LockBitsBootBlockLockCheckBox.Checked = ((lockBits & (1 << 4)) == 0);
            form.LockBitsBootSectorSizeComboBox.SelectedIndex = ((lockBits & (7 << 1)) >> 1);
        }
        /// <summary>
        /// Decodes the read byte with ParseLockBitsByteZW040x and shows only the read-back and
        /// dev-mode flags; setModem is not shown on the form.
        /// </summary>
        void LockBitsReadZW040x(object sender, EventArgs e)
        {
            ZW040xForm form = (ZW040xForm)sender;
            bool disableReadBack;
            bool disableDevMode;
            bool setModem;

            ParseLockBitsByteZW040x(LockBitsRead(false), out disableReadBack, out disableDevMode, out setModem);
            form.DisableChipReadBackCheckBox.Checked = disableReadBack;
            form.DisableDevModeCheckBox.Checked = disableDevMode;
        }

        #endregion
        #region ZW050x implementation
        /// <summary>
        /// The lock list is the NVM sector lock bytes followed by the chip lock bytes, in that
        /// order.
        /// </summary>
        void LockBitsSet050xEvent(object sender, EventArgs e)
        {
            // extract lock bits from form
            ZW050xForm form = (ZW050xForm)sender;
            List<byte> lockBits = new List<byte>((byte[])form.NvmSectorLockSettings.Clone());
            lockBits.AddRange(form.ChipLockSettings);

            LockBitsSetZW050x(lockBits, false);
        }
        /// <summary>
        /// The programming interface is taken from the form before DeviceInit runs, then passed so
        /// the set goes through that interface.
        /// </summary>
        void LockBitsSet050xEventManyDevice(object sender, EventArgs e)
        {
            // extract lock bits from form
            ZW050xForm form = (ZW050xForm)sender;
            List<byte> lockBits = new List<byte>((byte[])form.NvmSectorLockSettings.Clone());
            lockBits.AddRange(form.ChipLockSettings);
            int progInterface = form.SelectedProgInterface;

            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            LockBitsSetZW050x(lockBits, false, progInterface);

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }
        /// <summary>
        /// The list built from the form's current settings, in the same sector-then-chip order as
        /// the set path, is passed to LockBitsReadZW050x.
        /// </summary>
        void LockBitsRead050xEvent(object sender, EventArgs e)
        {
            // Extract lock bits from form
            ZW050xForm form = (ZW050xForm)sender;
            List<byte> lockBits = new List<byte>((byte[])form.NvmSectorLockSettings.Clone());
            lockBits.AddRange(form.ChipLockSettings);

            LockBitsReadZW050x(false, lockBits);
        }
        /// <summary>
        /// Works like LockBitsRead050xEvent, but uses the selected programming interface and runs
        /// between DeviceInit and RestoreSelectedDevice.
        /// </summary>
        void LockBitsRead050xEventManyDevice(object sender, EventArgs e)
        {
            // Extract lock bits from form
            ZW050xForm form = (ZW050xForm)sender;
            List<byte> lockBits = new List<byte>((byte[])form.NvmSectorLockSettings.Clone());
            lockBits.AddRange(form.ChipLockSettings);
            int progInterface = form.SelectedProgInterface;

            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            LockBitsReadZW050x(false, lockBits, progInterface);

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }
        #endregion

    }
}
