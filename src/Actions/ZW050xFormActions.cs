/*
 * Drives the chip programmer window for ZW050x chips. Button handlers check that a port is chosen
 * and then hand a device job to ControllerManager.DoAction. The worker methods read, write or
 * compare SRAM and MTP, write and read the NVR, set and read lock bits, and run the flash CRC
 * check. Most jobs exist twice: one form uses the shared device from ControllerManager.DeviceOpen
 * and DeviceClose, the other builds its own AutoProgDevice for the serial API interface, with the
 * handler calling DeviceInit before it and RestoreSelectedDevice after it. Most jobs follow one
 * order: enter programming mode, read signature bits, check chip compatibility, do the work, leave
 * programming mode unless HoldDeviceInReset is set, then close the device in a finally block. The
 * isCommandPrompt flag picks between a file name given by the caller with text output, and paths,
 * settings and console views taken from the document model and the form.
 */
namespace Pridevex.ZWave.Programmer.Actions {
    using System;
    using System.Threading;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Pridevex.Framework;
    using Pridevex.ZWave;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Programmer.Properties;
    using System.IO;
    using Pridevex.ZWave.Devices;
    using Pridevex.ZWave.Programmer.UI;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Controllers;

    /// <summary>
    /// Actions used by the ZW050x form.
    /// </summary>
    public class ZW050xFormActions : BaseAction {

        /// <summary>
        /// Placeholder shown in ProtectSectorTextBox when no sector bit is cleared.
        /// OnLockBitsSetClick and GetProtectSector both treat this exact text as meaning no
        /// protection, and OnLockBitsReadClick writes it, so all three uses must keep the same
        /// string.
        /// </summary>
        private const string NO_SECTORS_PROTECTED = "<no sectors protected>";

        /// <summary>
        /// New instance of ZW050xFormActions action object
        /// </summary>
        /// <param name="controller"> object that controls actions execution </param>
        public ZW050xFormActions(ControllerManager controller) : base(controller) { }

        #region ActionsMethods
        /// <summary>
        /// Called when ZW050xForm is loaded <br/>
        /// All tab pages except the first one are hidden
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnFormLoad(object sender, EventArgs e) {
            // Marks the main window's menu entry as checked while this form is open. OnFormClosing
            // clears the check mark again.
            ControllerManager.MainForm.ZW050xToolStripMenuItem.Checked = true;
            // Detaches every page except the one named tabPage1 by clearing its Parent. The page
            // objects still exist, but the tab control no longer shows them.
            foreach (TabPage page in ControllerManager.ZW050xForm.tabControl.TabPages) {
                if (page.Name != "tabPage1")
                    page.Parent = null;
            }
        }

        /// <summary>
        /// Called when ZW050xForm is activated
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnFormActivated(object sender, EventArgs e) {}

        /// <summary>
        /// Map NVRData structures to UI
        /// </summary>
        public void MapNVRData2Form(ZW050xForm form, NVRData nvrData) {
            // BeginInvoke posts the copy to the form's UI thread and returns at once. nvrData is
            // captured by reference, so the text boxes show the field values as they are when the
            // delegate runs, not as they were when this method was called.
            form.BeginInvoke(new EventHandler(delegate {
                // Single-byte fields are formatted without a separator argument, and the
                // multi-byte fields below pass a space. MapForm2NVRData removes all spaces before
                // parsing, so both layouts read back the same way.
                form.RevTextBox.Text    = Tools.ToHexString(nvrData.REV);
                form.CcalTextBox.Text   = Tools.ToHexString(nvrData.CCAL);
                form.PinsTextBox.Text   = Tools.ToHexString(nvrData.PINS);
                form.NvmcsTextBox.Text  = Tools.ToHexString(nvrData.NVMCS);
                form.SawcTextBox.Text   = Tools.ToHexString(nvrData.SAWC, " ");
                form.SawbTextBox.Text   = Tools.ToHexString(nvrData.SAWB);
                form.NvmtTextBox.Text   = Tools.ToHexString(nvrData.NVMT);
                form.NvmsTextBox.Text   = Tools.ToHexString(nvrData.NVMS, " ");
                form.NvmpTextBox.Text   = Tools.ToHexString(nvrData.NVMP, " ");
                form.UuidTextBox.Text   = Tools.ToHexString(nvrData.UUID, " ");
                form.IdVenTextBox.Text  = Tools.ToHexString(nvrData.IDVEN, " ");
                form.IdProdTextBox.Text = Tools.ToHexString(nvrData.IDPROD, " ");
                form.Txcal1TextBox.Text = Tools.ToHexString(nvrData.TXCAL1);
                form.Txcal2TextBox.Text = Tools.ToHexString(nvrData.TXCAL2);
                // CRC16 is shown here but never parsed back. MapForm2NVRData recomputes it with
                // CalculateCrc16 and does not read this box.
                form.Crc16TextBox.Text  = Tools.ToHexString(nvrData.CRC16, " ");
            }));
        }

        /// <summary>
        /// Each field is parsed on the UI thread before this returns. Single-byte fields are taken
        /// only when exactly one byte is parsed, and array fields only when the parsed length
        /// equals the current array length. Anything else keeps the previous value of that field.
        /// </summary>
        public void MapForm2NVRData(ZW050xForm form, NVRData nvrData) {
            // Unlike BeginInvoke in MapNVRData2Form, Invoke blocks until the delegate has run on
            // the UI thread. This lets OnNvrWriteButtonClick use nvrData right after this call.
            form.Invoke(new EventHandler(delegate{
                byte[] buffer;

                // Example: "1A" parses to one byte and sets REV to 0x1A, while "1A2B" parses to
                // two bytes and leaves REV as it was. Spaces are removed first, so "1A " is also
                // accepted.
                buffer = Tools.FromHexString(form.RevTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.REV = buffer[0];
                buffer = Tools.FromHexString(form.CcalTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.CCAL = buffer[0];
                buffer = Tools.FromHexString(form.PinsTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.PINS = buffer[0];
                buffer = Tools.FromHexString(form.NvmcsTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.NVMCS = buffer[0];
                // Array fields keep their size. With "01 02 03" the spaces are removed, and the
                // three parsed bytes replace SAWC only if SAWC already holds three bytes. Any
                // other count keeps the old SAWC.
                buffer = Tools.FromHexString(form.SawcTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == nvrData.SAWC.Length)
                    nvrData.SAWC = buffer;
                buffer = Tools.FromHexString(form.SawbTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.SAWB = buffer[0];
                buffer = Tools.FromHexString(form.NvmtTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.NVMT = buffer[0];
                buffer = Tools.FromHexString(form.NvmsTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == nvrData.NVMS.Length)
                    nvrData.NVMS = buffer;
                buffer = Tools.FromHexString(form.NvmpTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == nvrData.NVMP.Length)
                    nvrData.NVMP = buffer;
                buffer = Tools.FromHexString(form.UuidTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == nvrData.UUID.Length)
                    nvrData.UUID = buffer;
                buffer = Tools.FromHexString(form.IdVenTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == nvrData.IDVEN.Length)
                    nvrData.IDVEN = buffer;
                buffer = Tools.FromHexString(form.IdProdTextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == nvrData.IDPROD.Length)
                    nvrData.IDPROD = buffer;
                buffer = Tools.FromHexString(form.Txcal1TextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.TXCAL1 = buffer[0];
                buffer = Tools.FromHexString(form.Txcal2TextBox.Text.Replace(" ", ""));
                if (buffer.Length > 0 && buffer.Length == 1)
                    nvrData.TXCAL2 = buffer[0];

                // Runs after every field has been assigned, so the CRC covers the final values.
                // Moving this call above the assignments would give a CRC over the previous
                // values.
                nvrData.CalculateCrc16();
            }));

            // This is queued after the fill above on the same UI thread, so the form shows
            // the values as parsed, including the new CRC.
            MapNVRData2Form(form, nvrData);
        }

        /// <summary>
        /// Called when ZW050xForm is closing
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnFormClosing(object sender, EventArgs e) {
            // Clears the check mark that OnFormLoad set.
            ControllerManager.MainForm.ZW050xToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Called when [mtp browse hex file click].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnMtpBrowseHexFileClick(object sender, EventArgs e) {
            // Guard shared by the form handlers: nothing happens when the form was never created
            // or has already been disposed.
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                // The result of BrowseFile is stored in the document model first, and the text box
                // is then filled from the model. The box therefore shows what the model holds for
                // ZW050x, not the raw dialog result.
                ControllerManager.DocumentModel.SetMtpHexFileName(ChipTypes.ZW050x, 
                    ControllerManager.Actions.CommonActions.BrowseFile());
                ControllerManager.ZW050xForm.MtpHexFileNameTextBox.Text = 
                    ControllerManager.DocumentModel.GetMtpHexFileName(ChipTypes.ZW050x);
            }
        }
        
        /// <summary>
        /// Called when [mtp hex file name changed].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnMtpHexFileNameChanged(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
            }
        }

        /// <summary>
        /// Called when the Browse hex file button for Sram programming tab is clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnSramBrowseHexFileClick(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                // Same store-then-display order as the MTP browse, here for the SRAM hex file
                // name.
                ControllerManager.DocumentModel.SetSramHexFileName(ChipTypes.ZW050x, 
                    ControllerManager.Actions.CommonActions.BrowseFile());
                ControllerManager.ZW050xForm.SramHexFileNameTextBox.Text = 
                    ControllerManager.DocumentModel.GetSramHexFileName(ChipTypes.ZW050x);
            }
        }

        /// <summary>
        /// Called when the Hex File name for Sram programming tab is changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnSramHexFileNameChanged(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
            }
        }

        /// <summary>
        /// Called when the Browse hex file button for Flash programming tab is clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnFlashBrowseHexFileClick(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                ControllerManager.DocumentModel.SetFlashHexFileName(ChipTypes.ZW050x, 
                    ControllerManager.Actions.CommonActions.BrowseFile());
                ControllerManager.ZW050xForm.FlashHexFileNameTextBox.Text = 
                    ControllerManager.DocumentModel.GetFlashHexFileName(ChipTypes.ZW050x);

                // Runs after the new flash file name is stored. The flash settings kept for ZW050x
                // are reset to their defaults each time a flash file is browsed.
                ControllerManager.Actions.ProgrammerActions.UpdateUserFlashSettingsToDefault(
                    ChipTypes.ZW050x);
            }
        }

        /// <summary>
        /// Called when the Browse hex file button for Eeprom programming tab is clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnEEPROMBrowseHexFileClick(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                // Same store-then-display order, here for the EEPROM hex file name.
                ControllerManager.DocumentModel.SetEepromHexFileName(ChipTypes.ZW050x, 
                    ControllerManager.Actions.CommonActions.BrowseFile());
                ControllerManager.ZW050xForm.EepromHexFileNameTextBox.Text = 
                    ControllerManager.DocumentModel.GetEepromHexFileName(ChipTypes.ZW050x);
            }
        }

        /// <summary>
        /// Called when the Hex File name for Flash programming tab is changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnFlashHexFileNameChanged(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
            }
        }

        /// <summary>
        /// Called when the Hex File name for Eeprom programming tab is changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void OnEepromHexFileNameChanged(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
            }
        }

        /// <summary>
        /// Gets the working mode used for SRAM operations
        /// </summary>
        public WorkingModes GetSelectedWorkingMode() {
            // Returns a fixed value, so every handler that asks for the mode gets
            // ExecOutOfSRAMMode. The DevelopmentMode branches in the SRAM methods run only when a
            // caller passes that mode directly.
            return WorkingModes.ExecOutOfSRAMMode;
        }

        /// <summary>
        /// Called when Sram read button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnSramReadClick(object sender, EventArgs e) {
            // Each SRAM handler first requires a selected port. Without one, only
            // MsgInterfaceNotSelected is shown and no job starts.
            if (ControllerManager.DocumentModel.PortInfo != null) {
                // Read on the calling thread and captured by the delegates below, so the mode is
                // fixed before the job starts.
                WorkingModes workingMode = GetSelectedWorkingMode();
                int progInterface = ControllerManager.GetProgrammingInterface();
                // Serial port application interface: the worker uses the shared device that
                // SramRead opens through ControllerManager.DeviceOpen.
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate {SramRead(false, null, workingMode);},
                        Resources.MsgReadSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    // Serial API interface: DeviceInit runs before the worker builds its own
                    // AutoProgDevice from PortInfo, and RestoreSelectedDevice runs after the
                    // worker returns. This SramRead overload takes no working mode.
                    ControllerManager.DoAction(
                        delegate {
                            ControllerManager.DeviceInit();
                            SramRead(false, null, ControllerManager.DocumentModel.PortInfo, 
                                (int)ProgInterface.SerialApiProgrammingInterface); 
                            ControllerManager.RestoreSelectedDevice();
                        }, 
                        Resources.MsgReadSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Called when Sram write button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnSramWriteClick(object sender, EventArgs e) {
            // Same dispatch as OnSramReadClick. Here both write workers receive the working mode
            // read above.
            if (ControllerManager.DocumentModel.PortInfo != null) {
                WorkingModes workingMode = GetSelectedWorkingMode();
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { SramWrite(false, null, workingMode); },
                        Resources.MsgWriteSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { 
                            ControllerManager.DeviceInit(); 
                            // The serial API write ends up in the AutoProgDevice overload of
                            // WriteHEXToSRAM. That overload has no LED handling, no shift and no
                            // MTP auto-erase step.
                            SramWrite(false, null, workingMode,
                                ControllerManager.DocumentModel.PortInfo,
                                (int)ProgInterface.SerialApiProgrammingInterface); 
                            ControllerManager.RestoreSelectedDevice(); 
                        },
                        Resources.MsgWriteSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Called when Sram compare button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnSramCompareClick(object sender, EventArgs e) {
            // Same dispatch for compare. The serial API compare uses offset 0 and does not look at
            // the working mode.
            if (ControllerManager.DocumentModel.PortInfo != null) {
                WorkingModes workingMode = GetSelectedWorkingMode();
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { SramCompare(false, null, workingMode); },
                        Resources.MsgCompareSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate {
                            ControllerManager.DeviceInit();
                            SramCompare(false, null, workingMode,
                                ControllerManager.DocumentModel.PortInfo,
                                (int)ProgInterface.SerialApiProgrammingInterface);
                            ControllerManager.RestoreSelectedDevice();
                        },
                        Resources.MsgCompareSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Called when Sram write and run mode button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnSramWriteAndRunModeClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                // Fixed to ExecOutOfSRAMMode, so the serial port path goes to
                // SramWriteAndExecOutOfSram and never to SramWriteAndRunDevMode.
                WorkingModes workingMode = WorkingModes.ExecOutOfSRAMMode;
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { SramWriteAndRunMode(false, null, workingMode); },
                        Resources.MsgWriteSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { 
                            ControllerManager.DeviceInit();
                            // With ExecOutOfSRAMMode, the serial API overload of
                            // SramWriteAndRunMode calls the serial API SramWriteAndExecOutOfSram.
                            SramWriteAndRunMode(false, null, workingMode,
                                ControllerManager.DocumentModel.PortInfo,
                                (int)ProgInterface.SerialApiProgrammingInterface);
                            ControllerManager.RestoreSelectedDevice();                            
                        },
                        Resources.MsgWriteSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Called when Sram write and exec out of sram (flash programming) button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnSramWriteAndExecOutOfSramClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                    // Calls the two-argument overload, which opens the shared device whatever
                    // programming interface is selected.
                    ControllerManager.DoAction(
                        delegate { SramWriteAndExecOutOfSram(false, null); },
                        Resources.MsgWriteSramProgress, false);
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Called when Write Sram options button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnSramWriteOptionsClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                // Passes null settings. With isCommandPrompt false, SramWriteOptions takes the RF
                // settings from the form and ignores this argument.
                ControllerManager.DoAction(
                    delegate { SramWriteOptions(false, null); },
                    Resources.MsgWriteSramOptionsProgress, false);
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Read content of device sram using serial port programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramRead(bool isCommandPrompt, string fileName, WorkingModes workingMode) {
            // Only command prompt runs print the progress text here. GUI calls pass the same
            // message to DoAction instead.
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgReadSramProgress, false, isCommandPrompt);
            }

            // Both offsets stay 0 unless DevelopmentMode is passed. sramOffset picks where the
            // copy out of the device buffer starts, and fileOffset is handed to the hex writer.
            int fileOffset = 0;
            int sramOffset = 0;
            byte[] fileData = null;
            // Shared device from ControllerManager. DeviceClose in the finally block releases it
            // on every path, including exceptions.
            IDevice device = ControllerManager.DeviceOpen();
            try {
                // If the chip does not enter programming mode, nothing is read and nothing is
                // written to a file or the console.
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        // The write LED is lit during the read. If the device reports no such LED,
                        // no SRAM is read and fileData stays null, so no output follows.
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Write);
                        if (led != null) {
                            led.SetState(true);

                            switch (workingMode) {
                                case WorkingModes.DevelopmentMode:
                                    // Example: if FlashSize were 131072, fileOffset would be
                                    // 118784, and the copy below would skip the first 4096 bytes
                                    // of the device buffer.
                                    fileOffset = device.Flash.FlashSize - 12288;
                                    sramOffset = 4096;
                                    break;
                            }

                            // ReadSRAM fills device.Memory.Buffer, which the copy below reads.
                            if (!device.Memory.ReadSRAM()) {
                                ControllerManager.ShowMessage(Resources.ErrorCantReadSram, true, isCommandPrompt); 
                            }

                            if (device.Memory.Buffer != null) {
                                // fileData holds the buffer from sramOffset to its end. A
                                // 16384-byte buffer with sramOffset 4096 gives 12288 bytes, with
                                // fileData[0] taken from Buffer[4096]. With offset 0 it is a full
                                // copy.
                                fileData = HexFileHelper.BlankArray(
                                        device.Memory.Buffer.Length - sramOffset, 0);

                                for (int i = 0; i < device.Memory.Buffer.Length - sramOffset; i++) {
                                    fileData[i] = device.Memory.Buffer[sramOffset + i];
                                }
                            }

                            led.SetState(false);
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt); 
                    }

                    // Programming mode is left only when HoldDeviceInReset is off; otherwise the
                    // chip stays in programming mode after the read.
                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt);
                }
            } 
            catch {
                // Any exception from the device calls above ends here with ErrorCantReadSram. If
                // fileData was filled before the exception, it is still written out below.
                ControllerManager.ShowMessage(Resources.ErrorCantReadSram, 
                    true, isCommandPrompt); 
            }
            finally {
                ControllerManager.DeviceClose();
            }

            // Output happens only after the device is closed, and only if data was copied.
            if (fileData != null) {
                if (isCommandPrompt) {
                    try {
                        // An empty read writes no file but still reports completion.
                        if (fileData.Length > 0) {
                            // A null or invalid fileName makes this constructor throw. The catch
                            // below prints the exception text and returns without the completion
                            // message.
                            TextWriter writer = new StreamWriter(fileName);
                            writer.Write(HexFileHelper.WriteIntelHexFile(fileData, fileOffset, 
                                fileData.Length, 16, 0, false));
                            writer.Close();
                        }
                        ControllerManager.ShowMessage("Read SRAM completed.", false, isCommandPrompt);
                    } catch (Exception ex) {
                        Console.WriteLine(ex.Message);
                        return;
                    }
                } else {
                    // In the GUI the Intel hex text goes to the console view instead of a file, so
                    // fileName is not used on this path.
                    ControllerManager.ShowConsoleInfo(HexFileHelper.WriteIntelHexFile(
                        fileData, fileOffset, fileData.Length, 16, 0, false));
                    ControllerManager.ShowMessage("Read SRAM completed.", false, false, true);
                }
            }
        }

        /// <summary>
        /// Read content of device sram using serial api programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramRead(bool isCommandPrompt, string fileName,
            Win32PnPEntityClass portInfo, int progInterface) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgReadSramProgress, false, isCommandPrompt);
            }

            // Both offsets stay 0 in this overload, so fileData is a plain copy of the bytes
            // ReadSRAM returns and the hex output starts at offset 0.
            int fileOffset = 0;
            int sramOffset = 0;
            byte[] fileData = null;
            // A new AutoProgDevice for the given interface and port. It is released by
            // device.Close in the finally block, not through ControllerManager.DeviceClose.
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);
            try {
                // This overload reads neither the signature bits nor checks chip compatibility
                // before reading SRAM.
                if (device.SetProgrammingMode(true)) {
                    // ReadSRAM returns the data directly. A null result means the read failed, and
                    // only an error is shown.
                    byte[] buffer = device.ReadSRAM();
                    if (buffer != null) {
                        fileData = HexFileHelper.BlankArray(buffer.Length - sramOffset, 0);

                        for (int i = 0; i < buffer.Length - sramOffset; i++) {
                            fileData[i] = buffer[sramOffset + i];
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.ErrorCantReadSram, 
                            true, isCommandPrompt); 
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt);
                }
            }
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantReadSram, 
                    true, isCommandPrompt);
            }
            finally {
                device.Close();
            }

            if (fileData != null) {
                if (isCommandPrompt) {
                    try {
                        if (fileData.Length > 0) {
                            TextWriter writer = new StreamWriter(fileName);
                            writer.Write(HexFileHelper.WriteIntelHexFile(fileData, fileOffset,
                                fileData.Length, 16, 0, false));
                            writer.Close();
                        }
                        ControllerManager.ShowMessage("Read SRAM completed.", 
                            false, isCommandPrompt);
                    }
                    catch (Exception ex) {
                        Console.WriteLine(ex.Message);
                        return;
                    }
                }
                else {
                    ControllerManager.ShowConsoleInfo(HexFileHelper.
                        WriteIntelHexFile(fileData, fileOffset, fileData.Length, 16, 0, false));
                    ControllerManager.ShowMessage("Read SRAM completed.", false, false, true);
                    // Only the GUI path of this overload adds the SRAM warning after the dump.
                    ControllerManager.ShowSramWarning();
                }
            }
        }

        /// <summary>
        /// Write SRAM file to device <br/>
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="device"> Opened device </param>
        /// <param name="fileName"> Name of SRAM file </param>
        /// <param name="fileOffset"> File offset </param>
        /// <param name="sramOffset"> Offset where sram data starts</param>
        /// <param name="rfSettings"> RF settings object containing user defined values </param>
        /// <returns> True if succeeded, false if failed </returns>
        public Boolean WriteHEXToSRAM(Boolean isCommandPrompt, AutoProgDevice device, 
            String fileName, int fileOffset, int sramOffset, IFlashSettings rfSettings) {
            // Starts true and is cleared by the first failing check. Each failure shows its own
            // message before result is returned.
            Boolean result = true;

            // The chip type is checked before the file, so an incompatible chip reports only
            // MsgIncorrectChipType even when no file is selected.
            if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device)) {
                String hexFileName = fileName;
                if (!String.IsNullOrEmpty(hexFileName)) {
                    if (File.Exists(hexFileName)) {
                        // The parsed hex file is passed to GetBytes together with device.SramSize.
                        // A null result is reported as an invalid hex file.
                        byte[] data = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(
                                hexFileName, 0), device.SramSize, 0);
                        if (data != null) {
                            // update values in programming buffer
                            if (rfSettings != null) {
                                // When RF settings are given, StoreToBuffer writes them into the
                                // image at fileOffset before WriteSRAM sends it.
                                rfSettings.StoreToBuffer(device.ChipType, (UInt32)fileOffset, data);
                            }

                            WorkingModes workingMode = GetSelectedWorkingMode();
                            // A false return from WriteSRAM is the only write failure reported
                            // here. Exceptions pass to the caller's catch block, because this
                            // method has no try.
                            if (!device.WriteSRAM(data, true)) {
                                ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, 
                                    true, isCommandPrompt);
                                result = false;
                            }
                        }
                        else {
                            ControllerManager.ShowMessage(Resources.ErrorHexFileNotValid, true, 
                                isCommandPrompt);
                            result = false;
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(String.Format("{0} does not exists.", 
                            hexFileName), true, isCommandPrompt);
                        result = false;
                    }
                }
                else  {
                    ControllerManager.ShowMessage("Hex file is not selected.", true, 
                        isCommandPrompt);
                    result = false;
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                result = false;
            }

            // On any failure the device is closed here before false is returned.
            if (!result)
                device.Close();

            return result;
        }

        /// <summary>
        /// Write SRAM file to device. 
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="device"> Opened device </param>
        /// <param name="fileName"> Name of SRAM file </param>
        /// <param name="rfSettings"> RF settings object containing user defined values </param>
        /// <returns> True if succeeded, false if failed </returns>
        public Boolean WriteHEXToSRAM(Boolean isCommandPrompt, IDevice device, 
            String fileName, IFlashSettings rfSettings) {
            // Forwards with both offsets 0, which resolves to the private IDevice overload below.
            // No shift is applied and RF values go in at image offset 0.
            return WriteHEXToSRAM(isCommandPrompt, device, fileName, 0, 0, rfSettings);
        }

        /// <summary>
        /// Write SRAM file to device <br/>
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="device"> Opened device </param>
        /// <param name="fileName"> Name of SRAM file </param>
        /// <param name="fileUseFromOffset"> File offset </param>
        /// <param name="sramWriteOffset"> Offset where sram data starts</param>
        /// <param name="rfSettings"> RF settings object containing user defined values </param>
        /// <returns> True if succeeded, false if failed </returns>
        private Boolean WriteHEXToSRAM(Boolean isCommandPrompt, IDevice device, 
            String fileName, int fileUseFromOffset, int sramWriteOffset, 
            IFlashSettings rfSettings) {
            // Runs the same checks as the AutoProgDevice overload. It adds the write LED, the
            // in-place shift by sramWriteOffset and the MTP auto-erase step.
            Boolean result = true;

            if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device)) {
                // When the LED exists, it stays lit through all the checks and the write, and is
                // turned off at the end of that block.
                IDeviceLed led = device.Leds.GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                if (led != null) {
                    led.SetState(true);
                    String hexFileName = fileName;
                    if (!String.IsNullOrEmpty(hexFileName)) {
                        if (File.Exists(hexFileName)) {
                            // The image is sized with device.Memory.SramSize. The shift loop below
                            // indexes up to SramSize - 1, so it relies on the image being at least
                            // that long.
                            byte[] data = HexFileHelper.GetBytes(
                                HexFileHelper.ReadIntelHexFile(hexFileName, 0), 
                                device.Memory.SramSize, 0);
                            if (data != null) {

                                // update values in programming buffer
                                if (rfSettings != null) {
                                    // RF values are stored at fileUseFromOffset before the shift.
                                    // They then move with the rest of the image and land at index
                                    // fileUseFromOffset + sramWriteOffset.
                                    rfSettings.StoreToBuffer(device.ChipType, 
                                        (UInt32)fileUseFromOffset, data);
                                }

                                // Shifts the image up by sramWriteOffset bytes. The loop runs from
                                // the top down, so each source byte is read before it is
                                // overwritten; running upward would copy bytes that were already
                                // moved.
                                if (sramWriteOffset != 0) {
                                    // Example with sramWriteOffset 4096: data[4096] receives the
                                    // old data[0], and data[SramSize - 1] receives the old
                                    // data[SramSize - 4097]. The top 4096 bytes of the image
                                    // before the shift are dropped.
                                    for (int i = device.Memory.SramSize - 1; 
                                            i >= sramWriteOffset; i--) {
                                        data[i] = data[i - sramWriteOffset];
                                    }
                                    // The freed low bytes are set to zero, so SRAM below
                                    // sramWriteOffset is written as 0x00.
                                    for (int i = sramWriteOffset - 1; i >= 0; i--) {
                                        data[i] = 0;
                                    }
                                }

                                // The mode comes from GetSelectedWorkingMode, not from the caller.
                                // It is therefore ExecOutOfSRAMMode here even when SramWrite was
                                // passed DevelopmentMode.
                                WorkingModes workingMode = GetSelectedWorkingMode();
                                // In this mode the MTP auto-erase step runs first. If MtpAutoErase
                                // returns false, SRAM is not written and the write fails.
                                if (workingMode == WorkingModes.ExecOutOfSRAMMode) {
                                    // MtpAutoErase returns true at once when the auto-erase box is
                                    // not checked. The write then goes ahead unchanged.
                                    if (MtpAutoErase(device)) {
                                        if (!device.Memory.WriteSRAM(data, true)) {
                                            ControllerManager.ShowMessage(
                                                Resources.ErrorCantWriteSram, 
                                                true, isCommandPrompt);
                                            result = false;
                                        }
                                    }
                                    else {
                                        ControllerManager.ShowMessage(
                                            Resources.ErrorCantSetProgrammingMode, 
                                            true, isCommandPrompt);
                                        result = false;
                                    }
                                }
                                else {
                                    if (!device.Memory.WriteSRAM(data, true)) {
                                        ControllerManager.ShowMessage(
                                            Resources.ErrorCantWriteSram, 
                                            true, isCommandPrompt);
                                        result = false;
                                    }
                                }
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorHexFileNotValid, 
                                    true, isCommandPrompt);
                                result = false;
                            }
                        }
                        else {
                            ControllerManager.ShowMessage(String.Format(
                                "{0} does not exists.", hexFileName), true, isCommandPrompt);
                            result = false;
                        }
                    }
                    else {
                        ControllerManager.ShowMessage("Hex file is not selected.", true, 
                            isCommandPrompt);
                        result = false;
                    }

                    // Turned off after every outcome inside the LED block, including the failures
                    // above.
                    led.SetState(false);
                }
            } else {
                ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Write content of device sram using serial port programming interface
        /// </summary>
        /// 
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramWrite(Boolean isCommandPrompt, String fileName, WorkingModes workingMode) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgWriteSramProgress, false, isCommandPrompt);
            }

            // Shared device. DeviceClose in the finally block releases it after any outcome.
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) { 
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        String hexFileName;

                        // Command prompt runs use the given file. GUI runs take the SRAM hex path
                        // stored for this chip type and ignore fileName.
                        if (isCommandPrompt) {
                            hexFileName = fileName;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                (ChipTypes)device.ChipType);
                        }

                        int fileOffset = 0, sramOffset = 0;
                        IFlashSettings rfSettings = null;

                        // DevelopmentMode sets fileOffset, the place for the RF values in the
                        // image, to FlashSize - 12288, and shifts the image 4096 bytes up. RF
                        // values come from the form only in GUI runs. Every other mode writes the
                        // file from 0 with no RF values.
                        switch (workingMode) {
                            case WorkingModes.DevelopmentMode:
                                // move the one page to proper place inside device SRAM
                                fileOffset = device.Flash.FlashSize - 12288;
                                sramOffset = 4096;

                                if (isCommandPrompt) {
                                    rfSettings = null;
                                } else {
                                    rfSettings = SramGetUserFlashSettings((ChipTypes)device.ChipType);
                                }
                                break;
                        }

                        // Completion is shown only when WriteHEXToSRAM succeeds. On failure that
                        // method has already shown its own error.
                        if (WriteHEXToSRAM(isCommandPrompt, device, 
                                hexFileName, fileOffset, sramOffset, rfSettings)) {
                            ControllerManager.ShowMessage("Write SRAM completed.", false, 
                                isCommandPrompt, !isCommandPrompt);
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }

                    // Runs even after a chip type mismatch, as long as programming mode was
                    // entered.
                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch (Exception) {
                // An exception anywhere above, including while parsing the file inside
                // WriteHEXToSRAM, is reported as ErrorCantWriteSram.
                ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, true, isCommandPrompt); 
            }
            finally {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Write content of device sram using serial api programming interface
        /// </summary>
        /// 
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramWrite(Boolean isCommandPrompt, String fileName, WorkingModes workingMode,
            Win32PnPEntityClass portInfo, int progInterface) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgWriteSramProgress, false, isCommandPrompt);
            }

            // Its own AutoProgDevice, closed in the finally block instead of through
            // ControllerManager.
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        String hexFileName;

                        if (isCommandPrompt) {
                            hexFileName = fileName;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                (ChipTypes)device.ChipType);
                        }

                        int fileOffset = 0, sramOffset = 0;
                        IFlashSettings rfSettings = null;

                        switch (workingMode) {
                            case WorkingModes.DevelopmentMode:
                                // move the one page to proper place inside device SRAM
                                fileOffset = device.FlashSize - 12288;
                                sramOffset = 4096;

                                if (isCommandPrompt) {
                                    rfSettings = null;
                                } else {
                                    rfSettings = SramGetUserFlashSettings((ChipTypes)device.ChipType);
                                }
                                break;
                        }

                        // Resolves to the public AutoProgDevice overload of WriteHEXToSRAM, which
                        // has no LED step, no shift and no auto-erase step.
                        if (WriteHEXToSRAM(isCommandPrompt, device,
                                hexFileName, fileOffset, sramOffset, rfSettings)) {
                            ControllerManager.ShowMessage("Write SRAM completed.", false, 
                                isCommandPrompt, !isCommandPrompt);
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch (Exception) {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, true, isCommandPrompt); 
            }
            finally {
                device.Close();
            }
        }

        /// <summary>
        /// Compare content of device sram using serial port programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramCompare(Boolean isCommandPrompt, String fileName, WorkingModes workingMode) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgReadSramProgress, false, isCommandPrompt);
            }
            // Stays false unless the read succeeds, the lengths match and every byte matches. Any
            // step that fails or is skipped therefore reports ErrorCompareSRAMFailed.
            Boolean compareSucceeded = false; 
            IDevice device = ControllerManager.DeviceOpen();

            try {       
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        // Without a write LED, the file is not checked and no comparison or
                        // message follows.
                        IDeviceLed led = device.Leds.GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                        if (led != null) {
                            String hexFileName;

                            if (isCommandPrompt) {
                                hexFileName = fileName;
                            } else {
                                hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                    (ChipTypes)device.ChipType);
                            }

                            // The name must be non-empty and the file must exist. The else branch
                            // shows a different message for each of the two cases.
                            if (!String.IsNullOrEmpty(hexFileName) && File.Exists(hexFileName)) {
                                int fileOffset = 0, sramOffset = 0;
                                switch (workingMode) {
                                    case WorkingModes.DevelopmentMode:
                                        // move the one page to proper place inside device SRAM
                                        fileOffset = device.Flash.FlashSize - 12288;
                                        sramOffset = 4096;
                                        break;
                                }

                                // The file image is sized with SramSize, the same size the write
                                // path uses, so a file written to SRAM can compare equal.
                                byte[] data = HexFileHelper.GetBytes(HexFileHelper.
                                    ReadIntelHexFile(hexFileName, 0), device.Memory.SramSize, 0);
                                if (data != null) {
                                    led.SetState(true);
                                    if (device.Memory.ReadSRAM()) {
                                        if (device.Memory.Buffer != null) {
                                            // After skipping sramOffset bytes of the device
                                            // buffer, the remaining length must equal the image
                                            // length exactly. With offset 0, a buffer of SramSize
                                            // bytes matches an image of SramSize bytes.
                                            if (device.Memory.Buffer.Length - sramOffset == data.Length) {
                                                compareSucceeded = true;
                                                // Stops at the first differing byte. Only pass or
                                                // fail is reported, not where the difference was.
                                                for (int i = 0; i < data.Length; i++) {
                                                    if (device.Memory.Buffer[sramOffset + i] != data[i]) {
                                                        compareSucceeded = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    } 
                                    led.SetState(false);
                                }

                                if (compareSucceeded) {
                                    ControllerManager.ShowMessage(Resources.
                                        MsgCompareSRAMSuccesful, false, isCommandPrompt);
                                }
                                else {
                                    ControllerManager.ShowMessage(Resources.
                                        ErrorCompareSRAMFailed, true, isCommandPrompt);
                                }
                            }
                            else {
                                if (String.IsNullOrEmpty(hexFileName)) {
                                    ControllerManager.ShowMessage("Hex file is not selected.", 
                                        true, isCommandPrompt);
                                }
                                else {
                                    ControllerManager.ShowMessage(
                                        String.Format("{0} does not exists.", hexFileName), true, 
                                        isCommandPrompt);
                                }    
                            }
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    // Runs on the compatible and the incompatible chip paths alike, as long as
                    // programming mode was entered.
                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt);
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantCompareSRAM, 
                    true, isCommandPrompt); 
            }
            finally {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Compare content of device sram using serial api programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramCompare(Boolean isCommandPrompt, String fileName, WorkingModes workingMode, 
            Win32PnPEntityClass portInfo, int progInterface) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgReadSramProgress, false, isCommandPrompt);
            }
            // Stays false on every failed or skipped step, so only a full byte match gives the
            // success message.
            Boolean compareSucceeded = false; 
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        String hexFileName;

                        if (isCommandPrompt) {
                            hexFileName = fileName;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                (ChipTypes)device.ChipType);
                        }

                        if (!String.IsNullOrEmpty(hexFileName) && File.Exists(hexFileName)) {
                            // Offsets are fixed at 0 in this overload, so the whole read buffer is
                            // compared with the image from index 0.
                            int fileOffset = 0, sramOffset = 0;

                            byte[] data = HexFileHelper.GetBytes(HexFileHelper.
                                    ReadIntelHexFile(hexFileName, 0), device.SramSize, 0);
                            if (data != null) {
                                // ReadSRAM returns null on a failed read, which leaves
                                // compareSucceeded false and leads to ErrorCompareSRAMFailed.
                                byte[] buffer = device.ReadSRAM();
                                if (buffer != null) {
                                    // Same exact-length rule as the serial port compare. A buffer
                                    // longer or shorter than the SramSize image fails without any
                                    // byte being compared.
                                    if (buffer.Length - sramOffset == data.Length) {
                                        compareSucceeded = true;
                                        for (int i = 0; i < data.Length; i++) {
                                            if (buffer[sramOffset + i] != data[i]) {
                                                compareSucceeded = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            
                            if (compareSucceeded) {
                                ControllerManager.ShowMessage(Resources.
                                    MsgCompareSRAMSuccesful, false, isCommandPrompt);
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.
                                    ErrorCompareSRAMFailed, true, isCommandPrompt);
                            }
                        }
                        else {
                            if (String.IsNullOrEmpty(hexFileName)) {
                                ControllerManager.ShowMessage("Hex file is not selected.", 
                                        true, isCommandPrompt);
                            }
                            else {
                                ControllerManager.ShowMessage(
                                    String.Format("{0} does not exists.", hexFileName), true, 
                                    isCommandPrompt);
                            }     
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantCompareSRAM, 
                    true, isCommandPrompt);
            }
            finally {
                device.Close();
            }
        }
        
        /// <summary>
        /// Write content of device sram using serial api programming interface and run device
        /// in the selected mode.
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramWriteAndRunMode(Boolean isCommandPrompt, String fileName,
            WorkingModes workingMode, Win32PnPEntityClass portInfo, int progInterface) {
            // ExecOutOfSRAMMode goes to the serial API write-and-exec worker with the same port
            // and interface.
            switch (workingMode) {
                case WorkingModes.DevelopmentMode:
                    break;
                case WorkingModes.ExecOutOfSRAMMode:
                    SramWriteAndExecOutOfSram(isCommandPrompt, fileName, portInfo, progInterface);
                    break;
            }
        }

        /// <summary>
        /// Write content of device sram using serial port programming interface and run device
        /// in the selected mode.
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of sram hex file </param>
        public void SramWriteAndRunMode(Boolean isCommandPrompt, String fileName,
            WorkingModes workingMode) {
            // DevelopmentMode writes with the development offsets and then switches the chip to
            // development mode. ExecOutOfSRAMMode writes from offset 0 and then switches to
            // execute out of SRAM. Any other mode does nothing.
            switch (workingMode) {
                case WorkingModes.DevelopmentMode:
                    SramWriteAndRunDevMode(isCommandPrompt, fileName);
                    break;
                case WorkingModes.ExecOutOfSRAMMode:
                    SramWriteAndExecOutOfSram(isCommandPrompt, fileName);
                    break;
            }
        }

        /// <summary>
        /// Writes the SRAM image with the development offsets, taking RF values from the form in
        /// GUI runs. Only if that write succeeds does it switch the chip to DevelopmentMode, within
        /// the same programming session.
        /// </summary>
        private void SramWriteAndRunDevMode(Boolean isCommandPrompt, String fileName)
        {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgWriteSramProgress, false, isCommandPrompt);
            }
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {

                        String hexFileName;
                        IFlashSettings rfSettings = null;

                        if (isCommandPrompt) {
                            hexFileName = fileName; 
                            rfSettings = null;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                (ChipTypes)device.ChipType);
                            rfSettings = SramGetUserFlashSettings((ChipTypes)device.ChipType);
                        }
                        
                        // The offsets are passed directly: RF values go to image offset FlashSize
                        // - 12288 and the image is shifted 4096 bytes up. Because the private
                        // overload checks for ExecOutOfSRAMMode, MtpAutoErase also runs before the
                        // write.
                        if (WriteHEXToSRAM(isCommandPrompt, device, hexFileName,
                                device.Flash.FlashSize - 12288, 4096, rfSettings)) {
                            // SetMode is tried only after a successful write. If it fails,
                            // ErrorCantSetChipWorkingMode is shown instead of the completion
                            // message.
                            if (device.SetMode(WorkingModes.DevelopmentMode)) {
                                ControllerManager.ShowMessage("Write SRAM completed. Development mode enabled.", 
                                    false, isCommandPrompt, !isCommandPrompt);
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorCantSetChipWorkingMode,
                                    true, isCommandPrompt);
                            }
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, 
                    true, isCommandPrompt); 
            }
            finally {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Serial API variant: writes the whole file from offset 0 without RF values, then switches
        /// the chip to execute out of SRAM.
        /// </summary>
        private void SramWriteAndExecOutOfSram(Boolean isCommandPrompt, String fileName,
            Win32PnPEntityClass portInfo, int progInterface) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgWriteSramProgress, false, isCommandPrompt);
            }
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {

                        String hexFileName;

                        if (isCommandPrompt) {
                            hexFileName = fileName;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                (ChipTypes)device.ChipType);
                        }
                        
                        // Resolves to the AutoProgDevice overload, so this path has no LED
                        // handling and no MTP auto-erase step.
                        if (WriteHEXToSRAM(isCommandPrompt, device, hexFileName, 0, 0, null)) {
                            Boolean success = false; 
                            if (device.SetMode(WorkingModes.ExecOutOfSRAMMode)) {
                                // Success is set only for a ZW050x chip. After SetMode the code
                                // waits 300 ms and reads the flash state, discarding the value.
                                // Any other chip type that passed the compatibility check ends in
                                // ErrorCantSetChipWorkingMode.
                                if (device.ChipType == ChipTypes.ZW050x) {
                                    Thread.Sleep(300);
                                    device.FlashCheckState();
                                    success = true;
                                }

                                if (success)
                                    ControllerManager.ShowMessage("Write SRAM completed Execute out of SRAM enabled.", 
                                        false, isCommandPrompt, !isCommandPrompt);
                                else
                                    ControllerManager.ShowMessage(Resources.ErrorCantSetChipWorkingMode,
                                        true, isCommandPrompt);
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorCantSetChipWorkingMode,
                                        true, isCommandPrompt);
                            }
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, 
                    true, isCommandPrompt); 
            }
            finally {
                device.Close();
            }
        }

        /// <summary>
        /// Serial port variant using the shared device. The four-argument WriteHEXToSRAM leads to
        /// the private overload, so the MTP is filled with 0x00 before SRAM is written whenever the
        /// auto-erase box is checked.
        /// </summary>
        private void SramWriteAndExecOutOfSram(Boolean isCommandPrompt, String fileName) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgWriteSramProgress, false, isCommandPrompt);
            }
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {

                        String hexFileName;

                        if (isCommandPrompt) {
                            hexFileName = fileName;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.GetSramHexFilePath(
                                (ChipTypes)device.ChipType);
                        }
                        
                        if (WriteHEXToSRAM(isCommandPrompt, device, hexFileName, null)) {
                            Boolean success = false; 
                            if (device.SetMode(WorkingModes.ExecOutOfSRAMMode)) {
                                // Same 300 ms wait and flash state read as the serial API variant,
                                // but through device.Flash.CheckState. The state value is not
                                // used.
                                if (device.ChipType == ChipTypes.ZW050x) {
                                    Thread.Sleep(300);
                                    device.Flash.CheckState();
                                    success = true;
                                }

                                if (success)
                                    ControllerManager.ShowMessage("Write SRAM completed. Execute out of SRAM enabled.", 
                                        false, isCommandPrompt, !isCommandPrompt);
                                else
                                    ControllerManager.ShowMessage(Resources.ErrorCantSetChipWorkingMode,
                                        true, isCommandPrompt);
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorCantSetChipWorkingMode,
                                        true, isCommandPrompt);
                            }
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, 
                    true, isCommandPrompt); 
            }
            finally {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Write RF configuration to SRAM. If sramSettings are null reads them from UI
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="sramSettings"> Sram settings </param>
        public void SramWriteOptions(Boolean isCommandPrompt, IFlashSettings sramSettings) {
            // RF settings were not written
            WriteRfOptionsStatuses result = WriteRfOptionsStatuses.BOTH_Not_WRITTEN;

            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgWriteSramOptionsProgress, false,
                    isCommandPrompt);
            }

            // Shared device. DeviceClose runs in finally before the status is turned into a
            // message.
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        // Command prompt runs use the settings given by the caller. GUI runs
                        // ignore sramSettings and use the form's RF options, which are null unless
                        // a ZW050xForm is the active view.
                        IFlashSettings sramRfSettings = null;
                        if (isCommandPrompt) {
                            sramRfSettings = sramSettings;
                        }
                        else {
                            sramRfSettings = SramGetUserFlashSettings((ChipTypes)device.ChipType);
                        }
                        // The returned status decides the message shown by the switch below, after
                        // the device has been closed.
                        result = device.Memory.WriteSRAMRfOptions(sramRfSettings);

                        // In this method programming mode is left only on the compatible-chip
                        // path; a chip type mismatch leaves it set.
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                            device.SetProgrammingMode(false);
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch {
                // If the exception came before WriteSRAMRfOptions returned, result keeps its
                // starting value, so this error is followed by MsgWriteRfSettingsNone from the
                // switch below.
                ControllerManager.ShowMessage(Resources.ErrorCantWriteSramOptions, 
                    true, isCommandPrompt); 
            }

            finally {
                ControllerManager.DeviceClose();
            }

            // Maps each status to one message. BOTH_Written and BOTH_Not_WRITTEN pass false as the
            // second argument, like the completion messages elsewhere, and the other six cases
            // pass true. A status not listed here shows nothing.
            switch (result) {
                case WriteRfOptionsStatuses.AppSettings_Not_READ:
                    ControllerManager.ShowMessage(Resources.ErrorCantReadAppRfSettings,
                        true, isCommandPrompt);
                    break;
                case WriteRfOptionsStatuses.GeneralSettings_Not_READ:
                    ControllerManager.ShowMessage(Resources.ErrorCantReadGeneralRfSettings,
                        true, isCommandPrompt);
                    break;
                case WriteRfOptionsStatuses.AppSettings_Not_WRITTEN:
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteAppRfSettings,
                        true, isCommandPrompt);
                    break;
                case WriteRfOptionsStatuses.GeneralSettings_Not_WRITTEN:
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteGeneralRfSettings,
                        true, isCommandPrompt);
                    break;
                case WriteRfOptionsStatuses.BOTH_Written:
                    ControllerManager.ShowMessage(Resources.MsgWriteRfSettingsNoErrors, 
                        false, isCommandPrompt);
                    break; 
                case WriteRfOptionsStatuses.BOTH_Not_WRITTEN:
                    ControllerManager.ShowMessage(Resources.MsgWriteRfSettingsNone,
                        false, isCommandPrompt);
                    break;
                case WriteRfOptionsStatuses.FrequencyNotSelected:
                    ControllerManager.ShowMessage(Resources.ErrorRfFrequencyNotSelected,
                        true, isCommandPrompt);
                    break;
                case WriteRfOptionsStatuses.UndefinedRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorUndefinedRfSettings,
                        true, isCommandPrompt);
                    break;
            }
        }

        /// <summary>
        /// Returns the RF options of the window only for a ZW050x chip while a ZW050xForm is the
        /// active view. In every other case it returns null, and the callers then store no RF
        /// values into the image.
        /// </summary>
        private IFlashSettings SramGetUserFlashSettings(ChipTypes chipType) {
            IFlashSettings userInput = null;

            if (ControllerManager.ActiveView != null) {
                // The test is on the controller's active view, so an open ZW050xForm that is not
                // the active view still yields null.
                if (chipType == ChipTypes.ZW050x &&
                    ControllerManager.ActiveView is ZW050xForm) {
                    userInput = ControllerManager.Actions.ProgrammerActions.GetUserFlashSettings(chipType);
                }
            }
            return userInput;
        }
        
        /// <summary>
        /// Called when crc check button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnCrcCheckClick(object sender, EventArgs e) {
            // Same port check and interface dispatch as the SRAM handlers.
            if (ControllerManager.DocumentModel.PortInfo != null) {
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { CrcCheckRun(false); },
                        Resources.MsgWriteSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { 
                            ControllerManager.DeviceInit();
                            // Passes progInterface itself, which equals the serial API value
                            // inside this branch.
                            CrcCheckRun(false, ControllerManager.DocumentModel.PortInfo, 
                                progInterface);
                            ControllerManager.RestoreSelectedDevice();
                        },
                        Resources.MsgWriteSramProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }


        /// <summary>
        /// Both CRC check overloads run the chip's CRC check over the flash image and read the
        /// state after 500 ms, as the flash write does; state 0x02 is a pass.
        /// </summary>
        public void CrcCheckRun(bool isCommandPrompt, Win32PnPEntityClass portInfo, int progInterface) {
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        // Any return value is ignored. The outcome is read from the flash state
                        // after the wait.
                        device.FlashRunCRCCheck();
                        Thread.Sleep(500);
                        ShowCrcCheckResult(isCommandPrompt, device.FlashCheckState());
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch (Exception ex) {
                // Shows the exception's own text, not a fixed resource message as the SRAM methods
                // do.
                ControllerManager.ShowMessage(ex.Message, true, isCommandPrompt); 
            }
            finally {
                device.Close();
            }
        }

        /// <summary>
        /// Serial port variant through the shared device. It uses device.Flash.RunCRCCheck and
        /// device.Flash.CheckState in place of the AutoProgDevice calls, with the same 500 ms wait.
        /// </summary>
        public void CrcCheckRun(bool isCommandPrompt) {
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        device.Flash.RunCRCCheck();
                        Thread.Sleep(500);
                        ShowCrcCheckResult(isCommandPrompt, device.Flash.CheckState());
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch (Exception ex) {
                ControllerManager.ShowMessage(ex.Message, true, isCommandPrompt); 
            }
            finally {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Compares the state byte with CrcDone for equality. Any other value, including CrcDone
        /// together with other set bits, counts as a failure. {1:X2} prints two uppercase hex
        /// digits, for example 10 as 0A.
        /// </summary>
        private void ShowCrcCheckResult(bool isCommandPrompt, byte state) {
            if (state == (byte)Constants.StateBits.CrcDone)
                ControllerManager.ShowMessage(String.Format("CRC check passed. State: {0} {1:X2}", 
                    (Constants.StateBits)state, state), false, isCommandPrompt);
            else
                ControllerManager.ShowMessage(String.Format("CRC check failed. State: {0} {1:X2}", 
                    (Constants.StateBits)state, state), true, isCommandPrompt);
        }

        /// <summary>
        /// Called when Lock Bits Set using Auto Power Mode (APM) button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnLockBitsSetAPMClick(object sender, EventArgs e) {
            // Builds the same nine-byte layout as OnLockBitsSetClick: eight 0xFF sector bytes,
            // meaning no sector is protected, then the lock byte.
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                List<byte> data = new List<byte>();
                for (int i = 0; i < 8; i++) {
                    data.Add(0xFF);
                }
                // 0xFD is 11111101, so only bit 1 is cleared. This is the bit that
                // OnLockBitsSetClick clears for Autoprog0CheckBox and that OnLockBitsReadClick
                // reads back into it.
                data.Add(0xFD);
                // The form's check boxes and sector text are not read by this handler.
                ControllerManager.Actions.ProgrammerActions.OnLockBitsSetZW050x(data, false);
            }
        }

        /// <summary>
        /// Called when Lock Bits button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnLockBitsSetClick(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                // Any exception while building the list, such as a bad sector number from
                // GetProtectSector, is shown in a message box, and nothing is sent to the device.
                try {
                    List<byte> lockBits = new List<byte>();

                    // All ones means nothing is locked, and each checked box clears one bit.
                    // Example: all three boxes checked give 0xF8; only read back protection gives
                    // 0xFE.
                    byte lockByte = 0xFF;
                    if (ControllerManager.ZW050xForm.ReadBackProtectionCheckBox.Checked)
                        lockByte = SetBit(lockByte, 0, false);
                    if (ControllerManager.ZW050xForm.Autoprog0CheckBox.Checked)
                        lockByte = SetBit(lockByte, 1, false);
                    if (ControllerManager.ZW050xForm.Autoprog1CheckBox.Checked)
                        lockByte = SetBit(lockByte, 2, false);
                    
                    // An empty text box or the placeholder sends eight 0xFF sector bytes, so the
                    // list is always sectors first and then the lock byte.
                    if (!String.IsNullOrEmpty(ControllerManager.ZW050xForm.ProtectSectorTextBox.Text) && ControllerManager.ZW050xForm.ProtectSectorTextBox.Text != NO_SECTORS_PROTECTED) {
                        // GetProtectSector returns an empty list only for the placeholder, which
                        // this branch excludes, so eight sector bytes are added here.
                        List<byte> sectors = GetProtectSector(ControllerManager.ZW050xForm.
                            ProtectSectorTextBox.Text);
                        if (sectors.Count > 0) {
                            lockBits.AddRange(sectors);
                        }
                    } else {
                        for (int i = 0; i < 8; i++) {
                            lockBits.Add(0xFF);
                        }
                    }
                    
                    // The lock byte is always the ninth byte, matching index 8, which
                    // OnLockBitsReadClick reads.
                    lockBits.Add(lockByte);

                    ControllerManager.Actions.ProgrammerActions.OnLockBitsSetZW050x(lockBits, false);
                }
                catch (Exception ae) {
                    ControllerManager.ShowMessage(ae.Message, MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Turns sector text into eight bytes in which a cleared bit marks a protected sector:
        /// sector n is bit n % 8 of byte n / 8. For "1-3, 9", byte 0 becomes 0xF1, byte 1 becomes
        /// 0xFD, and the rest stay 0xFF.
        /// </summary>
        private List<byte> GetProtectSector(String protectSectorsText) {
            // Initially all sectors are unprotected
            List<byte> protectFlag = new List<byte>();
            // The placeholder yields an empty list. The caller in OnLockBitsSetClick filters it
            // out before calling.
            if (protectSectorsText != NO_SECTORS_PROTECTED) {
                // 64 sector bits, all set, so any sector not named in the text stays unprotected.
                for (int i = 0; i < 8; i++) {
                    protectFlag.Add(0xFF);
                }

                // remove space chars from "Protected sectors" string
                // eg "1-3, 5-7, 9, 11-13, 15" means that sector 1,2,3,5,6,7,9,11,12,13,15 are locked
                protectSectorsText = protectSectorsText.Replace(" ", "");

                // Empty pieces, such as the one after a trailing comma, fail TryParse below and
                // are skipped.
                foreach (String str in protectSectorsText.Split(','))
                {
                    if (str.Contains("-"))
                    {
                        // A piece with more than one hyphen splits into more than two parts and is
                        // skipped without an error.
                        String[] sectors = str.Split('-');
                        if (sectors.Length == 2)
                        {
                            // Inclusive range: "11-13" visits 11, 12 and 13. A range whose start
                            // is above its end adds nothing. A non-numeric end point, or a leading
                            // hyphen as in "-5", makes int.Parse throw FormatException.
                            for (int i = int.Parse(sectors[0]); i < int.Parse(sectors[1]) + 1; i++)
                            {
                                // A sector outside 0 to 63 throws ApplicationException, which
                                // OnLockBitsSetClick shows in a message box. Sectors already
                                // handled in the same call are not sent.
                                if (i < 0 || i >= 64)
                                {
                                    throw new ApplicationException("Invalid LockBit value: '" + 
                                        sectors[1] + "'");
                                }

                                // Other protected sectors
                                int index = i;

                                if (index > 7)
                                {
                                    // index - index / 8 * 8 equals index % 8 for these
                                    // non-negative values, so sector 13 becomes bit 5 of byte 1.
                                    // Sectors 0 to 7 already equal their bit position, so both
                                    // branches set the same bit.
                                    index = index - index / 8 * 8;
                                    protectFlag[i / 8] = SetBit(
                                        protectFlag[i / 8], (byte)index, false);
                                }
                                else
                                {
                                    protectFlag[i / 8] = SetBit(
                                        protectFlag[i / 8], (byte)index, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        int sector = 0;
                        // A single piece that does not parse, including an empty piece, is ignored
                        // rather than rejected.
                        if (int.TryParse(str, out sector))
                        {
                            if (sector < 0 || sector >= 64)
                            {
                                throw new ApplicationException(
                                    "Invalid LockBit value: '" + sector.ToString() + "'");
                            }

                            // Protect sectors
                            int index = int.Parse(str);

                            if (index > 7)
                            {
                                // Same reduction for single sectors: sector 63 becomes bit 7 of
                                // byte 7.
                                index = index - index / 8 * 8;
                                protectFlag[sector / 8] = SetBit(
                                    protectFlag[sector / 8], (byte)index, false);
                            }
                            else
                            {
                                protectFlag[sector / 8] = SetBit(
                                    protectFlag[sector / 8], (byte)index, false);
                            }
                        }
                    }
                }
            }
            return protectFlag;
        }

        #endregion

        #region HelperMethods
        /// <summary>
        /// Returns value with one bit set or cleared. Example: SetBit(0xFF, 2, false) gives 0xFB,
        /// and SetBit(0x00, 0, true) gives 0x01.
        /// </summary>
        private Byte SetBit(Byte value, Byte bitPosition, Boolean bitValue)
        {
            if (bitValue)
            {
                value |= (Byte)(1 << bitPosition);
            }
            else
            {
                // ~ works on int and gives a negative number; the Byte cast keeps the low eight
                // bits, which form the mask, so ~(1 << 2) becomes 0xFB.
                value &= (Byte)~(1 << bitPosition);
            }
            return value;
        }
        #endregion helper

        /// <summary>
        /// Called when Lock Bits Read button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnLockBitsReadClick(object sender, EventArgs e) {
            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                // Expects eight sector bytes followed by the lock byte. Any other count leaves the
                // form unchanged.
                List<byte> lockBits = ControllerManager.Actions.ProgrammerActions.OnLockBitsReadZW050x(false);
                if (lockBits.Count == 9) {
                    // Set Read Back protection (0) - 1 is unprotected, 0 is protected
                    ControllerManager.ZW050xForm.ReadBackProtectionCheckBox.Checked = (lockBits[8] & 1) == 0;
                    // Autoprog0 (1) - 1 is unprotected, 0 is protected
                    ControllerManager.ZW050xForm.Autoprog0CheckBox.Checked = (lockBits[8] & 2) == 0;
                    // Autoprog1 (2) - 1 is unprotected, 0 is protected
                    ControllerManager.ZW050xForm.Autoprog1CheckBox.Checked = (lockBits[8] & 4) == 0;

                    // Converts cleared sector bits back into the same text format that
                    // GetProtectSector parses, so the sector text can be sent again through
                    // OnLockBitsSetClick.
                    String protectSectorText = GetProtectSectorText(lockBits);
                    if (!String.IsNullOrEmpty(protectSectorText)) {
                        ControllerManager.ZW050xForm.ProtectSectorTextBox.Text = protectSectorText;
                    }
                    else {
                        // If no sector bit is cleared the result is an empty string, and the
                        // placeholder is shown instead.
                        ControllerManager.ZW050xForm.ProtectSectorTextBox.Text = NO_SECTORS_PROTECTED;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the numbers of all cleared sector bits in ascending order, then joins runs of
        /// consecutive numbers into ranges.
        /// </summary>
        private String GetProtectSectorText(List<byte> lockBits) {
            List<int> sectors = new List<int>();

            // Get protected sectors
            int i = 0;
            for (; i < 8; i++) {
                byte sectorByte = lockBits[i];
                for (int j = 0; j < 8; j++) {
                    // The sector number is byte index * 8 + bit, so a cleared bit 3 in byte 2 is
                    // sector 19.
                    if ((sectorByte & (1 << j)) == 0) {
                        sectors.Add(i * 8 + j);
                    }
                }
            }

            // Build a text like "1-3, 5-7, 9, 11-13, 15"
            String protectedSectorsText = "";

            // Trace for sectors 1, 2, 3, 5, 9: "1"; then "1-" at 2; no change at 3; "1-3, 5" at 5,
            // where the open run is closed with the previous number; and "1-3, 5, 9" at 9.
            for (i = 0; i < sectors.Count; i++) {
                if (i == 0) {
                    protectedSectorsText = sectors[i].ToString();
                }
                else {
                    if (sectors[i] - sectors[i - 1] == 1) {
                        // A trailing hyphen marks an open run. It is added only once, however long
                        // the run is.
                        if (!protectedSectorsText.EndsWith("-")) {
                            protectedSectorsText += "-";
                        }
                    }
                    else {
                        // A gap closes an open run with the run's last number before adding the
                        // new one. Without an open run, the new number is just appended after a
                        // comma.
                        if (protectedSectorsText.EndsWith("-")) {
                            protectedSectorsText += sectors[i - 1] + ", " +
                                   sectors[i];
                        }
                        else {
                            protectedSectorsText += ", " + sectors[i];
                        }
                    }
                }
            }

            // After the loop, i equals sectors.Count, so sectors[i - 1] is the last sector. This
            // closes a run that reaches the end: 4 and 5 become "4-5". An empty list never ends
            // with a hyphen, so no index is read then.
            if (protectedSectorsText.EndsWith("-")) {
                protectedSectorsText += sectors[i - 1];
            }

            return protectedSectorsText;
        }

        /// <summary>
        /// Called when the DocumentModelStateChanged event is fired <br/>
        /// Set GUI interface in proper position
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnDocumentModelStateChanged(object sender, EventArgs e) {
            // Both the event and the call marshalled to the UI thread go through the private
            // overload below.
            OnDocumentModelStateChanged();
        }

        /// <summary>
        /// Parameterless delegate type that Invoke uses to run OnDocumentModelStateChanged again on
        /// the UI thread.
        /// </summary>
        private delegate void OnDocumentModelStateChangedDelegate();

        /// <summary>
        /// Called when mtp auto erase check box is checked / unchecked.
        /// Show warning message if user checked check box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        internal void OnMtpAutoEraseClick(object sender, EventArgs e) {
            // Acts only for a check box placed on a ZW050xForm, and shows the note only when the
            // box is checked.
            if (sender is CheckBox) {
                CheckBox mtpAutoEraseCheckBox = (CheckBox)sender;
                Form form = mtpAutoEraseCheckBox.FindForm();
                if (form != null) {
                    if (form is ZW050xForm) {
                        // IsMtpAutoEraseSelected reads the box on ControllerManager.ZW050xForm,
                        // not the sender, so the note follows the click only when they are the
                        // same control.
                        if (IsMtpAutoEraseSelected()) {
                            ControllerManager.ShowMessage(Resources.MsgMtpAutoEraseNote, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when the DocumentModelStateChanged event is fired <br/>
        /// Set GUI interface in proper position
        /// </summary>
        private void OnDocumentModelStateChanged() {

            if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed) {
                // This method should always be called on GUI thread.
                if (ControllerManager.ZW050xForm.InvokeRequired) {
                    // When called from another thread, Invoke runs this same method on the form's
                    // UI thread and waits; that second call then takes the else branch.
                    ControllerManager.ZW050xForm.Invoke(new
                        OnDocumentModelStateChangedDelegate(OnDocumentModelStateChanged));
                } else {

                    // Calibrate and program stays enabled whatever files are selected.
                    ControllerManager.ZW050xForm.CalibrateAndProgramButton.Enabled = true;

                    // The chained assignment gives both EEPROM buttons the same value: enabled
                    // only when an EEPROM hex file is selected for ZW050x.
                    ControllerManager.ZW050xForm.EepromProgramButton.Enabled = 
                        ControllerManager.ZW050xForm.EepromCompareButton.Enabled = 
                        ControllerManager.DocumentModel.EepromHexFileSelected(ChipTypes.ZW050x);

                    // Write and run, compare, and write for SRAM all follow whether an SRAM hex
                    // file is selected for ZW050x.
                    ControllerManager.ZW050xForm.SramWriteAndRunModeButton.Enabled =
                        ControllerManager.ZW050xForm.SramCompareButton.Enabled =
                        ControllerManager.ZW050xForm.SramWriteButton.Enabled =
                        ControllerManager.DocumentModel.SramHexFileSelected(ChipTypes.ZW050x);

                    // MTP program and compare are enabled together once an MTP hex file is
                    // selected.
                    ControllerManager.ZW050xForm.MtpProgramButton.Enabled =
                        ControllerManager.ZW050xForm.MtpCompareButton.Enabled =
                        ControllerManager.DocumentModel.MtpHexFileSelected(ChipTypes.ZW050x);

                    if (ControllerManager.DocumentModel != null &&
                        ControllerManager.DocumentModel.PortInfo != null) {
                        // The programming interface follows the port's manufacturer text, and the
                        // first match wins. The first test picks the serial port application
                        // interface when IsAtmegaDetected is set and the serial API otherwise. The
                        // second test picks I2C. Any other port gets the serial API.
                        if (ControllerManager.DocumentModel.PortInfo.Manufacturer.Contains("Silicon")) {
                            if (ControllerManager.IsAtmegaDetected)
                                ControllerManager.ZW050xForm.SetProgrammingInterface(
                                    (int)ProgInterface.SerialPortApplicationProgrammingInterface);
                            else
                                ControllerManager.ZW050xForm.SetProgrammingInterface(
                                    (int)ProgInterface.SerialApiProgrammingInterface);
                        }
                        else if (ControllerManager.DocumentModel.PortInfo.Manufacturer.Contains("Sigma")) {
                            ControllerManager.ZW050xForm.SetProgrammingInterface(
                                (int)ProgInterface.I2cApplicationProgrammingInterface);
                        }
                        else {
                            ControllerManager.ZW050xForm.SetProgrammingInterface(
                                (int)ProgInterface.SerialApiProgrammingInterface);
                        }
                    }
                }
            }
        }

        public void OnKeyDown(object sender, KeyEventArgs e) { 
            // Each shortcut calls the click handler with null sender and arguments, which those
            // handlers do not read.
            if (e.Control && e.KeyCode == Keys.O) {
                OnFlashBrowseHexFileClick(null, null);
            }

            // Ctrl+C requires Alt to be up, so Ctrl+Alt+C reaches only the SRAM compare below.
            // Across all the checks, one key press triggers at most one action.
            if (e.Control && !e.Alt && e.KeyCode == Keys.C) {
                ControllerManager.Actions.ZW050xFormActions.OnCrcCheckClick(null, null);
            }

            if (e.Control && e.Alt && e.KeyCode == Keys.R) {
                ControllerManager.Actions.ZW050xFormActions.OnSramReadClick(null, null);
            }

            if (e.Control && e.Alt && e.KeyCode == Keys.W) {
                ControllerManager.Actions.ZW050xFormActions.OnSramWriteClick(null, null);
            }

            if (e.Control && e.Alt && e.KeyCode == Keys.C) {
                ControllerManager.Actions.ZW050xFormActions.OnSramCompareClick(null, null);
            }

            if (e.Control && e.Alt && e.KeyCode == Keys.P) {
                ControllerManager.Actions.ZW050xFormActions.OnSramWriteAndRunModeClick(null, null);
            }

            if (e.Control && e.Alt && e.KeyCode == Keys.M) {
                ControllerManager.Actions.ZW050xFormActions.OnMtpReadClick(null, null);
            }
        }

        /// <summary>
        /// Check if mtp auto erase check box is checked
        /// </summary>
        /// <returns>True if check box is checked, otherwise false</returns>
        public bool IsMtpAutoEraseSelected() {
            // False when no ZW050x form exists, so MtpAutoErase then does nothing.
            bool isMtpAutoEraseSelected = false;
            if (ControllerManager.ZW050xForm != null) {
                isMtpAutoEraseSelected = ControllerManager.ZW050xForm.MtpAutoEraseCheckBox.Checked;
            }
            return isMtpAutoEraseSelected;
        }

        /// <summary>
        /// If MTP auto erase is selected, the MTP is erased and the device is put back <br/>
        /// into programming mode before SRAM is written.
        /// </summary>
        /// <param name="device"> Device that is programmed </param>
        /// <returns> True if erase was not needed or programming mode was set again, otherwise false </returns>
        public bool MtpAutoErase(IDevice device) {
            bool result = true;
            // Erasing means filling the MTP with 0x00. The results of SwitchMTP and FillMTP are
            // not checked; only re-entering programming mode decides the return value.
            if (IsMtpAutoEraseSelected()) {
                device.Memory.SwitchMTP(true);
                device.Memory.FillMTP(0x00);
                device.Memory.SwitchMTP(false);
                // Programming mode is set again after the MTP access. A false result stops the
                // SRAM write in WriteHEXToSRAM with ErrorCantSetProgrammingMode.
                result = device.SetProgrammingMode(true);
            }
            return result;
        }

        /// <summary>
        /// Called when mtp read button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnMtpReadClick(object sender, EventArgs e) {
            // The MTP handlers use only the shared serial port device path, with no interface
            // dispatch.
            if (ControllerManager.DocumentModel.PortInfo != null) {
                ControllerManager.DoAction(
                    delegate { MtpRead(false, null); },
                    Resources.MsgReadMtpProgress, false);
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Read content of device mtp
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="fileName"> Name of mtp hex file </param>
        public void MtpRead(Boolean isCommandPrompt, String fileName) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgReadMtpProgress, false, isCommandPrompt);
            }

            byte[] data = null;
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {

                        // Without a write LED, no MTP access happens and ErrorCantReadMtp is
                        // shown.
                        IDeviceLed led = device.Leds.GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                        if (led != null) {
                            led.SetState(true);

                            // MTP must be switched in before ReadMTP, and it is switched out again
                            // right after the read, even when the read fails.
                            if (device.Memory.SwitchMTP(true)) {
                                if (!device.Memory.ReadMTP()) {
                                    ControllerManager.ShowMessage(Resources.ErrorCantReadMtp, 
                                        true, isCommandPrompt); 
                                }
                                device.Memory.SwitchMTP(false);

                                // Copies whatever Buffer holds after the read into a new array for
                                // output.
                                if (device.Memory.Buffer != null) {
                                    data = HexFileHelper.BlankArray(device.Memory.Buffer.Length, 0);
                                    for (int i = 0; i < device.Memory.Buffer.Length; i++) {
                                        data[i] = device.Memory.Buffer[i];
                                    }
                                }
                            } else {
                                ControllerManager.ShowMessage(Resources.ErrorCantInitMtp, 
                                    true, isCommandPrompt); 
                            }

                            led.SetState(false);
                        } else {
                            ControllerManager.ShowMessage(Resources.ErrorCantReadMtp, 
                                    true, isCommandPrompt); 
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt); 
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch {
                // On an exception, MTP is switched out again before the error is shown.
                device.Memory.SwitchMTP(false);
                ControllerManager.ShowMessage(Resources.ErrorCantReadMtp, 
                    true, isCommandPrompt);
            }
            finally {
                // Unlike the SRAM reads, leaving programming mode sits in finally here, so it also
                // runs after an exception or a chip type mismatch.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                ControllerManager.DeviceClose();
            }

            if (data != null) {
                if (isCommandPrompt) {
                    try {

                        if (data.Length > 0) {
                            TextWriter writer = new StreamWriter(fileName);
                            // The MTP dump is written starting at offset 0, with no shift.
                            writer.Write(HexFileHelper.WriteIntelHexFile(data, 0, data.Length, 16, 0, false));
                            writer.Close();
                        }
                        ControllerManager.ShowMessage(Resources.MsgMtpReadFinished, false, isCommandPrompt);
                    } catch (Exception ex) {
                        Console.WriteLine(ex.Message);
                        return;
                    }
                } else {
                    ControllerManager.ShowConsoleInfo(HexFileHelper.WriteIntelHexFile(data, 0, data.Length, 16, 0, false));
                    ControllerManager.ShowMessage(Resources.MsgMtpReadFinished, false, false, true);
                }
            }
        }

        /// <summary>
        /// Called when mtp erase button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnMtpEraseClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                ControllerManager.DoAction(
                    delegate { MtpErase(false); },
                    Resources.MsgEraseMtpProgress, false);
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Erase MTP (Multiple-Time programmable) of device
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        public void MtpErase(Boolean isCommandPrompt) {
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(Resources.MsgEraseMtpProgress, false, isCommandPrompt);
            }
            
            IDevice device = ControllerManager.DeviceOpen();

            try {
                // Same structure as MtpRead, but nothing is read back or written to a file.
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Write);
                        if (led != null) {
                            led.SetState(true);

                            if (device.Memory.SwitchMTP(true)) {
                                // The whole MTP is filled with 0x00. A false result shows
                                // ErrorCantEraseMtp.
                                if (device.Memory.FillMTP(0x00)) {
                                    ControllerManager.ShowMessage(Resources.MsgMtpEraseFinished, false, 
                                        isCommandPrompt, true);
                                } else {
                                    ControllerManager.ShowMessage(Resources.ErrorCantEraseMtp, 
                                        true, isCommandPrompt); 
                                }
                            } else {
                                ControllerManager.ShowMessage(Resources.ErrorCantInitMtp, 
                                    true, isCommandPrompt); 
                            }

                            // MTP is switched out on every path through the LED block, including
                            // when switching it in failed.
                            device.Memory.SwitchMTP(false);
                            led.SetState(false);
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt); 
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt); 
                }
            } 
            catch  {
                // On an exception, MTP is switched out before the error is shown, and finally
                // still leaves programming mode.
                device.Memory.SwitchMTP(false);
                ControllerManager.ShowMessage(Resources.ErrorCantEraseMtp, 
                    true, isCommandPrompt);
            }
            finally {
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Called when the MTPProgramButton is clicked <br/>
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnMTPProgramClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                ControllerManager.DoAction(
                    delegate { MtpProgram(false, null); },
                    Resources.MsgProgramMtpProgress, false);
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Program chip mtp
        /// </summary>
        /// <param name="isCommandPrompt"> True if programing from command line </param>
        /// <param name="fileName"> Mtp hex file name (used for command prompt only, othervise
        /// mtp hex file from user interface is read) </param>
        public void MtpProgram(Boolean isCommandPrompt, String fileName) {
            Boolean success = false;
            if (isCommandPrompt) {
                ControllerManager.ShowMessage(
                    Resources.MsgProgramMtpProgress, false, isCommandPrompt);
            }
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        String hexFileName;

                        if (isCommandPrompt) {
                            // Command prompt runs use the given file. GUI runs use the MTP path
                            // stored for this chip type.
                            hexFileName = fileName;
                        } else {
                            hexFileName = ControllerManager.DocumentModel.
                                GetMtpHexFilePath((ChipTypes)device.ChipType);
                        }

                        if (!String.IsNullOrEmpty(hexFileName) && 
                            File.Exists(hexFileName)) {
                            // The image is sized with device.Memory.MtpSize before writing. A null
                            // result shows ErrorHexFileReadingFailed.
                            byte[] data = HexFileHelper.GetBytes(HexFileHelper.
                                ReadIntelHexFile(hexFileName, 0), 
                                device.Memory.MtpSize, 0);
                            if (data != null) {
                                IDeviceLed led = device.Leds.
                                    GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                                if (led != null) {
                                    led.SetState(true);

                                    if (device.Memory.SwitchMTP(true)) {
                                        // Clean MTP memory first
                                        device.Memory.FillMTP(0x00);

                                        // The write follows the 0x00 fill. The fill's own result
                                        // is not checked; only WriteMTP decides success.
                                        if (device.Memory.WriteMTP(data, true)) {
                                            success = true;
                                        }
                                        else {
                                            ControllerManager.ShowMessage(
                                                Resources.ErrorProgramMtpFailed, 
                                                true, isCommandPrompt); 
                                        }
                                        device.Memory.SwitchMTP(false);
                                    }
                                    else {
                                        ControllerManager.ShowMessage(Resources.ErrorCantInitMtp, 
                                            true, isCommandPrompt); 
                                    }
                                    led.SetState(false);
                                }
                                else {
                                    ControllerManager.ShowMessage(Resources.ErrorCantProgramMtp, 
                                        true, isCommandPrompt); 
                                }
                            } 
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorHexFileReadingFailed, 
                                    true, isCommandPrompt);
                            }
                        }
                        else {
                            if (String.IsNullOrEmpty(hexFileName)) {
                                ControllerManager.ShowMessage(
                                    Resources.ErrorMtpHexFileNotSpecified, 
                                    true, isCommandPrompt);
                            }
                            else {
                                ControllerManager.ShowMessage(
                                    String.Format("{0} does not exists.", hexFileName),  
                                    true, isCommandPrompt);
                            }
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true, isCommandPrompt);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true, isCommandPrompt);
                }
            } 
            catch  {
                device.Memory.SwitchMTP(false);
                ControllerManager.ShowMessage(
                    Resources.ErrorCantProgramMtp, true, isCommandPrompt);
            }
            
            finally {
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                ControllerManager.DeviceClose();
            }

            // The completion message waits until the device is closed, and is shown only after a
            // successful WriteMTP.
            if (success) {
                ControllerManager.ShowMessage(Resources.MsgMtpProgramFinished, false, 
                    isCommandPrompt, !isCommandPrompt);
            }
        }

        /// <summary>
        /// Called when the MTP Compare button is clicked 
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnMTPCompareClick(object sender, EventArgs e) {
            // compareResult is set inside the delegate and read after DoAction returns, so the
            // message below relies on DoAction having run the delegate by then. Any failed step
            // leaves it false and also shows ErrorCompareMtpFailed.
            Boolean compareResult = false;
            if (ControllerManager.DocumentModel.PortInfo != null) {
                ControllerManager.DoAction(
                    delegate {
                        IDevice device = ControllerManager.DeviceOpen();
                        try {
                            if (device.SetProgrammingMode(true)) {
                                device.ReadSignatureBits();
                                if (ControllerManager.Actions.CommonActions.
                                    CheckDeviceChipTypeCompatibility(device)) {
                                    // Always uses the MTP path stored in the document model. This
                                    // handler has no command prompt form, so its messages pass no
                                    // console flag.
                                    String hexFileName = ControllerManager.DocumentModel.
                                        GetMtpHexFilePath((ChipTypes)device.ChipType);
                                    if (!String.IsNullOrEmpty(hexFileName) && 
                                        File.Exists(hexFileName)) {
                                        byte[] data = HexFileHelper.GetBytes(HexFileHelper.
                                            ReadIntelHexFile(hexFileName, 0),
                                            device.Memory.MtpSize, 0);
                                        if (data != null) {
                                            IDeviceLed led = device.Leds.GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                                            if (led != null) {
                                                led.SetState(true);

                                                if (device.Memory.SwitchMTP(true)) {
                                                    if (device.Memory.ReadMTP()) {
                                                        // device.Memory.Compare is called with the file
                                                        // image only after ReadMTP succeeded.
                                                        compareResult = device.Memory.Compare(data);
                                                    }
                                                    else {
                                                        ControllerManager.ShowMessage(
                                                            Resources.ErrorCantReadMtp, true); 
                                                    }
                                                    device.Memory.SwitchMTP(false);
                                                    led.SetState(false);
                                                }
                                                else {
                                                    ControllerManager.ShowMessage(
                                                        Resources.ErrorCantInitMtp, true); 
                                                }
                                            }
                                            else {
                                                ControllerManager.ShowMessage(
                                                    Resources.ErrorCantCompareMtp,true); 
                                            }
                                        } 
                                        else {
                                            ControllerManager.ShowMessage(
                                                Resources.ErrorHexFileReadingFailed, true);
                                        }
                                    }
                                    else {
                                        if (String.IsNullOrEmpty(hexFileName)) {
                                            ControllerManager.ShowMessage(
                                                Resources.ErrorMtpHexFileNotSpecified, true);
                                        }
                                        else {
                                            ControllerManager.ShowMessage(
                                                String.Format("{0} does not exists.", hexFileName), true);
                                        }
                                    }
                                }
                                else {
                                    ControllerManager.ShowMessage(
                                        Resources.MsgIncorrectChipType, true); 
                                }
                            }
                            else {
                                ControllerManager.ShowMessage(
                                    Resources.ErrorCantSetProgrammingMode, true); 
                            }
                        } 
                        catch  {
                            device.Memory.SwitchMTP(false);
                            ControllerManager.ShowMessage(
                                Resources.ErrorCantCompareMtp, true);
                        }
                        finally {
                            if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                            ControllerManager.DeviceClose();
                        }
                    }, Resources.MsgReadMtpProgress, false);

                if (compareResult) {
                    ControllerManager.ShowMessage(Resources.MsgCompareMtpSuccesful, false);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCompareMtpFailed, true);
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Called when NVR Write button is clicked
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnNvrWriteButtonClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                // A new NVRData is filled, so fields the form does not show, such as ProtocolData
                // and APP_DATA, keep the values NVRData starts with. Array fields from the form
                // must also match its default lengths.
                NVRData nvrData = new NVRData();
                // MapForm2NVRData fills nvrData on the UI thread before it returns.
                MapForm2NVRData(ControllerManager.ZW050xForm, nvrData);

                int progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { NvrDataWrite(false, nvrData); },
                        Resources.MsgWriteNvrProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate {
                            ControllerManager.DeviceInit();
                            // The serial API worker gets the same nvrData that was filled before
                            // DoAction.
                            NvrDataWrite(false, nvrData, 
                                ControllerManager.DocumentModel.PortInfo, 
                                (int)ProgInterface.SerialApiProgrammingInterface); 
                            ControllerManager.RestoreSelectedDevice();
                        },
                        Resources.MsgWriteNvrProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Write device NVR using serial port programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="nvrData"> NVR to be written</param>
        public void NvrWrite(Boolean isCommandPrompt, byte[] nvrData, IDevice device) {
            try {
                if (nvrData != null) {
                    // nvrData must hold at least 256 bytes. Bytes 9 to 255 are written and bytes 0
                    // to 8 are skipped. Any exception shows the write error.
                    for (int i = 9; i < 0x100; i++) {
                        // (byte)i is exact, because i stays below 0x100.
                        device.Memory.WriteNvrByte((byte)i, nvrData[i]);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr, true, isCommandPrompt);
            }
            finally {
            }
        }

        /// <summary>
        /// Write device nvr register using serial api programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="nvrData"> NVR data collection</param>
        public void NvrWrite(Boolean isCommandPrompt, byte[] nvrData, AutoProgDevice device) {
             try {
                if (nvrData != null) {
                    // Same address range as the IDevice overload: bytes 9 to 255, so nvrData needs
                    // at least 256 entries.
                    for (int i = 9; i < 0x100; i++) {
                        device.WriteNvrByte((byte)i, nvrData[i]);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr, true, isCommandPrompt);
            }
            finally {
            }
        }

        /// <summary>
        /// Write device NVR register using serial api programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="nvrData"> Nvr data to be written </param>
        public void NvrDataWrite(Boolean isCommandPrompt, NVRData nvrData, 
            Win32PnPEntityClass portInfo, int progInterface) {
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, 
                ControllerManager);

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        if (nvrData != null) {
                            // Reads the NVR from address 0. The emptiness test and the rewrite
                            // below both index this buffer up to 255.
                            byte[] buffer = device.ReadNvr(0);

                            // When bytes 9 to 255 are all 0xFF, the NVR is written field by field
                            // without erasing flash.
                            if (IsEmpty(buffer, 0xFF)) {
                                // Field addresses: REV 16, CCAL 17, PINS 18, NVMCS 19, SAWC from
                                // 20, SAWB 23, NVMT 24, NVMS from 25, NVMP from 27, UUID from 29,
                                // IDVEN from 45, IDPROD from 47, TXCAL1 49, TXCAL2 50,
                                // ProtocolData from 51, CRC16 from 126 and APP_DATA from 128. Each
                                // array must end before the next field starts; UUID, for example,
                                // has room for 16 bytes, from 29 to 44.
                                device.WriteNvrByte(16, nvrData.REV);
                                device.WriteNvrByte(17, nvrData.CCAL);
                                device.WriteNvrByte(18, nvrData.PINS);
                                device.WriteNvrByte(19, nvrData.NVMCS);
                                // Arrays are written at start + index. SAWC[0] goes to 20 and, for
                                // a three-byte SAWC, SAWC[2] goes to 22, just before SAWB at 23.
                                for (int i = 20; i < nvrData.SAWC.Length + 20; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.SAWC[i - 20]);
                                }
                                device.WriteNvrByte(23, nvrData.SAWB);
                                device.WriteNvrByte(24, nvrData.NVMT);
                                for (int i = 25; i < nvrData.NVMS.Length + 25; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.NVMS[i - 25]);
                                }
                                for (int i = 27; i < nvrData.NVMP.Length + 27; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.NVMP[i - 27]);
                                }
                                for (int i = 29; i < nvrData.UUID.Length + 29; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.UUID[i - 29]);
                                }
                                for (int i = 45; i < nvrData.IDVEN.Length + 45; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.IDVEN[i - 45]);
                                }
                                for (int i = 47; i < nvrData.IDPROD.Length + 47; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.IDPROD[i - 47]);
                                }
                                device.WriteNvrByte(49, nvrData.TXCAL1);
                                device.WriteNvrByte(50, nvrData.TXCAL2);
                                for (int i = 51; i < nvrData.ProtocolData.Length + 51; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.ProtocolData[i - 51]);
                                }

                                // CRC16 starts at 126, so a two-byte CRC ends at 127, just below
                                // APP_DATA at 128.
                                for (int i = 126; i < nvrData.CRC16.Length + 126; i++) {
                                    device.WriteNvrByte((byte)i, nvrData.CRC16[i - 126]);
                                }
                                for (int i = 128; i < nvrData.APP_DATA.Length + 128; i++) {
                                    // APP_DATA runs from 128 upward. The byte cast on the address
                                    // requires it to end at 255.
                                    device.WriteNvrByte((byte)i, nvrData.APP_DATA[i - 128]);
                                }
                            } else {
                                // A non-empty NVR needs confirmation. Answering No writes nothing
                                // and shows no further message.
                                if (ControllerManager.ShowMessage("NVR area is not empty. \nModification of NVR will erase the whole Flash Code Memory. \nDo you want to continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                                    // Flash is erased before any NVR byte is rewritten, as the
                                    // prompt warns. IsAsic from the document model is passed
                                    // through.
                                    device.FlashErase(ControllerManager.DocumentModel.IsAsic);
                                    // The fields are patched into the buffer just read, so bytes 9
                                    // to 255 that NVRData does not cover keep their current values
                                    // when the whole range is written back.
                                    buffer[16] = nvrData.REV;
                                    buffer[17] = nvrData.CCAL;
                                    buffer[18] = nvrData.PINS;
                                    buffer[19] = nvrData.NVMCS;
                                    for (int i = 20; i < nvrData.SAWC.Length + 20; i++) {
                                        buffer[i] = nvrData.SAWC[i - 20];
                                    }
                                    buffer[23] = nvrData.SAWB;
                                    buffer[24] = nvrData.NVMT;
                                    for (int i = 25; i < nvrData.NVMS.Length + 25; i++) {
                                        buffer[i] = nvrData.NVMS[i - 25];
                                    }
                                    for (int i = 27; i < nvrData.NVMP.Length + 27; i++) {
                                        buffer[i] = nvrData.NVMP[i - 27];
                                    }
                                    for (int i = 29; i < nvrData.UUID.Length + 29; i++) {
                                        buffer[i] = nvrData.UUID[i - 29];
                                    }
                                    for (int i = 45; i < nvrData.IDVEN.Length + 45; i++) {
                                        buffer[i] = nvrData.IDVEN[i - 45];
                                    }
                                    for (int i = 47; i < nvrData.IDPROD.Length + 47; i++) {
                                        buffer[i] = nvrData.IDPROD[i - 47];
                                    }
                                    buffer[49] = nvrData.TXCAL1;
                                    buffer[50] = nvrData.TXCAL2;
                                    for (int i = 51; i < nvrData.ProtocolData.Length + 51; i++) {
                                        buffer[i] = nvrData.ProtocolData[i - 51];
                                    }
                                    for (int i = 126; i < nvrData.CRC16.Length + 126; i++) {
                                        buffer[i] = nvrData.CRC16[i - 126];
                                    }
                                    for (int i = 128; i < nvrData.APP_DATA.Length + 128; i++) {
                                        buffer[i] = nvrData.APP_DATA[i - 128];
                                    }

                                    // Writes back bytes 9 to 255. Bytes 0 to 8 are never written,
                                    // matching NvrWrite and the range that IsEmpty checks.
                                    for (int i = 9; i < 0x100; i++) {
                                        device.WriteNvrByte((byte)i, buffer[i]);
                                    }
                                }
                            }
                        }
                        else {
                            ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr);
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr, true, isCommandPrompt);
            }
            finally {
                // Leaving programming mode and closing the device both happen in finally, after
                // any outcome.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                    device.SetProgrammingMode(false);
                device.Close();
            }
        }

        /// <summary>
        /// Write device NVR register using serial port programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <param name="nvrData"> Nvr data to be written </param>
        public void NvrDataWrite(Boolean isCommandPrompt, NVRData nvrData) {
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        IDeviceLed led = device.Leds.GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                        if (led != null) {
                            led.SetState(true);
                            if (nvrData != null) {
                                // Same read, emptiness test and field map as the serial API
                                // overload, but through device.Memory and with the write LED lit.
                                byte[] buffer = device.Memory.ReadNvr(0);

                                if (!isCommandPrompt) {
                                    ControllerManager.ShowConsoleInfo(String.Empty);
                                }

                                if (IsEmpty(buffer, 0xFF)) {
                                    device.Memory.WriteNvrByte(16, nvrData.REV);
                                    device.Memory.WriteNvrByte(17, nvrData.CCAL);
                                    device.Memory.WriteNvrByte(18, nvrData.PINS);
                                    device.Memory.WriteNvrByte(19, nvrData.NVMCS);
                                    // The counter is a byte, so each field must end below address
                                    // 256, or the loop would never reach its bound. APP_DATA uses
                                    // an int counter instead.
                                    for (byte i = 20; i < nvrData.SAWC.Length + 20; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.SAWC[i - 20]);
                                    }
                                    device.Memory.WriteNvrByte(23, nvrData.SAWB);
                                    device.Memory.WriteNvrByte(24, nvrData.NVMT);
                                    for (byte i = 25; i < nvrData.NVMS.Length + 25; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.NVMS[i - 25]);
                                    }
                                    for (byte i = 27; i < nvrData.NVMP.Length + 27; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.NVMP[i - 27]);
                                    }
                                    for (byte i = 29; i < nvrData.UUID.Length + 29; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.UUID[i - 29]);
                                    }
                                    for (byte i = 45; i < nvrData.IDVEN.Length + 45; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.IDVEN[i - 45]);
                                    }
                                    for (byte i = 47; i < nvrData.IDPROD.Length + 47; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.IDPROD[i - 47]);
                                    }
                                    device.Memory.WriteNvrByte(49, nvrData.TXCAL1);
                                    device.Memory.WriteNvrByte(50, nvrData.TXCAL2);
                                    for (byte i = 51; i < nvrData.ProtocolData.Length + 51; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.ProtocolData[i - 51]);
                                    }
                                    for (byte i = 126; i < nvrData.CRC16.Length + 126; i++) {
                                        device.Memory.WriteNvrByte(i, nvrData.CRC16[i - 126]);
                                    }
                                    for (int i = 128; i < nvrData.APP_DATA.Length + 128; i++) {
                                        device.Memory.WriteNvrByte((byte)i, nvrData.APP_DATA[i - 128]);
                                    }
                                } else {
                                    // A confirmed rewrite erases flash through device.Flash.Erase
                                    // and then writes back the patched buffer, as the serial API
                                    // overload does.
                                    if (ControllerManager.ShowMessage("NVR area is not empty. \nModification of NVR will erase the whole Flash Code Memory. \nDo you want to continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                                        device.Flash.Erase(ControllerManager.DocumentModel.IsAsic);
                                        buffer[16] = nvrData.REV;
                                        buffer[17] = nvrData.CCAL;
                                        buffer[18] = nvrData.PINS;
                                        buffer[19] = nvrData.NVMCS;
                                        for (byte i = 20; i < nvrData.SAWC.Length + 20; i++) {
                                            buffer[i] = nvrData.SAWC[i - 20];
                                        }
                                        buffer[23] = nvrData.SAWB;
                                        buffer[24] = nvrData.NVMT;
                                        for (byte i = 25; i < nvrData.NVMS.Length + 25; i++) {
                                            buffer[i] = nvrData.NVMS[i - 25];
                                        }
                                        for (byte i = 27; i < nvrData.NVMP.Length + 27; i++) {
                                            buffer[i] = nvrData.NVMP[i - 27];
                                        }
                                        for (byte i = 29; i < nvrData.UUID.Length + 29; i++) {
                                            buffer[i] = nvrData.UUID[i - 29];
                                        }
                                        for (byte i = 45; i < nvrData.IDVEN.Length + 45; i++) {
                                            buffer[i] = nvrData.IDVEN[i - 45];
                                        }
                                        for (byte i = 47; i < nvrData.IDPROD.Length + 47; i++) {
                                            buffer[i] = nvrData.IDPROD[i - 47];
                                        }
                                        buffer[49] = nvrData.TXCAL1;
                                        buffer[50] = nvrData.TXCAL2;
                                        for (byte i = 51; i < nvrData.ProtocolData.Length + 51; i++) {
                                            buffer[i] = nvrData.ProtocolData[i - 51];
                                        }
                                        for (byte i = 126; i < nvrData.CRC16.Length + 126; i++) {
                                            buffer[i] = nvrData.CRC16[i - 126];
                                        }
                                        for (int i = 128; i < nvrData.APP_DATA.Length + 128; i++) {
                                            buffer[i] = nvrData.APP_DATA[i - 128];
                                        }

                                        for (int i = 9; i < 0x100; i++) {
                                            device.Memory.WriteNvrByte((byte)i, buffer[i]);
                                        }
                                    }
                                }
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr);
                            }
                            // The LED goes off after the field writes, after a declined or
                            // confirmed rewrite, and after a null nvrData.
                            led.SetState(false);
                        }
                        else {
                            ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr);
                        }
                    }
                    else {
                        // In this method only the exception message passes the command prompt
                        // flag; the other messages are shown without it.
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode); 
                }
            } 
            catch {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteNvr, true, isCommandPrompt);
            }
            finally {
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Tests only bytes 9 to 255, the range the NVR writers touch, so bytes 0 to 8 may hold
        /// anything. The buffer must have at least 256 entries.
        /// </summary>
        private bool IsEmpty(byte[] buffer, byte emptyValue) {
            bool result = true;
            for (int i = 9; i < 0x100; i++) {
                if (buffer[i] != emptyValue) {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Called when the NvrReadButton is clicked <br/>
        /// </summary>
        /// <param name="sender"> The source of the event. </param>
        /// <param name="e"> An EventArgs that contains no event data. </param>
        public void OnNvrReadButtonClick(object sender, EventArgs e) {
            if (ControllerManager.DocumentModel.PortInfo != null) {
                // readData is assigned inside the delegates and tested after DoAction returns, so
                // this relies on DoAction the same way OnMTPCompareClick does.
                NVRData readData = null;
                int progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate { readData = NvrDataRead(false); },
                        Resources.MsgReadNvrProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface) {
                    ControllerManager.DoAction(
                        delegate {
                            ControllerManager.DeviceInit();
                            readData = NvrDataRead(false, 
                                ControllerManager.DocumentModel.PortInfo, 
                                (int)ProgInterface.SerialApiProgrammingInterface); 
                            ControllerManager.RestoreSelectedDevice();
                        },
                        Resources.MsgReadNvrProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface) {
                }


                // A null result shows ErrorCantReadNvr here too, so a failed read can show both
                // the worker's message and this one.
                if (readData != null) {
                    // MapNVRData2Form posts the update with BeginInvoke, so the boxes may refresh
                    // after the message below appears.
                    MapNVRData2Form(ControllerManager.ZW050xForm, readData);
                    ControllerManager.ShowMessage(Resources.MsgReadROMDone, false, 
                        ControllerManager.IsConsoleMode);
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantReadNvr, true, 
                        ControllerManager.IsConsoleMode);
                }
            }
            else {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected);
            }
        }

        /// <summary>
        /// Read device nvr register using serial api programming interface
        /// </summary>
        /// <returns> NVR data </returns>
        public byte[] NvrRead(Boolean isCommandPrompt, AutoProgDevice device) {
            // Returns null when ReadNvr returns null or throws. Exceptions are swallowed without a
            // message; a null result shows ErrorCantReadNvr.
            byte[] readData = null;

            try {
                readData = device.ReadNvr(0);
                if (readData == null) {
                    ControllerManager.ShowMessage(Resources.ErrorCantReadNvr); 
                }
            } 
            catch {}
            finally {
            }

            return readData;
        }

        /// <summary>
        /// Read device nvr register using serial port programming interface
        /// </summary>
        /// <returns> NVR data </returns>
        public byte[] NvrRead(Boolean isCommandPrompt, IDevice device) {
            // Same rule through device.Memory: null on failure, with a message only when ReadNvr
            // returned null.
            byte[] readData = null;

            try {
                readData = device.Memory.ReadNvr(0);
                if (readData == null) {
                    ControllerManager.ShowMessage(Resources.ErrorCantReadNvr); 
                }
            } 
            catch {}
            finally {
            }

            return readData;
        }

        /// <summary>
        /// Read device nvr register using serial api programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <returns> NVRData with read data </returns>
        public NVRData NvrDataRead(Boolean isCommandPrompt, Win32PnPEntityClass portInfo,
            int progInterface) {
            // Forwards with readWholeNvr false and turns the returned bytes into NVRData with the
            // explicit NVRData cast.
            return (NVRData)NvrDataRead(isCommandPrompt, portInfo, progInterface,
                false);
        }

        /// <summary>
        /// Read device nvr register using serial api programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <returns> NVR data </returns>
        public byte[] NvrDataRead(Boolean isCommandPrompt, Win32PnPEntityClass portInfo, 
            int progInterface, Boolean readWholeNvr) {
            // result stays null on any failure. Exceptions are swallowed, so the caller sees only
            // the null.
            byte[] result = null;
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        byte[] buffer = device.ReadNvr(0);
                        if (buffer != null) {
                            result = buffer;
                            if (!isCommandPrompt) {
                                // In the GUI, the NVR is also dumped as Intel hex to the console
                                // view, starting at offset 0.
                                ControllerManager.ShowConsoleInfo(HexFileHelper.WriteIntelHexFile(buffer,
                                    0, buffer.Length, 16, 0xFF, false));
                            }
                        }
                        else {
                            ControllerManager.ShowMessage(Resources.ErrorCantReadNvr, 
                                true); 
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true); 
                }
            } 
            catch (Exception) { }
            finally {
                // Leaving programming mode is in finally here, so it also runs after a chip type
                // mismatch or an exception.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                device.Close();
            }

            return result;
        }

        /// <summary>
        /// Read device nvr register using serial port programming interface
        /// </summary>
        /// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
        /// <returns> NVR data </returns>
        public byte[] NvrDataRead(Boolean isCommandPrompt, Boolean readWholeNvr) {
            byte[] result = null;
            IDevice device = ControllerManager.DeviceOpen();

            try {
                if (device.SetProgrammingMode(true)) {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.
                        CheckDeviceChipTypeCompatibility(device)) {
                        // Without a write LED, nothing is read and ErrorCantReadNvr is shown.
                        IDeviceLed led = device.Leds.GetByType(Pridevex.ZWave.Enums.LedTypes.Write);
                        if (led != null) {
                            led.SetState(true);

                            byte[] buffer = device.Memory.ReadNvr(0);
                            if (buffer != null) {
                                result = buffer;
                                if (!isCommandPrompt) {
                                    ControllerManager.ShowConsoleInfo(HexFileHelper.WriteIntelHexFile(buffer,
                                        0, buffer.Length, 16, 0xFF, false));
                                }
                            }
                            else {
                                ControllerManager.ShowMessage(Resources.ErrorCantReadNvr, true); 
                            }

                            led.SetState(false);
                        }
                        else {
                            ControllerManager.ShowMessage(Resources.ErrorCantReadNvr, true); 
                        }
                    }
                    else {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, 
                            true);
                    }
                }
                else {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, 
                        true); 
                }
            } 
            catch {
            }
            finally {
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                ControllerManager.DeviceClose();
            }

            return result;
        }

        /// <summary>
        /// Read device nvr register using serial port programming interface
        /// </summary>
        /// <returns> NVRData with read data </returns>
        public NVRData NvrDataRead(Boolean isCommandPrompt) {
            // Serial port counterpart of the conversion above: forwards with readWholeNvr false
            // and casts the bytes to NVRData.
            return (NVRData)NvrDataRead(isCommandPrompt, false);
        }
    }
}
