/*
 * Runs SPI programmer operations on a device's external EEPROM: erase, read to Intel hex, write
 * from a hex file, compare with a hex file, and read or write the Home ID, plus the next-value
 * calculation for auto-incremented Home IDs. Each device operation follows the same order:
 * DeviceOpen, SetProgrammingMode(true), ReadSignatureBits, chip type check, SwitchEEPROM(true),
 * the transfer inside Programming LED on/off, SwitchEEPROM(false), and then in finally leaving
 * programming mode unless HoldDeviceInReset is set and calling DeviceClose. The click handlers
 * check the port selection and require the SPI interface before they hand a worker to
 * ControllerManager.DoAction. The workers take isCommandPrompt, which picks console or window
 * output, and read and write store it in _isCommandPrompt so the progress handler reports to the
 * same place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Pridevex.Framework;
using Pridevex.ZWave.Controllers;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Enums;
using Pridevex.ZWave.Events;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Forms;
using Pridevex.ZWave.Programmer.Properties;

namespace Pridevex.ZWave.Programmer.Actions
{

    public partial class ProgrammerActions : BaseAction
    {
        /// <summary>
        /// Erases the whole external EEPROM to zeros, sized by Settings.EEPROMSize. The NVR block
        /// and nine lock bits are read before the erase and written back in finally, so user data
        /// and security bits survive the erase. This overload opens and closes the device itself.
        /// </summary>
        public void EEPROMErase(bool isCommandPrompt)
        {
            // Declared outside the try so that finally can still reach the captured NVR data and
            // lock bits after an exception or an early failure.
            byte[] nvrData = null;
            List<byte> listLockBits = new List<byte>();

            // Only the command line path prints the start message here.
            if (isCommandPrompt) ControllerManager.ShowMessage(Resources.MsgEraseEEPROMProgress, false, isCommandPrompt);

            // The device is opened before the try, and finally always closes it again through
            // DeviceClose.
            IDevice device = ControllerManager.DeviceOpen();
            // NONE stays the value while the EEPROM has not been switched in.
            NVMTypes nvmType = NVMTypes.NONE;

            try
            {
                // set programming mode
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    // Both the NVR snapshot and the lock bits must be captured before anything is
                    // erased. If programming mode fails, nvrData stays null and listLockBits
                    // stays empty, so the restore in finally writes no lock bits.
                    nvrData = device.Memory.ReadNvr(0x0);

                    // read and save lock bits
                    for (int i = 0; i < 9; i++)
                        listLockBits.Add(device.ReadLockBit(i));

                    // show info
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // switch EEPROM
                        nvmType = device.Memory.SwitchEEPROM(true);
                        // NONE means the EEPROM could not be enabled, so nothing is erased and
                        // ErrorCantInitEEPROM is reported.
                        if (nvmType != NVMTypes.NONE)
                        {
                            // erase EEPROM
                            var led = device.Leds.GetByType(LedTypes.Programming);
                            // Without a Programming LED the erase is skipped and an error is
                            // shown, but the EEPROM is still switched back at the end of this
                            // branch.
                            if (led != null)
                            {
                                // The LED is on only while the clear runs and is switched off as
                                // soon as ClearEEPROM returns.
                                led.SetState(true);

                                // The erase pattern is a zero buffer exactly Settings.EEPROMSize
                                // bytes long; for a size of 65536 that is 65536 zero bytes passed
                                // to ClearEEPROM.
                                byte[] bufferEeprom = HexFileHelper.BlankArray(ControllerManager.DocumentModel.Settings.EEPROMSize, 0x00);
                                device.Memory.ClearEEPROM(bufferEeprom);

                                led.SetState(false);

                                // The message starts with the chip name from NVMChipTypeToString;
                                // the last argument is the negation of isCommandPrompt, so the
                                // window and the console get different display modes.
                                ControllerManager.ShowMessage(NVMChipTypeToString(nvmType) + Resources.MsgNVMEraseFinished, false, isCommandPrompt, !isCommandPrompt);
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorCantEraseEEPROM, true, isCommandPrompt);

                            // The EEPROM is switched back before finally restores NVR and lock
                            // bits, so those writes run with the EEPROM deselected.
                            device.Memory.SwitchEEPROM(false);
                        }
                        else
                            ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true, isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                // Any exception in the sequence lands here; the EEPROM is switched off first so
                // that the restore in finally starts from the same state as after a normal run.
                device.Memory.SwitchEEPROM(false);
                ControllerManager.ShowMessage(Resources.ErrorCantEraseEEPROM, true, isCommandPrompt);
            }
            finally
            {
                // restore user data and security bits
                ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvrData, device);

                // restore lock bits
                for (int i = 0; i < listLockBits.Count; i++)
                    device.WriteLockBit(i, listLockBits[i]);

                // With HoldDeviceInReset set the chip stays in programming mode (held in reset)
                // after the operation; otherwise programming mode is left here.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);

                // DeviceClose pairs with the DeviceOpen before the try and runs on every path,
                // including failures.
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Same erase, NVR restore and lock bit restore as the overload that opens its own device,
        /// but it works on a device the caller passes in, and its finally still calls
        /// ControllerManager.DeviceClose.
        /// </summary>
        public void EEPROMErase(bool isCommandPrompt, IDevice device)
        {
            // Both are filled only after programming mode is entered; on an earlier failure the
            // lock bit restore loop in finally has zero iterations.
            byte[] nvrData = null;
            List<byte> listLockBits = new List<byte>();

            // Only the command line prints the start message.
            if (isCommandPrompt) ControllerManager.ShowMessage(Resources.MsgEraseEEPROMProgress, false, isCommandPrompt);

            // Stays NONE until SwitchEEPROM succeeds.
            NVMTypes nvmType = NVMTypes.NONE;

            // The caller's device is used as it is, with no DeviceOpen call here.
            try
            {
                // set programming mode
                if (device.SetProgrammingMode(true))
                {
                    // The signature read comes before the NVR and lock bit reads, and the chip
                    // type check further on depends on it.
                    device.ReadSignatureBits();
                    // The NVR snapshot taken from address 0 is what the finally block writes back
                    // after the erase.
                    nvrData = device.Memory.ReadNvr(0x0);

                    // read and save lock bits
                    for (int i = 0; i < 9; i++)
                        listLockBits.Add(device.ReadLockBit(i));

                    // show info
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // switch EEPROM
                        nvmType = device.Memory.SwitchEEPROM(true);
                        // A NONE result means the EEPROM was not switched in, so the erase is
                        // skipped.
                        if (nvmType != NVMTypes.NONE)
                        {
                            // erase EEPROM
                            var led = device.Leds.GetByType(LedTypes.Programming);
                            // The erase runs only when the device has a Programming LED; otherwise
                            // an erase error is reported.
                            if (led != null)
                            {
                                // The LED shows the clear while it runs.
                                led.SetState(true);

                                // A zero-filled buffer of Settings.EEPROMSize bytes fixes both the
                                // erase length and the pattern.
                                byte[] bufferEeprom = HexFileHelper.BlankArray(ControllerManager.DocumentModel.Settings.EEPROMSize, 0x00);
                                // ClearEEPROM writes the whole zero buffer over the external
                                // EEPROM.
                                device.Memory.ClearEEPROM(bufferEeprom);

                                // The LED goes off before the finish message.
                                led.SetState(false);

                                // The chip name prefix comes from the NVM type returned when the
                                // EEPROM was switched in.
                                ControllerManager.ShowMessage(NVMChipTypeToString(nvmType) + Resources.MsgNVMEraseFinished, false, isCommandPrompt, !isCommandPrompt);
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorCantEraseEEPROM, true, isCommandPrompt);

                            // The EEPROM is switched back on both the LED and no-LED paths.
                            device.Memory.SwitchEEPROM(false);
                        }
                        else
                            ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true, isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                // On an exception the EEPROM is switched off before the error message and the
                // restore in finally.
                device.Memory.SwitchEEPROM(false);
                // Every exception in this overload is reported as an erase failure.
                ControllerManager.ShowMessage(Resources.ErrorCantEraseEEPROM, true, isCommandPrompt);
            }
            finally
            {
                // restore user data and security bits
                ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvrData, device);

                // restore lock bits
                for (int i = 0; i < listLockBits.Count; i++)
                    device.WriteLockBit(i, listLockBits[i]);

                // Programming mode is released unless the settings ask to keep the device held in
                // reset.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);

                // The device is closed through the manager, even though it was passed in by the
                // caller.
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Window entry point for reading the EEPROM; it needs a selected port and the SPI
        /// interface, and it passes a null file name because the window path of EEPROMRead prints
        /// the hex text instead of saving it.
        /// </summary>
        public void OnEEPROMReadClick(object sender, EventArgs e)
        {
            // Without a selected port nothing is attempted and MsgInterfaceNotSelected is shown.
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                // The programming interface decides the path; only SPI is handled, and UART and
                // USB get a not-implemented message.
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) //SPI
                    ControllerManager.DoAction((object s, EventArgs p) => EEPROMRead(false, null), Resources.MsgReadEEPROMProgress);
                else // UART and USB
                    ControllerManager.ShowMessage("External NVM Read is not implemented for UART/USB programming interfaces", true);
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Reads the whole EEPROM, sized by Settings.EEPROMSize, into device.Memory.Buffer. From
        /// the command line it saves the data as an Intel hex file with 16-byte records at offset
        /// 0; from the window it prints the hex text to the console view. _isCommandPrompt is
        /// stored so that the progress handler reports to the right output.
        /// </summary>
        internal void EEPROMRead(bool isCommandPrompt, string fileName)
        {
            // Stored in the field so OnDeviceMemoryProgressChanged, which receives only event
            // args, knows where to report progress.
            _isCommandPrompt = isCommandPrompt;
            if (isCommandPrompt) ControllerManager.ShowMessage(Resources.MsgReadEEPROMProgress, false, isCommandPrompt);
            byte[] data = null;
            NVMTypes nvmType = NVMTypes.NONE;

            IDevice device = ControllerManager.DeviceOpen();

			// Resets the progress display to Init with zero counts before any device traffic.
			ControllerManager.ChangeProgressInfo(ProgressStatuses.Init, 0, 0, _isCommandPrompt);

			try
            {
                // set programming mode
                if (device.SetProgrammingMode(true))
                {
                    // Loads the chip signature, which the compatibility check on the next step
                    // uses.
                    device.ReadSignatureBits();
                    // show info
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // switch EEPROM
						nvmType = device.Memory.SwitchEEPROM(true);
						// NONE means the EEPROM could not be selected, so data stays null and
						// nothing is written out afterwards.
						if (nvmType != NVMTypes.NONE)
                        {
                            // read EEPROM
                            var led = device.Leds.GetByType(LedTypes.Programming);
                            if (led != null)
                            {
                                // The read length comes from the settings and is set before
                                // ReadEEPROM, which reads into device.Memory.Buffer.
                                device.Memory.EepromSize = (uint)ControllerManager.DocumentModel.Settings.EEPROMSize;
								led.SetState(true);
                                // The handler is attached only for the length of the read; a new
                                // delegate removes it afterwards because delegates with the same
                                // target and method compare equal.
                                device.Memory.ProgressChanged += new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
								// Progress events raised during the read are forwarded through
								// OnDeviceMemoryProgressChanged.
								device.Memory.ReadEEPROM();
                                device.Memory.ProgressChanged -= new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
                                // data is taken from the buffer only after a read that did not
                                // throw, so data is non-null exactly when the read path ran to the
                                // end.
                                data = device.Memory.Buffer;
                                led.SetState(false);
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorCantReadEEPROM, true, isCommandPrompt);

                            // The EEPROM is switched back whether or not the read ran.
                            device.Memory.SwitchEEPROM(false);
                        }
                        else
                            ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true, isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                // After an exception data is still null, so the output step below is skipped.
                device.Memory.SwitchEEPROM(false);
                ControllerManager.ShowMessage(Resources.ErrorCantReadEEPROM, true, isCommandPrompt);
            }
            finally
            {
                // Programming mode is released unless HoldDeviceInReset is set.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);

                // The device is closed before any file or console output, so output errors cannot
                // leave it open.
                ControllerManager.DeviceClose();
            }

            // Output happens only after a completed read; every failure has already shown its own
            // message.
            if (data != null)
            {
                // The chip name is computed once for both output paths.
                string nvmName = NVMChipTypeToString(nvmType);
                if (isCommandPrompt)
                {
                    try
                    {
                        // With an empty buffer no file is created, but the finished message is
                        // still shown.
                        if (data.Length > 0)
                        {
	                        // File.CreateText creates the file or overwrites an existing one at
	                        // fileName.
	                        TextWriter tw = File.CreateText(fileName);
	                        // The whole buffer is formatted as Intel hex from offset 0 with
	                        // 16-byte records.
	                        tw.Write(HexFileHelper.WriteIntelHexFile(data, 0, data.Length, 0x10, 0, false));
	                        tw.Close();
                        }
						// Shown only after the file was written without an exception.
						ControllerManager.ShowMessage(nvmName + Resources.MsgNVMReadFinished, false, isCommandPrompt);
                    }
                    catch (Exception err)
                    {
                        // A file error is printed to the console and the finished message is
                        // skipped.
                        Console.WriteLine(err.Message);
                    }
                }
                else
                {
                    // In the window the hex text goes to the console view rather than to a file.
                    ControllerManager.ShowConsoleInfo(HexFileHelper.WriteIntelHexFile(data, 0, data.Length, 0x10, 0, false));
                    // The fixed false for isCommandPrompt keeps this message in the window.
                    ControllerManager.ShowMessage(nvmName + Resources.MsgNVMReadFinished, false, false, true);
                }
            }
        }

        /// <summary>
        /// Forwards each memory progress event as status, current and total to the progress
        /// display, using the output mode saved in _isCommandPrompt by the read or write that
        /// started it.
        /// </summary>
        private void OnDeviceMemoryProgressChanged(ProgressChangedEventArgs args)
        {
			// If _isCommandPrompt was last set by another operation, progress follows that value.
			ControllerManager.ChangeProgressInfo(args.ProgressStatus, args.Current, args.Total, _isCommandPrompt);
        }

        /// <summary>
        /// Window entry point for writing the EEPROM; the null file name makes EEPROMWrite take the
        /// hex path from the document model for the device's chip type.
        /// </summary>
        public void OnEEPROMWriteClick(object sender, EventArgs e)
        {
            // A port must be selected before the interface is even queried.
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                // Only SPI is supported; UART and USB get a not-implemented message.
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) //SPI
                    ControllerManager.DoAction((object s, EventArgs p) => EEPROMWrite(false, null), Resources.MsgWriteEEPROMProgress);
                else // UART and USB
                    ControllerManager.ShowMessage("External NVM Write is not implemented for UART/USB programming interfaces", true);
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Loads the hex file into a zero-filled buffer of Settings.EEPROMSize, erases the EEPROM,
        /// and then writes the buffer. Any addresses the file does not cover are written as zero.
        /// The completion message is shown only after the device has been released, and only if
        /// WriteEEPROM returned true.
        /// </summary>
        public void EEPROMWrite(bool isCommandPrompt, string fileName)
        {
            // Saved for the progress handler that is attached during the write.
            _isCommandPrompt = isCommandPrompt;
            // Set only when WriteEEPROM returns true, and checked after the device is closed.
            bool isFinished = false;

            // Only the command line prints the start message.
            if (isCommandPrompt) ControllerManager.ShowMessage(Resources.MsgWriteEEPROMProgress, false, isCommandPrompt);

            // Opened before the try so that finally can close it.
            IDevice device = ControllerManager.DeviceOpen();
			// Progress is reset to Init before the file is read and the device is touched.
			ControllerManager.ChangeProgressInfo(ProgressStatuses.Init, 0, 0, _isCommandPrompt);

			// Keeps NONE unless SwitchEEPROM succeeds, and is used for the chip name in the final
			// message.
			NVMTypes nvmType = NVMTypes.NONE;

            try
            {
                // set programming mode
                if (device.SetProgrammingMode(true))
                {
                    // The signature read feeds the chip type check and device.ChipType, which
                    // selects the window's hex path.
                    device.ReadSignatureBits();

                    // An incompatible chip stops here, before any file is read.
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        string filePath;
                        if (isCommandPrompt)
                            filePath = fileName;
                        else
                            filePath = ControllerManager.DocumentModel.GetEepromHexFilePath((ChipTypes)device.ChipType);

                        // Null or empty paths and missing files are reported separately in the
                        // branches below.
                        if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                        {
                            // read hex file
                            byte[] bufferEeprom = HexFileHelper.BlankArray(ControllerManager.DocumentModel.Settings.EEPROMSize, 0x00);
                            // Only a return value of 0 from ReadIntelHexFile counts as success;
                            // the file data goes into the zero-filled buffer, so addresses not in
                            // the file stay 0.
                            if (HexFileHelper.ReadIntelHexFile(filePath, bufferEeprom, ControllerManager.DocumentModel.Settings.EEPROMSize) == 0)
                            {
                                // switch EEPROM
                                nvmType = device.Memory.SwitchEEPROM(true);
                                // NONE means the EEPROM could not be selected, so nothing is
                                // erased or written.
                                if (nvmType != NVMTypes.NONE)
                                {
                                    // Attached before the LED check and removed after
                                    // SwitchEEPROM(false), so progress from both the clear and the
                                    // write is forwarded.
                                    device.Memory.ProgressChanged += new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
                                    // write EEPROM
                                    var led = device.Leds.GetByType(LedTypes.Programming);
                                    if (led != null)
                                    {
                                        // The LED stays on across both the erase and the write.
                                        led.SetState(true);

                                        // erase EEPROM before writing it
                                        byte[] bufferEraseEeprom = HexFileHelper.BlankArray(ControllerManager.DocumentModel.Settings.EEPROMSize, 0x00);
                                        // A full zero erase runs before every write, so the final
                                        // content equals the loaded buffer even where earlier data
                                        // existed.
                                        device.Memory.ClearEEPROM(bufferEraseEeprom);

                                        // write eeprom content
                                        if (device.Memory.WriteEEPROM(bufferEeprom))
                                        {
                                            // The success message is deferred until the device has
                                            // been released.
                                            isFinished = true;
                                        }
                                        else
                                            ControllerManager.ShowMessage(Resources.ErrorCantWriteEEPROM, true, isCommandPrompt);
                                        
										// The LED is switched off on both write outcomes.
										led.SetState(false);
                                    }
                                    else
                                        ControllerManager.ShowMessage(Resources.ErrorCantWriteEEPROM, true, isCommandPrompt);

                                    // The EEPROM is switched back before the handler is detached.
                                    device.Memory.SwitchEEPROM(false);
                                    // Detaching uses a new delegate, which matches the attached
                                    // one by target and method.
                                    device.Memory.ProgressChanged -= new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
                                }
                                else
                                    ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true, isCommandPrompt);
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorHexFileReadingFailed, true, isCommandPrompt);
                        }
                        else if (string.IsNullOrEmpty(filePath))
                            ControllerManager.ShowMessage(Resources.ErrorEEPROMHexFileNotSpecified, true, isCommandPrompt);
                        else
                            ControllerManager.ShowMessage(string.Format("{0} does not exists.", filePath), true, isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch (Exception)
            {
                // Exceptions, including those from hex file parsing, switch the EEPROM off and
                // report a write failure.
                device.Memory.SwitchEEPROM(false);
                ControllerManager.ShowMessage(Resources.ErrorCantWriteEEPROM, true, isCommandPrompt);
            }
            finally
            {
                // Programming mode is released unless HoldDeviceInReset is set.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);

                // The device is closed on every path.
                ControllerManager.DeviceClose();
            }

            // No message here on failure, since each failing branch has already shown its error.
            if (isFinished)
            {
                // Uses the NVM type captured when the EEPROM was switched in.
                ControllerManager.ShowMessage(NVMChipTypeToString(nvmType) + Resources.MsgNVMWriteFinished, false, isCommandPrompt, !isCommandPrompt);
            }
				
        }

        /// <summary>
        /// Reads the whole EEPROM and compares it byte by byte with the hex file held in the
        /// document model for the chip type, then shows one success or failure message.
        /// </summary>
        public void OnEEPROMCompareClick(object sender, EventArgs e)
        {
            // The interface is checked before the port here, the reverse of the read and write
            // handlers.
            int progInterface = ControllerManager.GetProgrammingInterface();
            if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) //SPI
            {
                // Set only inside the action when every byte matches; any other outcome, including
                // read errors, ends in the failure message.
                bool compareResult = false;

                if (ControllerManager.DocumentModel.PortInfo != null)
                {
                    // Copied out of the action so the result message can name the chip.
                    NVMTypes nvm_type = NVMTypes.NONE;

                    ControllerManager.DoAction((object s, EventArgs p) =>
                    {
                        // Stays null unless the EEPROM read ran to the end.
                        byte[] data = null;
                        NVMTypes nvmType = NVMTypes.NONE;

                        IDevice device = ControllerManager.DeviceOpen();
						// Progress reporting uses whatever _isCommandPrompt holds from the last
						// read or write, since this handler does not set it.
						ControllerManager.ChangeProgressInfo(ProgressStatuses.Init, 0, 0, _isCommandPrompt);

						try
                        {
                            // set programming mode
                            if (device.SetProgrammingMode(true))
                            {
                                // The chip type from the signature later picks the reference hex
                                // path.
                                device.ReadSignatureBits();

                                // show info
                                if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                                {
                                    // switch EEPROM
                                    nvmType = device.Memory.SwitchEEPROM(true);
                                    // Only a successful switch records the NVM type for the result
                                    // message.
                                    if (nvmType != NVMTypes.NONE)
                                    {
                                        // Copies the local value into the variable captured from
                                        // the handler.
                                        nvm_type = nvmType;
                                        // read EEPROM
                                        var led = device.Leds.GetByType(LedTypes.Programming);
                                        if (led != null)
                                        {
                                            // The read length comes from Settings.EEPROMSize,
                                            // matching the size of the reference buffer built
                                            // below.
                                            device.Memory.EepromSize = (uint)ControllerManager.DocumentModel.Settings.EEPROMSize;
											led.SetState(true);
                                            // Progress is forwarded only during the read itself.
                                            device.Memory.ProgressChanged += new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
											device.Memory.ReadEEPROM();
                                            device.Memory.ProgressChanged -= new ProgressChangedEventHandler(OnDeviceMemoryProgressChanged);
                                            // The device's buffer becomes the data to compare.
                                            data = device.Memory.Buffer;

                                            led.SetState(false);
                                        }
                                        else
                                            ControllerManager.ShowMessage(Resources.ErrorCantReadEEPROM, true);

                                        // The EEPROM is switched back whether or not the read ran.
                                        device.Memory.SwitchEEPROM(false);
                                    }
                                    else
                                        ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true);
                                }
                                else
                                    ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true);
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true);
                        }
                        catch
                        {
                            // On an exception data stays null, so no comparison runs and the
                            // failure message follows.
                            device.Memory.SwitchEEPROM(false);
                            ControllerManager.ShowMessage(Resources.ErrorCantReadEEPROM, true);
                        }
                        finally
                        {
                            // Programming mode is released unless HoldDeviceInReset is set.
                            if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);

                            // The device is closed before the hex file is read and compared.
                            ControllerManager.DeviceClose();
                        }

                        // The comparison runs only with data from a completed read.
                        if (data != null)
                        {
                            // read hex file
                            byte[] referenceData = HexFileHelper.BlankArray(ControllerManager.DocumentModel.Settings.EEPROMSize, 0x00);
                            // The reference file is loaded into a zero-filled buffer of
                            // Settings.EEPROMSize, so addresses the file leaves out must read back
                            // as 0 to match.
                            if (HexFileHelper.ReadIntelHexFile(ControllerManager.DocumentModel.GetEepromHexFilePath((ChipTypes)device.ChipType), referenceData, ControllerManager.DocumentModel.Settings.EEPROMSize) == 0)
                            {
                                // compare both
                                if ((data.Length == referenceData.Length) &&
                                    (ControllerManager.ActiveView is ICompareEeproms))
                                {
                                    // Starts as a match and is cleared at the first differing
                                    // byte.
                                    bool result = true;
                                    // Scans from address 0; for data {1,2,3} against {1,9,3} it
                                    // stops at index 1.
                                    for (int i = 0; i < data.Length; i++)
                                    {
                                        // One differing byte is enough for the compare to fail.
                                        if (data[i] != referenceData[i])
                                        {
                                            result = false;
                                            // No later bytes are checked after a mismatch.
                                            break;
                                        }
                                    }

                                    // Only a full scan without a difference reaches this point
                                    // with result true.
                                    if (result)
                                    {
                                        // The message is chosen only after DoAction returns.
                                        compareResult = true;
                                    }
                                }
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorHexFileReadingFailed, true);
                        }
                    }, Resources.MsgReadEEPROMProgress);

                    // NVMChipTypeToString with NONE gives the name used when no EEPROM was
                    // switched in; an empty name adds nothing to the message.
                    string nvmName = NVMChipTypeToString(nvm_type);
                    // A non-empty chip name goes on its own line under the result text.
                    if (nvmName.Length > 0)
                        nvmName = "\n" + nvmName;
                    // A hex file read failure also ends in the compare failure message, after its
                    // own error.
                    if (compareResult)
                        ControllerManager.ShowMessage(Resources.MsgCompareEepromSuccesful + nvmName, false);
                    else
                        ControllerManager.ShowMessage(Resources.ErrorCompareEepromFailed + nvmName, true);
                }
                else
                    ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
            else // UART and USB
                ControllerManager.ShowMessage("EEPROM Compare is not implemented for UART/USB programming interfaces", true);
        }

        /// <summary>
        /// Reads the Home ID from the EEPROM inside an action and, once a value was returned, hands
        /// it and the chip type to UpdateHomeId.
        /// </summary>
        public void OnReadHomeIdClick(object sender, EventArgs e)
        {
            // Only SPI is handled; the port is checked after the interface.
            int progInterface = ControllerManager.GetProgrammingInterface();
            if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) //SPI
            {
                // Captured from the signature inside the action and used after it by UpdateHomeId.
                ChipTypes deviceChipType = ChipTypes.Unknown;
                // Stays null on every failure path, which suppresses the update and the completion
                // message.
                byte[] homeId = null;
                if (ControllerManager.DocumentModel.PortInfo != null)
                {
                    // Records the NVM type for the completion message.
                    NVMTypes nvm_type = NVMTypes.NONE;
                    ControllerManager.DoAction((object s, EventArgs p) =>
                    {
                        // The device is opened inside the action and closed in its finally.
                        IDevice device = ControllerManager.DeviceOpen();
                        try
                        {
                            // set programming mode
                            if (device.SetProgrammingMode(true))
                            {
                                // Needed before device.ChipType is read on the next line.
                                device.ReadSignatureBits();
                                // Taken before the compatibility check, so it holds the chip type
                                // even when the check fails.
                                deviceChipType = (ChipTypes)device.ChipType;
                                // show info
                                if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                                {
                                    // switch EEPROM
                                    NVMTypes nvmType = NVMTypes.NONE;
                                    // Assigns and tests in one step; NONE means no EEPROM and
                                    // reports ErrorCantInitEEPROM.
                                    if ((nvmType = device.Memory.SwitchEEPROM(true)) != NVMTypes.NONE)
                                    {
                                        // Copies the type to the variable captured from the
                                        // handler.
                                        nvm_type = nvmType;
                                        // read Home ID
                                        var led = device.Leds.GetByType(LedTypes.Programming);
                                        if (led != null)
                                        {
                                            // The LED is looked up again by type for both state
                                            // changes around the read.
                                            device.Leds.GetByType(LedTypes.Programming).SetState(true);
                                            // ReadHomeId returns the raw Home ID bytes taken while
                                            // the EEPROM is selected.
                                            homeId = device.Memory.ReadHomeId();
                                            device.Leds.GetByType(LedTypes.Programming).SetState(false);
                                        }
                                        else
                                            ControllerManager.ShowMessage(Resources.ErrorCantReadHomeId, true);

                                        // The EEPROM is switched back on both LED outcomes.
                                        device.Memory.SwitchEEPROM(false);
                                    }
                                    else
                                        ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true);
                                }
                                else
                                    ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true);
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true);
                        }
                        catch
                        {
                            // On an exception the EEPROM is switched off and homeId stays null.
                            device.Memory.SwitchEEPROM(false);
                            ControllerManager.ShowMessage(Resources.ErrorCantReadHomeId, true);
                        }
                        finally
                        {
                            // Programming mode is released unless HoldDeviceInReset is set.
                            if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);

                            // The device is closed before the view is updated.
                            ControllerManager.DeviceClose();
                        }
                    },
                    Resources.MsgReadHomeIdProgress);

                    // A null value means an error was already shown, so no completion message
                    // follows.
                    if (homeId != null)
                    {
                        // UpdateHomeId gets both the bytes and the chip type read from the
                        // signature.
                        UpdateHomeId(homeId, deviceChipType);
                        // This completion message goes to the window with a chip name prefix.
                        ControllerManager.ShowMessage(NVMChipTypeToString(nvm_type) + " Read Home ID completed.", false, false, true);
                    }
                }
                else
                    ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
            else // UART and USB
                ControllerManager.ShowMessage("Read Home ID is not implemented for UART/USB programming interfaces", true);
        }

        /// <summary>
        /// Window entry point for writing the Home ID; the null string makes WriteHomeId take the
        /// value from the active form through GetHomeId.
        /// </summary>
        public void OnWriteHomeIdClick(object sender, EventArgs e)
        {
            // The port is checked before the interface here.
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();
                // Only SPI is supported; other interfaces get a not-implemented message.
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface) //SPI
                    ControllerManager.DoAction((object s, EventArgs p) =>  WriteHomeId(false, null), Resources.MsgWriteHomeIdProgress);
                else // UART and USB
                    ControllerManager.ShowMessage("Write Home ID is not implemented for UART/USB programming interfaces", true);
            }
            else
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
        }

        /// <summary>
        /// Writes a 4-byte Home ID to the EEPROM; on the command line it parses homeIdString, and
        /// in the window it reads the current form's value through GetHomeId and then shows it with
        /// UpdateHomeId.
        /// </summary>
        public void WriteHomeId(bool isCommandPrompt, string homeIdString)
        {
            // Only the command line prints the start message.
            if (isCommandPrompt) ControllerManager.ShowMessage(Resources.MsgWriteHomeIdProgress, false, isCommandPrompt);

            // Stays null when parsing fails or GetHomeId gives nothing, and then no write happens.
            byte[] homeId = null;
            ChipTypes deviceChipType = ChipTypes.Unknown;
            // Opened before the try and closed in finally.
            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                // set programming mode
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    // The chip type selects which form GetHomeId reads from.
                    deviceChipType = (ChipTypes)device.ChipType;
                    // show info
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // switch EEPROM
                        NVMTypes nvmType = NVMTypes.NONE;
                        // NONE means the EEPROM could not be selected and nothing is written.
                        if ((nvmType = device.Memory.SwitchEEPROM(true)) != NVMTypes.NONE)
                        {
                            // write Home ID
                            var led = device.Leds.GetByType(LedTypes.Programming);
                            if (led != null)
                            {
                                // The LED stays on while the value is built and written.
                                led.SetState(true);
                                if (isCommandPrompt)
                                {
                                    // A fixed 4-byte buffer; positions that are not filled remain
                                    // zero.
                                    homeId = new byte[4];

                                    // This pads the hex string with leading zeros to 8 digits;
                                    // for example, "ABCDEF" becomes "00ABCDEF".
                                    if (homeIdString.Length % 8 > 0)
                                    {
                                        // PadLeft changes only strings shorter than 8 characters.
                                        homeIdString = homeIdString.PadLeft(8, '0');
                                    }
                                    try
                                    {
                                        // The padded string is parsed into bytes; an exception
                                        // from the parse takes the catch below.
                                        byte[] temporaryHomeIdForConsole = Tools.FromHexString(homeIdString);
                                        // A short parse result is copied in order into the tail of
                                        // the 4-byte buffer. Bytes [A, B] give homeId =
                                        // {0, 0, A, B}. Positions that are not filled stay zero.
                                        if (temporaryHomeIdForConsole.Length < 4)
                                        {
                                            for (int i = 0; i < temporaryHomeIdForConsole.Length; i++)
                                            {
                                                homeId[4 - temporaryHomeIdForConsole.Length + i] = temporaryHomeIdForConsole[i];
                                            }
                                        }
                                        else if (temporaryHomeIdForConsole.Length >= 4)
                                        {
                                            // With four or more parsed bytes only the first four
                                            // are kept; bytes [A, B, C, D, E] give {A, B, C, D}.
                                            for (int i = 0; i < 4; i++)
                                            {
                                                homeId[i] = temporaryHomeIdForConsole[i];
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // A string that cannot be parsed as hex writes nothing.
                                        homeId = null;
                                        // The failure is reported here, and the null homeId skips
                                        // the write and the completion message.
                                        ControllerManager.ShowMessage(Resources.ErrorCantWriteHomeId, true, isCommandPrompt);
                                    }
                                }
                                else
                                    homeId = GetHomeId(deviceChipType);

                                // A null value from GetHomeId, when the active form does not match
                                // the chip type, writes nothing and shows no message.
                                if (homeId != null)
                                    device.Memory.WriteHomeId(homeId);
                                // The LED goes off whether or not a write happened.
                                led.SetState(false);

                                // The completion message and the view update follow only a written
                                // value.
                                if (homeId != null)
                                {
                                    // The command line has no form to refresh, so only the window
                                    // path calls UpdateHomeId.
                                    if (!isCommandPrompt)
                                    {
                                        UpdateHomeId(homeId, deviceChipType);
                                    }
                                    // The message names the chip from the NVM type returned by
                                    // SwitchEEPROM.
                                    ControllerManager.ShowMessage(NVMChipTypeToString(nvmType) + " Write Home ID completed.", false, isCommandPrompt, !isCommandPrompt);
                                }
                            }
                            else
                                ControllerManager.ShowMessage(Resources.ErrorCantWriteHomeId, true, isCommandPrompt);

                            // The EEPROM is switched back on both LED outcomes.
                            device.Memory.SwitchEEPROM(false);
                        }
                        else
                            ControllerManager.ShowMessage(Resources.ErrorCantInitEEPROM, true, isCommandPrompt);
                    }
                    else
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                }
                else
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
            }
            catch
            {
                // Exceptions from the device or from GetHomeId are reported as a Home ID write
                // failure.
                device.Memory.SwitchEEPROM(false);
                ControllerManager.ShowMessage(Resources.ErrorCantWriteHomeId, true, isCommandPrompt);
            }
            finally
            {
                // Programming mode is released unless HoldDeviceInReset is set, then the device is
                // closed.
                if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Gets the Home ID from the active form, but only when its type matches the chip family;
        /// any other case, or no active view, returns null. Each read runs through the form's
        /// Invoke, and the 010x to 040x forms pad the text box to 8 hex digits, so "ABCD" is read
        /// as "0000ABCD". The 050x form instead raises ReadHomeIdEvent and returns the result field
        /// cast with as, which gives null when it is not a byte array.
        /// </summary>
        byte[] GetHomeId(ChipTypes chipType)
        {
            byte[] result = null;

            if (ControllerManager.ActiveView != null)
            {
                if (chipType == ChipTypes.Zw0x0x && ControllerManager.ActiveView is UI.ZW010xForm)
                {
                    (ControllerManager.ActiveView as UI.ZW010xForm).Invoke(new EventHandler((s, p) => result = Tools.FromHexString((ControllerManager.ActiveView as UI.ZW010xForm).CurrentHomeIdTextBox.Text.PadLeft(8, '0'))));
                }
                else if (chipType == ChipTypes.Zw0x2x && ControllerManager.ActiveView is UI.ZW020xForm)
                {
                    (ControllerManager.ActiveView as UI.ZW020xForm).Invoke(new EventHandler((s, p) =>
                    {
                        result = Tools.FromHexString((ControllerManager.ActiveView as UI.ZW020xForm).CurrentHomeIdTextBox.Text.PadLeft(8, '0'));
                    }));
                }
                else if (chipType == ChipTypes.Zw0x3x && ControllerManager.ActiveView is UI.ZW030xForm)
                {
                    (ControllerManager.ActiveView as UI.ZW030xForm).Invoke(new EventHandler((s, p) => result = Tools.FromHexString((ControllerManager.ActiveView as UI.ZW030xForm).CurrentHomeIdTextBox.Text.PadLeft(8, '0'))));
                }
                else if (chipType == ChipTypes.Zw0x4x && ControllerManager.ActiveView is UI.ZW040xForm)
                {
                    (ControllerManager.ActiveView as UI.ZW040xForm).Invoke(new EventHandler((s, p) => result = Tools.FromHexString((ControllerManager.ActiveView as UI.ZW040xForm).CurrentHomeIdTextBox.Text.PadLeft(8, '0'))));
                }
                else if (chipType == ChipTypes.Zw0x5x && ControllerManager.ActiveView is UI.ZW050xForm)
                {
                    (ControllerManager.ActiveView as UI.ZW050xForm).Invoke(new EventHandler((s, p) => { ReadHomeIdEvent(ControllerManager.ActiveView, p); result = this.result as byte[]; }));
                }
            }

            // Null unless one of the matching branches set a value.
            return result;
        }

        /// <summary>
        /// Works out the next Home ID for auto-increment from hex strings. Start must be strictly
        /// lower than end, otherwise an error is shown and null is returned. With no last value it
        /// returns start; otherwise last plus one, wrapping to start after a Yes at the confirm
        /// prompt once last reaches end. With start 10 and end 20: last 1F gives 20, last 20 asks
        /// and gives 10, and last 05 gives 06, which is raised to 10. The ref settings are updated
        /// only when a value is returned.
        /// </summary>
        byte[] ProcessAutoIncrementHomeIdLogic(string startHomeId, string endHomeId, ref string lastHomeIdSettings, ref string startHomeIdSettings, ref string endHomeIdSettings)
        {
            byte[] result = null;

            // Empty bounds stop the calculation before any parsing.
            if (string.IsNullOrEmpty(startHomeId) || string.IsNullOrEmpty(endHomeId))
            {
                ControllerManager.ShowMessage(Resources.ErrorStartEndHomeIdEmpty, true);
                return result;
            }

            // Both bounds are parsed as hexadecimal; equal bounds are rejected as well as reversed
            // ones.
            if (uint.Parse(startHomeId, System.Globalization.NumberStyles.AllowHexSpecifier)
                <
                uint.Parse(endHomeId, System.Globalization.NumberStyles.AllowHexSpecifier))
            {
                uint nextHomeId;
                if (!string.IsNullOrEmpty(lastHomeIdSettings))
                {
                    // The saved last value is the base for the next one.
                    nextHomeId = uint.Parse(lastHomeIdSettings, System.Globalization.NumberStyles.AllowHexSpecifier);
                    uint endHomeIdValue = uint.Parse(endHomeId, System.Globalization.NumberStyles.AllowHexSpecifier);

                    // Reaching or passing the end needs the user's Yes before numbering restarts
                    // at start.
                    if (nextHomeId >= endHomeIdValue)
                    {
                        if (ControllerManager.ShowConfirmMessage(Resources.MsgAutoIncrementHomeIdFromStart) != System.Windows.Forms.DialogResult.Yes)
                        {
                            // Declining returns null and leaves all the ref settings unchanged.
                            return result;
                        }

                        nextHomeId = uint.Parse(startHomeId, System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    else
                        nextHomeId++;

                    // A last value below the range is raised to start instead of continuing from
                    // below it.
                    if (nextHomeId < uint.Parse(startHomeId, System.Globalization.NumberStyles.AllowHexSpecifier))
                        nextHomeId = uint.Parse(startHomeId, System.Globalization.NumberStyles.AllowHexSpecifier);

                    // The new value is saved back as the last Home ID and is also the source of
                    // the returned bytes.
                    lastHomeIdSettings = Tools.ToHexString(nextHomeId);
                }
                else
                {
                    // The first use of a range begins at start.
                    nextHomeId = uint.Parse(startHomeId, System.Globalization.NumberStyles.AllowHexSpecifier);

                    lastHomeIdSettings = Tools.ToHexString(nextHomeId);
                }

                // The stored bounds are padded to 8 digits, so "1F" is saved as "0000001F".
                startHomeIdSettings = startHomeId.PadLeft(8, '0');
                endHomeIdSettings = endHomeId.PadLeft(8, '0');
                // The returned bytes are parsed from the saved hex string, so the settings and the
                // value that is written always agree.
                result = Tools.FromHexString(lastHomeIdSettings);
            }
            else
            {
                // Reached when start is greater than or equal to end; null is returned.
                ControllerManager.ShowMessage(Resources.ErrorInvalidEndHomeId, true);
            }
            return result;
        }
    }
}
