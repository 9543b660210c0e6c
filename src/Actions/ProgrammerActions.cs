namespace Pridevex.ZWave.Programmer.Actions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    using Pridevex.Framework;
    using Pridevex.ZWave.Devices;
    using Pridevex.ZWave.Events;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Programmer.Properties;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Controllers;
    using Pridevex.ZWave.Programmer.UI;

    /// <summary>
    /// Entry points for the flash erase, read, write, program, calibrate-and-program and compare
    /// commands, and for device reset. Each operation has two forms: one works on the device opened
    /// through ControllerManager (interface 0), the other on an AutoProgDevice built from the port
    /// info and interface number. Every operation follows the same order: enter programming mode,
    /// read the signature bits, check chip compatibility, do the work, then leave programming mode
    /// unless the device is held in reset.
    /// </summary>
    public partial class ProgrammerActions : BaseAction
    {
       private bool _isCommandPrompt = false;

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="controller">ControllerManager instance.</param>
        public ProgrammerActions(ControllerManager controller)
            : base(controller)
        {                
        }

        #region Flash erase

        /// <summary>
        /// Handles Erase button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFlashEraseClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                bool confirmed = true;
                int progInterface = ControllerManager.GetProgrammingInterface();

                // Confirmation is asked only when the active view is ZW050xForm. From any other
                // view the erase starts without a prompt.
                if (ControllerManager.ActiveView is ZW050xForm)
                    confirmed = ControllerManager.ShowMessage("All Flash data will be erased.\nDo you want to continue?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (confirmed)
                {
                    if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                    {
                        // Interface 0 uses the device opened through ControllerManager. Interface
                        // 1 goes through the AutoProg handlers instead.
                        ControllerManager.DoAction(delegate(object cp_sender, EventArgs cp_e) { FlashErase(false); }, Resources.MsgEraseFlashProgress, false, 0);
                    }
                    else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                    {
                        ControllerManager.DoAction(new EventHandler(AutoProgFlashEraseClick), Resources.MsgEraseFlashProgress, false, 0);
                    }
                    else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                    {
                    }
                    
                }
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Interface 1 branch of OnFlashEraseClick: runs FlashErase on the selected port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AutoProgFlashEraseClick(object sender, EventArgs e)
        {
            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            FlashErase(false, ControllerManager.DocumentModel.PortInfo, ControllerManager.GetProgrammingInterface());

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }

        public void DeviceReset(bool isCommandPrompt, Win32PnPEntityClass portInfo, int progInterface)
        {
            if (isCommandPrompt)
                ControllerManager.ShowMessage("Reset device.", false, isCommandPrompt);

            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // The reset is sent only after programming mode is entered and the chip
                        // type passes the compatibility check.
                        device.Reset();
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                ControllerManager.ShowMessage("Can't reset the Device.", true, isCommandPrompt);
            }
            finally
            {
                // Always closes the AutoProgDevice, including after a failed reset, so the port is
                // released.
                device.Close();
            }

        }


        /// <summary>
        /// Method to erase flash memory
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="portInfo"> portInfo</param>
        /// <param name="progInterface"> progInterface</param>
        public void FlashErase(bool isCommandPrompt, Win32PnPEntityClass portInfo, int progInterface)
        {
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgEraseFlashProgress, false, isCommandPrompt);

            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // Erase Flash also erases Nvr!
                        // read NVR and write result to device after flash erase
                        byte[] nvr = device.ReadNvr(0);

                        // The NVR was read just above because erasing flash also clears it. If
                        // that read throws, the erase is never reached, so the chip is left
                        // untouched rather than erased with its settings lost.
                        device.FlashErase(true);

                        // Restores the NVR captured before the erase. It must come after
                        // FlashErase, or the erase would wipe it again.
                        ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvr, device);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    // With HoldDeviceInReset set, the chip stays in programming mode after the
                    // operation, so a following command can start without re-entering it.
                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);

                    ControllerManager.ShowMessage(Resources.MsgEraseROMDone, false, isCommandPrompt, !isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                // Any exception, including one raised during NVR restore, is reported as a
                // flash-erase failure.
                ControllerManager.ShowMessage(Resources.ErrorCantEraseFlash, true, isCommandPrompt);
            }
            finally
            {
                device.Close();
            }
        }

        /// <summary>
        /// Method to erase flash memory
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        public void FlashErase(bool isCommandPrompt)
        {
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgEraseFlashProgress, false, isCommandPrompt);

            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Flash);
                        // The erase runs only when the device reports a Flash LED. Without one,
                        // nothing is erased, but the completion message below is still shown.
                        if (led != null)
                        {
                            led.SetState(true);
                            // Only ZW050x chips get their NVR saved and restored on this path.
                            // Other chip types are erased directly.
                            if (device.ChipType == ChipTypes.ZW050x)
                            {
                                // Erase Flash also erases Nvr!
                                // read NVR and write result to device after flash erase
                                byte[] nvr = device.Memory.ReadNvr(0);

                                // Same order as the AutoProg path: the NVR is read before the
                                // erase and written back after it. If the NVR read fails, nothing
                                // is erased.
                                device.Flash.Erase(ControllerManager.DocumentModel.IsAsic);

                                ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvr, device);
                            }
                            else
                            {
                                device.Flash.Erase(ControllerManager.DocumentModel.IsAsic);
                            }
                            led.SetState(false);
                        }
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);

                    ControllerManager.ShowMessage(Resources.MsgEraseROMDone, false, isCommandPrompt, !isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantEraseFlash, true, isCommandPrompt);
            }
            finally
            {
                // The device opened through ControllerManager is always closed here, even when the
                // erase throws.
                ControllerManager.DeviceClose();
            }
        }

        #endregion

        #region Flash read

        /// <summary>
        /// Handles Read Flash button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFlashReadClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();
                string flashReadData = "";

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate(object cp_sender, EventArgs cp_e) { flashReadData = FlashRead(false, null); }, Resources.MsgReadFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction(new EventHandler(AutoProgReadFlashClick), Resources.MsgReadFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }

                // Shows whatever the delegate has assigned to flashReadData by the time DoAction
                // returns; the interface 1 handler shows its own data.
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) ControllerManager.ShowConsoleInfo(flashReadData);
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Interface 1 branch of OnFlashReadClick: runs FlashRead on the selected port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AutoProgReadFlashClick(object sender, EventArgs e)
        {
            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            ControllerManager.ShowConsoleInfo(FlashRead(false, null, ControllerManager.DocumentModel.PortInfo, ControllerManager.GetProgrammingInterface()));

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }

        /// <summary>
        /// Method to read flash memory
        /// </summary>
        /// <param name="isCommandPrompt">Cmd or GUI</param>
        /// <param name="fileName">Name of the file</param>
        /// <param name="portInfo">portInfo</param>
        /// <param name="progInterface">progInterface</param>
        /// <returns>String representation of dev. memory (empty if failed)</returns>
        public string FlashRead(bool isCommandPrompt, string fileName, Win32PnPEntityClass portInfo, int progInterface)
        {
            string programmingStatusesStr = "";

            // Stored on the instance so that later progress updates from this read use the same
            // command-line or window mode.
            _isCommandPrompt = isCommandPrompt;

            bool result = false;
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgReadFlashProgress, false, isCommandPrompt);
            string flashReadHandlerResult = "";

            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            // Progress display is switched on before the try block, so it is on even if entering
            // programming mode fails.
            ControllerManager.ChangeProgressInfo(ProgressStatuses.TurnOn, 0, 0, _isCommandPrompt);
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // attach progress changed event
                        device.FlashProgressChanged += new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
                        byte[] dataBuffer = device.FlashRead(ControllerManager.DocumentModel.IsAsic);
                        // Detaches the handler so that repeated reads don't accumulate
                        // subscriptions. A new delegate for the same instance and method compares
                        // equal, so this removes the one added above.
                        device.FlashProgressChanged -= new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);

                        // Converts the whole buffer, starting at offset 0, into Intel HEX text
                        // with 16 data bytes per record. Constants.BLANK_VALUE is passed as the
                        // blank-byte value.
                        flashReadHandlerResult = HexFileHelper.WriteIntelHexFile(dataBuffer, 0, dataBuffer.Length, 16, Constants.BLANK_VALUE, false);
                        result = true;
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch (Exception exception)
            {
                ControllerManager.ShowMessage(Resources.ErrorCantReadFlash, true, isCommandPrompt);
            }
            finally
            {
                device.Close();
            }

            // The readout is saved to a file only in command-line mode, only when a file name is
            // given, and only when the read produced text. A write error clears result, which
            // suppresses the done message, but the hex text is still returned.
            if (isCommandPrompt)
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(flashReadHandlerResult))
                        {
                            using (TextWriter OutputFile = new StreamWriter(fileName))
                                OutputFile.Write(flashReadHandlerResult);
                        }
                    }
                    catch (Exception exception)
                    {
                        // In command-line mode the save error goes straight to the console.
                        Console.WriteLine(exception.Message);
                        result = false;
                    }
                }
            }

            if (result)
                ControllerManager.ShowMessage(Resources.MsgReadROMDone + programmingStatusesStr, false, isCommandPrompt);

            return flashReadHandlerResult;
        }

        /// <summary>
        /// Converts Programming State Byte to a string of the set flags
        /// </summary>
        /// <param name="state">Programming State Byte</param>
        /// <returns>String representation</returns>
        private string ProgrammingStateByteToString(byte state)
        {
            string retString = "";
            // Each bit of the state byte maps to one flag text, from bit 0 (0x01) up to bit 7
            // (0x80).
            if ((state & (byte)Constants.StateBits.CrcBusy) != 0) retString += "CRC busy,";
            if ((state & (byte)Constants.StateBits.CrcDone) != 0) retString += "CRC done,";
            if ((state & (byte)Constants.StateBits.CrcFailed) != 0) retString += "CRC failed,";
            if ((state & (byte)Constants.StateBits.WriteBusy) != 0) retString += "Write Operation busy,";
            if ((state & (byte)Constants.StateBits.WriteFailed) != 0) retString += "Write Operation failed,";
            if ((state & (byte)Constants.StateBits.ContOperationRefused) != 0) retString += "Cont operation refused,";
            if ((state & (byte)Constants.StateBits.DevelopmentModeEnabled) != 0) retString += "Development mode enabled,";
            if ((state & (byte)Constants.StateBits.ExecSramModeEnabled) != 0) retString += "Exec SRAM mode enabled,";

            // The brackets are added and the trailing comma is dropped only when at least one flag
            // is set. Example: 0x03 gives "(CRC busy,CRC done)", and 0x00 gives "".
            if (retString.Length > 0)
            {
                retString = retString.Insert(0, "(");
                retString = retString.Remove(retString.Length - 1);
                retString = retString + ")";
            }
            return retString;
        }

        /// <summary>
        /// Reads Programming States (FlashWriteOtpStats, FlashSate)
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>Device programming statuses as String</returns>
        private string ReadProgrammingStatusesString(IDevice device)
        {
            // read write OTP stats
            string retString = "";
            // Any failure while reading the statuses is swallowed, leaving an empty string, so a
            // status error never fails the surrounding flash read.
            try
            {
                // Only ZW040x chips are queried. For every other chip type the method returns an
                // empty string.
                if (device.ChipType == ChipTypes.ZW040x)
                {
                    byte state = device.ReadState();
                    short programmingCounter = device.ReadWriteOtpStats();
                    retString = string.Format("\nWrite OTP Stats = {0}, State = 0x{1:X2} ",
                        programmingCounter, state) + ProgrammingStateByteToString(state);
                }
            }
            catch
            {
            }
            return retString;
        }

        /// <summary>
        /// Method to read flash memory for UI
        /// </summary>
        /// <param name="isCommandPrompt">Cmd or GUI</param>
        /// <param name="fileName">Name of the file</param>
        /// <returns>String representation of dev. memory (empty if failed)</returns>
        public string FlashRead(bool isCommandPrompt, string fileName)
        {
            //last programming stored programming statuses
            string programmingStatusesStr = "";

            _isCommandPrompt = isCommandPrompt;

            bool result = false;
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgReadFlashProgress, false, isCommandPrompt);
            string flashReadHandlerResult = "";

            IDevice device = ControllerManager.DeviceOpen();

            // Progress display is switched on before the device work starts, matching the AutoProg
            // read.
            ControllerManager.ChangeProgressInfo(ProgressStatuses.TurnOn, 0, 0, _isCommandPrompt);

            try
            {                
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Flash);
                        if (led != null)
                        {
                            led.SetState(true);

                            device.Flash.ProgressChanged += new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
                            device.Flash.Read(ControllerManager.DocumentModel.IsAsic);
                            // Unsubscribes after the read so that repeated reads don't stack
                            // handlers on the same Flash object.
                            device.Flash.ProgressChanged -= new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);

                            // Runs while the chip is still in programming mode, before it may be
                            // taken out below. On chip types other than ZW040x the result is an
                            // empty string.
                            programmingStatusesStr = ReadProgrammingStatusesString(device);

                            byte[] dataBuffer = device.Flash.GetBytes();
                            // Same Intel HEX conversion as the AutoProg path: whole buffer, offset
                            // 0, 16-byte records.
                            flashReadHandlerResult = HexFileHelper.WriteIntelHexFile(dataBuffer, 0, dataBuffer.Length, 16, Constants.BLANK_VALUE, false);
                            
                            led.SetState(false);
                            result = true;
                        }
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch (Exception exception)
            {
                ControllerManager.ShowMessage(Resources.ErrorCantReadFlash, true, isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }

            // Same file-saving rules as the AutoProg read: command line only, file name required,
            // non-empty readout required. A save error suppresses the done message but the text is
            // still returned.
            if (isCommandPrompt)
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(flashReadHandlerResult))
                        {
                            using (TextWriter OutputFile = new StreamWriter(fileName))
                                OutputFile.Write(flashReadHandlerResult);
                        }
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception.Message);
                        result = false;
                    }
                }
            }

            if (result)
                ControllerManager.ShowMessage(Resources.MsgReadROMDone + programmingStatusesStr, false, isCommandPrompt);

            return flashReadHandlerResult;
        }

        #endregion

        #region Flash write

        /// <summary>
        /// Handles Write Flash button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFlashWriteClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate(object cp_sender, EventArgs cp_e) { FlashWrite(false, null, false); }, Resources.MsgWriteFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction(new EventHandler(AutoProgWriteFlashClick), Resources.MsgWriteFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }

            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Interface 1 branch of OnFlashWriteClick: runs FlashWrite on the selected port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AutoProgWriteFlashClick(object sender, EventArgs e)
        {
            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            FlashWrite(false, null, false, ControllerManager.DocumentModel.PortInfo, ControllerManager.GetProgrammingInterface());

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }

        /// <summary>
        /// Method to write Flash memory
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="fileName"> Name of the file</param>
        /// <param name="calibrate"> Calibrate Yes/No</param>
        /// <param name="portInfo"> portInfo</param>
        /// <param name="progInterface"> progInterface</param>
        public void FlashWrite(bool isCommandPrompt, string fileName, bool calibrate, Win32PnPEntityClass portInfo, int progInterface)
        {
            // The first argument false selects plain write. FlashProgram passes true for
            // programming without erase.
            WriteFlash(false, isCommandPrompt, fileName, calibrate, portInfo, progInterface);
        }

        /// <summary>
        /// Method to write flash memory
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="fileName"> Name of the file</param>
        /// <param name="calibrate"> Calibrate Yes/No</param>
        public void FlashWrite(bool isCommandPrompt, string fileName, bool calibrate)
        {
            WriteFlash(false, isCommandPrompt, fileName, calibrate);
        }

        #endregion

        #region Program flash

        /// <summary>
        /// Handles Program Flash button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFlashProgramClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate(object cp_sender, EventArgs cp_e) { FlashProgram(false, null, false); }, Resources.MsgWriteFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction(new EventHandler(AutoProgProgramFlashClick), Resources.MsgWriteFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Interface 1 branch of OnFlashProgramClick: runs FlashProgram on the selected port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AutoProgProgramFlashClick(object sender, EventArgs e)
        {
            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            FlashProgram(false, null, false, ControllerManager.DocumentModel.PortInfo, ControllerManager.GetProgrammingInterface());

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }

        #endregion

        #region Calibrate and Program Flash

        /// <summary>
        /// Handles Calibrate and Program Flash button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFlashCalibrateAndProgramClick(object sender, EventArgs e)
        {
            // The flag is set only for the duration of this handler and is cleared below once
            // DoAction has returned, whether or not a port was selected.
            ControllerManager.DocumentModel.DeviceProgramButtonPressed = true;
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate(object cp_sender, EventArgs cp_e) { FlashProgram(false, null, true); }, Resources.MsgWriteFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction(new EventHandler(AutoProgCalibrateAndProgramFlashClick), Resources.MsgWriteFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            ControllerManager.DocumentModel.DeviceProgramButtonPressed = false;
        }

        /// <summary>
        /// Interface 1 branch of OnFlashCalibrateAndProgramClick: runs FlashProgram with calibration
        /// on the selected port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AutoProgCalibrateAndProgramFlashClick(object sender, EventArgs e)
        {
            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            FlashProgram(false, null, true, ControllerManager.DocumentModel.PortInfo, ControllerManager.GetProgrammingInterface());

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }

        /// <summary>
        /// Method to program flash memory (without erase) and write result to the device
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="fileName"> Name of the file</param>
        /// <param name="calibrate">Calibrate (Yes/No)</param>
        /// <param name="portInfo"> portInfo</param>
        /// <param name="progInterface"> progInterface</param>
        public void FlashProgram(bool isCommandPrompt, string fileName, bool calibrate, Win32PnPEntityClass portInfo, int progInterface)
        {
            // The first argument true selects programming without erase, as opposed to FlashWrite,
            // which passes false.
            WriteFlash(true, isCommandPrompt, fileName, calibrate, portInfo, progInterface);
        }

        /// <summary>
        /// Method to program flash memory (without erase) and write result to the device
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="fileName"> Name of the file</param>
        /// <param name="calibrate">Calibrate (Yes/No)</param>
        public void FlashProgram(bool isCommandPrompt, string fileName, bool calibrate)
        {
            WriteFlash(true, isCommandPrompt, fileName, calibrate);
        }

        #endregion

        #region Compare firmware

        /// <summary>
        /// Handles Compare button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnFlashCompareClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate(object cp_sender, EventArgs cp_e) { FlashCompare(false, null); }, Resources.MsgCompareFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction(new EventHandler(AutoProgCompareFlashClick), Resources.MsgCompareFlashProgress, false, 0);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Interface 1 branch of OnFlashCompareClick: runs FlashCompare on the selected port.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AutoProgCompareFlashClick(object sender, EventArgs e)
        {
            // Initialize communication with several devices
            ControllerManager.DeviceInit();

            FlashCompare(false, null, ControllerManager.DocumentModel.PortInfo, ControllerManager.GetProgrammingInterface());

            // Restore GUI settings for support of a single device.
            ControllerManager.RestoreSelectedDevice();
        }

        /// <summary>
        /// Method to compare flash memory
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="fileName"> Name of the file</param>
        /// <param name="portInfo"> portInfo</param>
        /// <param name="progInterface"> progInterface</param>
        public void FlashCompare(bool isCommandPrompt, string fileName, Win32PnPEntityClass portInfo, int progInterface)
        {
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgCompareFlashProgress, false, isCommandPrompt);

            bool result = false;

            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        byte[] deviceMemoryBytes = device.FlashRead(ControllerManager.DocumentModel.IsAsic);

                        string hexFilePathFull;
                        IFlashSettings rfSettings; 
                        // On the command line the RF options are read from the chip itself. If
                        // that read fails, null is passed to Compare instead of aborting the
                        // comparison. In the window, the hex path and RF settings come from the
                        // user's document settings for this chip type.
                        if (isCommandPrompt)
                        {
                            hexFilePathFull = fileName;
                            // reading rf option type of flash memory
                            try
                            {
                                rfSettings = device.FlashReadRfOptions();
                            }
                            catch
                            {
                                rfSettings = null;
                            }
                        }
                        else
                        {
                            ControllerManager.ShowConsoleInfo("");
                            hexFilePathFull = ControllerManager.DocumentModel.GetFlashHexFilePath((ChipTypes)device.ChipType);
                            rfSettings = GetUserFlashSettings((ChipTypes)device.ChipType);
                        }

                        if (!string.IsNullOrEmpty(hexFilePathFull) && File.Exists(hexFilePathFull))
                        {
                            // The parsed hex file is expanded to the full flash size, and gaps are
                            // filled with the blank value so that it lines up byte for byte with
                            // the device readout.
                            byte[] fileMemoryBytes = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(hexFilePathFull, Constants.BLANK_VALUE), device.FlashSize, Constants.BLANK_VALUE);
                            if (fileMemoryBytes != null)
                            {
                                // A ZW050x image gets the RF options and then its CRC, as Program writes it.
                                if (device.ChipType == ChipTypes.ZW050x)
                                {
                                    bool isCrcOk;
                                    if (rfSettings != null)
                                        rfSettings.StoreToBuffer(device.ChipType, 0, fileMemoryBytes);
                                    fileMemoryBytes = CalculateCrc(fileMemoryBytes, out isCrcOk);
                                }
                                SortedList<int, List<byte[]>> wrongBlocks = null;
                                result = device.Compare(deviceMemoryBytes, rfSettings, fileMemoryBytes, out wrongBlocks);

                                // Receives the mismatching blocks found by Compare, keyed by an
                                // int.
                                ShowCompareResults(wrongBlocks, (ChipTypes)device.ChipType);
                            }
                        }
                        else if (string.IsNullOrEmpty(hexFilePathFull))
                        {
                            ControllerManager.ShowMessage("Hex file is not selected.", true, isCommandPrompt);
                        }
                        else
                        {
                            ControllerManager.ShowMessage(string.Format("{0} does not exists.", hexFilePathFull), true, isCommandPrompt);
                        }

                        // result is still false when the file is missing, not selected or could
                        // not be parsed. In those cases the compare-failed message follows the
                        // specific error shown above.
                        if (result)
                            ControllerManager.ShowMessage(Resources.MsgCompareFlashSuccesful, false, isCommandPrompt);
                        else
                            ControllerManager.ShowMessage(Resources.MsgCompareFlashFailed, true, isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantCompareFlash, true, isCommandPrompt);
            }
            finally
            {
                device.Close();
            }
        }

        #endregion

        #region Flash read options

        /// <summary>
        /// Reads the RF options from the chip through an AutoProgDevice built from the given port
        /// and interface, and shows them in the window of the chip's family.
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        /// <param name="portInfo"> portInfo</param>
        /// <param name="progInterface"> progInterface</param>
        public void FlashReadOptions(bool isCommandPrompt, Win32PnPEntityClass portInfo, int progInterface)
        {
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgReadFlashOptionsProgress, false, isCommandPrompt);

            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);

            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IFlashSettings flashSettings = device.FlashReadRfOptions();
                        ShowFlashOptions((ChipTypes)device.ChipType, flashSettings, isCommandPrompt);

                        ControllerManager.ShowMessage("Read Flash Options completed.", false, isCommandPrompt, !isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantReadFlashOptions, true, isCommandPrompt);
            }
            finally
            {
                device.Close();
            }
        }

        /// <summary>
        /// Reads the RF options from the chip through the device opened by ControllerManager
        /// (interface 0), and shows them in the window of the chip's family.
        /// </summary>
        /// <param name="isCommandPrompt"> Cmd or GUI</param>
        public void FlashReadOptions(bool isCommandPrompt)
        {
            if (isCommandPrompt)
                ControllerManager.ShowMessage(Resources.MsgReadFlashOptionsProgress, false, isCommandPrompt);

            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // read signature bits
                    device.ReadSignatureBits();

                    // Check, that we are trying to program only 020/050 on 020/050, or 400 on 400 is compatible
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IDeviceLed led = device.Leds.GetByType(LedTypes.ActiveLed);
                        if (led != null)
                        {
                            led.SetState(true);
                            IFlashSettings flashSettings = device.Flash.ReadRfOptions();
                            led.SetState(false);

                            ShowFlashOptions((ChipTypes)device.ChipType, flashSettings, isCommandPrompt);

                            ControllerManager.ShowMessage("Read Flash Options completed.", false, isCommandPrompt, !isCommandPrompt);
                        }
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);

                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantReadFlashOptions, true, isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Shows RF options read from the chip: in the window of the chip's family, or, on the
        /// command line, printed in the layout of the compare results.
        /// </summary>
        private void ShowFlashOptions(ChipTypes chipType, IFlashSettings flashSettings, bool isCommandPrompt)
        {
            if (!isCommandPrompt)
            {
                UpdateUserFlashSettings(chipType, flashSettings);
                return;
            }

            StringBuilder builder = new StringBuilder();
            if (chipType == ChipTypes.ZW040x || chipType == ChipTypes.ZW050x)
            {
                builder.AppendLine("           Normal TX Power | Low Tx Power");
                builder.AppendLine("-------------------------------------------");
                builder.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", flashSettings.NormalPowerCh0.ToString("X2"), flashSettings.LowPowerCh0.ToString("X2")));
                builder.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", flashSettings.NormalPowerCh1.ToString("X2"), flashSettings.LowPowerCh1.ToString("X2")));
                builder.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", flashSettings.NormalPowerCh2.ToString("X2"), flashSettings.LowPowerCh2.ToString("X2")));
                if (chipType == ChipTypes.ZW040x)
                    builder.AppendLine("Calibration Value: 0x" + flashSettings.CalibrationValue.ToString("X2"));
            }
            else
            {
                builder.AppendLine("Normal TX Power: 0x" + flashSettings.NormalPower.ToString("X2"));
                builder.AppendLine("Low Tx Power: 0x" + flashSettings.LowPower.ToString("X2"));
                if (chipType == ChipTypes.ZW010x)
                {
                    builder.AppendLine("Rx Match: 0x" + flashSettings.RxMatch.ToString("X2"));
                    builder.AppendLine("Tx Match: 0x" + flashSettings.TxMatch.ToString("X2"));
                }
                builder.AppendLine("Frequency: 0x" + flashSettings.Frequency.ToString("X2"));
            }
            ControllerManager.ShowMessage(builder.ToString().TrimEnd(), false, isCommandPrompt);
        }

        #endregion

    }
}
