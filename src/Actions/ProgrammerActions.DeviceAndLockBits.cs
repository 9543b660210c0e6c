using System;
using System.Collections.Generic;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Enums;
using System.Windows.Forms;
using Pridevex.ZWave.Programmer.UI;
using System.Threading;
using System.IO;
using System.Diagnostics;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.Controllers;
using Microsoft.Win32;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Pridevex.ZWave.Controllers;

namespace Pridevex.ZWave.Programmer.Actions
{
    /// <summary>
    /// Class which implementes handling of programmer actions.
    /// </summary>
    public partial class ProgrammerActions : BaseAction
    {
        /// <summary>
        /// Tries to update HomeId view depent on device chip type.
        /// </summary>
        /// <param name="homeId">Home identifier value.</param>
        /// <param name="chipType">Device chip type.</param>
        private void UpdateHomeId(byte[] homeId, Pridevex.ZWave.Enums.ChipTypes chipType)
        {
            // Nothing happens without an active view, and the home id is applied only when the
            // chip type and the concrete form class agree, so a ZW040x home id is never pushed
            // into a form for another chip family.
            if (ControllerManager.ActiveView != null)
            {
                if ((chipType == ChipTypes.ZW010x) && (ControllerManager.ActiveView is ZW010xForm))
                {
                    // Control.Invoke runs the setter on the thread that owns the form and waits
                    // for it to finish, so HomeId is set correctly even when this method is called
                    // from a worker thread; each branch below repeats the same pattern for its own
                    // form type.
                    MethodInvoker method = delegate
                    {
                        (ControllerManager.ActiveView as ZW010xForm).HomeId = homeId;
                    };
                    (ControllerManager.ActiveView as ZW010xForm).Invoke(method);
                }
                else if ((chipType == ChipTypes.ZW020x) && (ControllerManager.ActiveView is ZW020xForm))
                {
                    MethodInvoker method = delegate
                    {
                        (ControllerManager.ActiveView as ZW020xForm).HomeId = homeId;
                    };
                    (ControllerManager.ActiveView as ZW020xForm).Invoke(method);
                }
                else if ((chipType == ChipTypes.ZW030x) && (ControllerManager.ActiveView is ZW030xForm))
                {
                    MethodInvoker method = delegate
                    {
                        (ControllerManager.ActiveView as ZW030xForm).HomeId = homeId;
                    };
                    (ControllerManager.ActiveView as ZW030xForm).Invoke(method);
                }
                else if ((chipType == ChipTypes.ZW040x) && (ControllerManager.ActiveView is ZW040xForm))
                {
                    MethodInvoker method = delegate
                    {
                        (ControllerManager.ActiveView as ZW040xForm).HomeId = homeId;
                    };
                    (ControllerManager.ActiveView as ZW040xForm).Invoke(method);
                }
                else if ((chipType == ChipTypes.ZW050x) && (ControllerManager.ActiveView is ZW050xForm))
                {
                    MethodInvoker method = delegate
                    {
                        (ControllerManager.ActiveView as ZW050xForm).HomeId = homeId;
                    };
                    (ControllerManager.ActiveView as ZW050xForm).Invoke(method);
                }
            }
        }

        /// <summary>
        /// Command handler: Detect device
        /// </summary>
        /// <returns>success</returns>
        public bool DetectDevice()
        {
            bool result = false;
            // The detection runs inside DoAction with the detect-progress message; the closure
            // writes its outcome into the local result, which this overload returns after DoAction
            // comes back, and passing false makes the worker treat the call as a GUI request.
            ControllerManager.DoAction(delegate
            {
                result = DetectDevice(false);
            },
                Resources.MsgDetectDeviceProgress, false, 0);
            return result;
        }

        /// <summary>
        /// Command handler: Detect device 
        /// </summary>
        /// <param name="isCommandPrompt">true if command is being executed from command line.</param>
        /// <returns>success</returns>
        public bool DetectDevice(bool isCommandPrompt)
        {
            // progInterface and device live outside the try so the finally block can pick the
            // cleanup path that matches the branch taken and can still dispose an AutoProgDevice
            // created before an exception.
            bool result = false;

            int progInterface = 0;
            AutoProgDevice device = null;

            // Without a selected port this overload returns false silently; it shows no 'interface
            // not selected' message, unlike most other commands here.
            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                try
                {
                    // Get device
                    progInterface = ControllerManager.GetProgrammingInterface();
                    // Two paths: the serial-port application interface uses the standard device
                    // from DeviceOpen, and every other interface value builds an AutoProgDevice;
                    // both read signature bits to learn the chip type.
                    if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                    {
                        // Standard device
                        IDevice standardDevice = ControllerManager.DeviceOpen();
                        // If programming mode cannot be entered, no message is shown and result
                        // stays false.
                        if (standardDevice.SetProgrammingMode(true))
                        {
                            // Read signature bits 
                            standardDevice.ReadSignatureBits();
                            // The detected chip type is stored in the document model and in
                            // persisted user settings before it is checked, so even
                            // ChipTypes.Unknown replaces the previous selection.
                            ControllerManager.DocumentModel.SelectedChipType = standardDevice.ChipType;
                            Settings.Default.SelectedChipType = standardDevice.ChipType;
                            // The device leaves programming mode here unless HoldDeviceInReset is
                            // set, in which case it stays held after detection.
                            if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) standardDevice.SetProgrammingMode(false);
                            Settings.Default.Save();
                            if (standardDevice.ChipType != ChipTypes.Unknown)
                            {
                                result = true;
                            }
                            else
                            {
                                ControllerManager.ShowMessage(Resources.ErrorCantDectDeviceSignature, true, isCommandPrompt);
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        // DeviceInit is called before an AutoProgDevice is built on the same port;
                        // the finally block calls RestoreSelectedDevice after this path.
                        ControllerManager.DeviceInit();

                        device = new AutoProgDevice(progInterface, ControllerManager.DocumentModel.PortInfo, ControllerManager);

                        // Autoprog device
                        if (device.SetProgrammingMode(true))
                        {
                            // Read signature bits 
                            device.ReadSignatureBits();
                            ControllerManager.DocumentModel.SelectedChipType = device.ChipType;
                            Settings.Default.SelectedChipType = device.ChipType;
                            if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);
                            Settings.Default.Save();
                            if (device.ChipType != ChipTypes.Unknown)
                            {
                                result = true;
                            }
                            else
                            {
                                ControllerManager.ShowMessage(Resources.ErrorCantDectDeviceSignature, true, isCommandPrompt);
                                result = false;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from opening the port or building the
                    // AutoProgDevice, becomes a single 'can't detect device' message and result
                    // stays false.
                    Debug.WriteLine("!!!" + ex.Message);
                    ControllerManager.ShowMessage(Resources.ErrorCantDetectDevice, true, isCommandPrompt);
                }
                finally
                {
                    Debug.WriteLine("DetectDevice Close Device");
                    // Cleanup mirrors the try: DeviceClose for the standard device; otherwise
                    // Close and Dispose on the AutoProgDevice if it exists, followed by
                    // RestoreSelectedDevice even when construction failed.
                    if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                    {
                        ControllerManager.DeviceClose();
                    }
                    else
                    {
                        if (device != null)
                        {
                            device.Close();
                            device.Dispose();
                        }
                        ControllerManager.RestoreSelectedDevice();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Command handler: Download firmware.
        /// </summary>
        /// <param name="isCommandPrompt">true if command is being executed from command line.</param>
        /// <param name="fileName">HEX file.</param>
        /// <returns>success</returns>
        public bool UpgradeFirmware(bool isCommandPrompt, string fileName)
        {
            bool result = false;

            // Only a command-line run announces the upgrade before it starts.
            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgUpgradeFirmwareProgress, false, isCommandPrompt);
            }

            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                try
                {
                    // The device is put into bootloader mode rather than programming mode, and
                    // DeviceClose in the finally block releases it on every path once DeviceOpen
                    // has returned.
                    IDevice device = ControllerManager.DeviceOpen();
                    if (device.SetBootLoaderMode(true))
                    {
                        // Wait 10 ms before trying to communicate with bootloader
                        Thread.Sleep(10);

                        // The busy LED acts as a precondition: without one the erase and write are
                        // skipped and ErrorCantUpgradeFirmware is shown.
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Busy);
                        if (led != null)
                        {
                            // The LED stays lit for the erase-and-write sequence and is switched
                            // off after it, whether the erase or the write succeeded or not.
                            led.SetState(true);

                            // Erase flash
                            if (device.Flash.Erase(false))
                            {
                                // Program
                                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                                {
                                    // Read data from Intel HEX file
                                    byte[] appData = HexFileHelper.BlankArray(126976,
                                        Constants.BLANK_VALUE);
                                    // The image is read into a 126976-byte buffer pre-filled with
                                    // BLANK_VALUE, so any address the HEX file does not cover
                                    // stays blank; a return of 0 from ReadIntelHexFile counts as
                                    // success, and any other value shows the file-not-specified
                                    // error.
                                    if (HexFileHelper.ReadIntelHexFile(fileName, appData, 126976) == 0)
                                    {
                                        // Write data into device
                                        if (device.Flash.Write(false, appData, null, true))
                                            result = true;
                                    }
                                    else
                                    {
                                        ControllerManager.ShowMessage(Resources.ErrorFlashHexFileNotSpecified, true, isCommandPrompt);
                                    }
                                }
                                else if (string.IsNullOrEmpty(fileName))
                                {
                                    ControllerManager.ShowMessage(Resources.ErrorFlashHexFileNotSpecified, true, isCommandPrompt);
                                }
                                else
                                {
                                    ControllerManager.ShowMessage(string.Format("{0} does not exists.", fileName), true, isCommandPrompt);
                                }
                            }

                            led.SetState(false);
                        }
                        else
                        {
                            ControllerManager.ShowMessage(Resources.ErrorCantUpgradeFirmware, true, isCommandPrompt);
                        }
                        // Bootloader mode is left and the completion message shown whenever
                        // bootloader mode was entered, regardless of result, so callers must rely
                        // on the return value for the outcome.
                        device.SetBootLoaderMode(false);
                        ControllerManager.ShowMessage("Upgrade Atmel Firmware completed.", true, isCommandPrompt, !isCommandPrompt);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.ErrorCantSetBootLoaderMode, true, isCommandPrompt);
                    }
                }
                catch (Exception)
                {
                    // Exceptions from opening the port, erasing or writing all end in the same
                    // generic upgrade error, with result left false.
                    ControllerManager.ShowMessage(Resources.ErrorCantUpgradeFirmware, true, isCommandPrompt);
                }
                finally
                {
                    ControllerManager.DeviceClose();
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true, isCommandPrompt);
            }
            return result;
        }

        /// <summary>
        /// Command handler: Upgrade latest firmware version if it is not already upgraded
        /// </summary>
        /// <param name="isCommandPrompt">true if command is being executed from command line.</param>
        /// <returns>
        /// -1 firmware error,
        /// 0 firmware updating succeded,
        /// 1 current firmware is up to date
        /// </returns>
        public int UpgradeLatestFirmware(bool isCommandPrompt)
        {
            // Starts at -1, so every path that does not reach the success or up-to-date assignment
            // reports a firmware error, including the command-line case where the board is out of
            // date.
            int result = -1;
            int newVersion = 0;
            int newRevision = 0;
            // Marker text searched for byte by byte in the embedded image; the two bytes directly
            // after it are read as the new version and revision.
            string newFirmwareVersionString = "ZWAVE_PROGRAMMER_VERSION_VVI_4523@7740=";
            // The embedded firmware resource is parsed from Intel HEX text into a blank-filled
            // byte image of 126976 bytes, the same size UpgradeFirmware uses when it loads a file.
            byte[] programmerData = HexFileHelper.FromIntelHexData(Resources.ZWaveProgrammer_FW, Constants.BLANK_VALUE, 0, 126976u);
            if (programmerData != null)
            {
                int markerIndex;
                // For each start position, the inner loop compares characters until the first
                // mismatch; reaching the full marker length means a match and ends the outer loop
                // with markerIndex at the marker start, and when nothing matches markerIndex ends
                // equal to the array length.
                for (markerIndex = 0; markerIndex < programmerData.Length; markerIndex++)
                {
                    int counter;
                    for (counter = 0; counter < newFirmwareVersionString.Length; counter++)
                    {
                        if (programmerData[markerIndex + counter] != newFirmwareVersionString[counter])
                            break;
                    }
                    if (counter == newFirmwareVersionString.Length)
                        break;
                }
                if (markerIndex != programmerData.Length)
                {
                    // Example: if the marker starts at offset m and has length L, the bytes at m+L
                    // and m+L+1 are the version and revision, so following bytes 0x04 and 0x1A
                    // give version 4, revision 26.
                    newVersion = programmerData[markerIndex + newFirmwareVersionString.Length];
                    newRevision = programmerData[markerIndex + newFirmwareVersionString.Length + 1];
                    int currentFirmwareVersion = 0;
                    int currentFirmwareRevision = 0;
                    // The board's current version is read first; if that read fails, result stays
                    // -1 and no upgrade is attempted.
                    if (ControllerManager.Actions.ProgrammerActions.GetCurrentFirmwareVersion(isCommandPrompt, out currentFirmwareVersion, out currentFirmwareRevision))
                    {
                        // Any difference, newer or older, counts as out of date; only when both
                        // version and revision match is result set to 1.
                        if ((currentFirmwareVersion != newVersion) || (currentFirmwareRevision != newRevision))
                        {
                            try
                            {
                                // Only the GUI path upgrades automatically; from the command line
                                // an out-of-date board is reported as an error and result stays
                                // -1.
                                if (!isCommandPrompt)
                                {
                                    ControllerManager.ShowMessage(Resources.MsgFirmwareUpdateConfirmation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // UpgradeFirmware takes a file name, so the embedded HEX text
                                    // is written to a fresh temporary file, which is passed in and
                                    // deleted afterwards.
                                    string tempFileName = Path.GetTempFileName();
                                    StreamWriter streamWriter = File.AppendText(tempFileName);
                                    streamWriter.Write(Resources.ZWaveProgrammer_FW);
                                    streamWriter.Close();
                                    // Passing false makes UpgradeFirmware behave as a GUI call;
                                    // result becomes 0 only when the upgrade and a following
                                    // version read both succeed.
                                    if (ControllerManager.Actions.ProgrammerActions.UpgradeFirmware(false, tempFileName))
                                    {
                                        if (ControllerManager.Actions.ProgrammerActions.GetCurrentFirmwareVersion(isCommandPrompt, out currentFirmwareVersion, out currentFirmwareRevision))
                                        {
                                            ControllerManager.ShowMessage(Resources.MsgFirmwareUpgradedSuccesful, false, isCommandPrompt);
                                            result = 0;
                                        }
                                    }
                                    File.Delete(tempFileName);
                                }
                                else
                                {
                                    ControllerManager.ShowMessage(Resources.ErrorFirmwareIsOutOfDate, true, isCommandPrompt);
                                }
                            }
                            catch
                            {
                                ControllerManager.ShowMessage(Resources.ErrorCantUpgradeFirmware, true, isCommandPrompt);
                            }
                        }
                        else
                        {
                            result = 1;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Command handler: Read Atmel firmware version.
        /// </summary>
        /// <param name="isCommandPrompt">true if command is beeing executed from command line.</param>
        /// <param name="version">version of the firmware.</param>
        /// <param name="revision">revision of the firmware.</param>
        /// <returns>success</returns>
        public bool GetCurrentFirmwareVersion(bool isCommandPrompt, out int version, out int revision)
        {
            bool result = false;
            // The out values are zeroed first, so callers receive 0 and 0 on every failure path.
            version = 0;
            revision = 0;

            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgGetFirmwareVersionProgress, false, isCommandPrompt);
            }

            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                try
                {
                    IDevice device = ControllerManager.DeviceOpen();
                    IDeviceLed led = device.Leds.GetByType(LedTypes.Busy);
                    // Without a busy LED the version is not queried and result stays false.
                    if (led != null)
                    {
                        led.SetState(true);

                        // A successful read marks the ATmega as detected; the assignment after the
                        // try block sets the same flag from result again.
                        if (device.GetCurrentFirmwareVersion(ref version, ref revision))
                        {
                            result = true;
                            ControllerManager.IsAtmegaDetected = true;
                        }

                        led.SetState(false);
                    }

                    ControllerManager.ShowMessage(" Get Atmel Firmware version completed.", false, isCommandPrompt, !isCommandPrompt);
                }
                catch (Exception)
                {
                    // Any exception while opening or querying the device leads to this Yes/No
                    // prompt, and a true answer switches the ZW050x form to the UART (Serial API)
                    // programming interface.
                    bool continueWithUart = ControllerManager.ShowMessage("Silicon Labs CP210x communication port is selected.\n\nPress 'Yes' "+
                        "if you want to continue with UART programming interface\nand check the J3 jumpers on ZDP03A board." +
                        "\n\nPress 'No' if you want to continue with SPI (Atmel) programming interface\nand check switch J20 on ZDP03A board.",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (continueWithUart)
                    {
                        // The switch is posted with BeginInvoke, so it runs later on the form's UI
                        // thread, and the disposed check keeps it from being posted to a closed
                        // form; its IsAtmegaDetected = false can therefore take effect after this
                        // method's final assignment.
                        if (ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed)
                        {
                            ControllerManager.ZW050xForm.BeginInvoke(new EventHandler(delegate(object e, EventArgs p)
                            {
                                ControllerManager.ZW050xForm.SetProgrammingInterface((int)ProgInterface.SerialApiProgrammingInterface); //set Uart as default
                                ControllerManager.IsResetNAvailable = true; //Uart programming interface allow RESET_N pin manipulation
                                ControllerManager.IsAtmegaDetected = false;
                            }));
                        }
                    }
                }
                finally
                {
                    Debug.WriteLine("GetCurrentFirmwareVersion Close Device");
                    ControllerManager.DeviceClose();
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true, isCommandPrompt);
            }

            // Overwrites whatever the try block set, so on return the flag equals this method's
            // result, apart from the queued UI update above.
            ControllerManager.IsAtmegaDetected = result;
            return result;
        }

        /// <summary>
        /// Command handler: Reset Z-Wave module
        /// </summary>
        /// <param name="isCommandPrompt">true if command is being executed from command line.</param>
        public void ResetZWaveModule(bool isCommandPrompt)
        {
            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                // Only two interface kinds are handled; for any other value the method does
                // nothing and shows no message.
                int progInterface = ControllerManager.GetProgrammingInterface();
              if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    try
                    {
                        // Single port device
                        IDevice device = ControllerManager.DeviceOpen();
                        if (device != null)
                        {
                            // The reset runs inside DoAction with a progress message, and the
                            // closure captures the device opened just above; DeviceClose in the
                            // finally block runs after DoAction returns.
                            ControllerManager.DoAction(delegate
                            {
                                device.Reset();
                            },
                                Resources.MsgResetZWaveModuleProgress);

                            ControllerManager.ShowMessage(string.Format("Reset Z-Wave module completed.", 0),
                                false, isCommandPrompt, !isCommandPrompt);
                        }
                        else
                        {
                            ControllerManager.ShowMessage(Resources.ErrorCantResetZWaveModule,
                                true, isCommandPrompt);
                        }
                    }
                    catch (Exception e)
                    {
                        ControllerManager.ShowMessage(Resources.ErrorCantResetZWaveModule + " \n"
                            + e.Message,
                            true, isCommandPrompt);
                    }
                    finally
                    {
                        ControllerManager.DeviceClose();
                    }
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    // The Serial API path re-initialises the device handling, wraps Reset in
                    // programming mode on a fresh AutoProgDevice, and then calls
                    // RestoreSelectedDevice, which runs whether or not an exception was reported
                    // because the catch does not rethrow.
                    ControllerManager.DeviceInit();

                    AutoProgDevice autoProgDevice = null;
                    try
                    {
                        autoProgDevice = new AutoProgDevice(progInterface, ControllerManager.DocumentModel.PortInfo,
                            ControllerManager);
                        autoProgDevice.SetProgrammingMode(true);
                        autoProgDevice.Reset();
                        autoProgDevice.SetProgrammingMode(false);
                    }
                    catch (Exception e)
                    {
                        ControllerManager.ShowMessage(Resources.ErrorCantResetZWaveModule + " \n"
                            + e.Message,
                            true, isCommandPrompt);
                    }
                    finally
                    {
                        if (autoProgDevice != null)
                        {
                            autoProgDevice.Close();
                        }
                    }

                    ControllerManager.RestoreSelectedDevice();
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true, isCommandPrompt);
            }
        }

        #region Lock Bit handling - Get/Set

        /// <summary>
        /// Command handler: Set device lock bits.
        /// </summary>
        /// <param name="disableFlashRead">set lock bit disabling flash reading.</param>
        /// <param name="lockBootBlock">set lock bit locking boot block.</param>
        /// <param name="bootSectorSize">boot sector size.</param>
        public void OnLockBitsSet(bool disableFlashRead, bool lockBootBlock, int bootSectorSize)
        {
            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                // The byte is built from the three inputs and written through LockBitsSet inside
                // DoAction; isCommandPrompt is false, so this is the GUI entry point.
                ControllerManager.DoAction(delegate
                    {

                        LockBitsSet(MakeLockBitsByte(disableFlashRead, lockBootBlock, bootSectorSize), false);
                    }
                    ,
                        Resources.MsgLockBitsSetProgress);
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        /// <summary>
        /// Builds up lock bits byte.
        /// </summary>
        /// <param name="disableFlashRead">set lock bit disabling flash reading.</param>
        /// <param name="lockBootBlock">set lock bit locking boot block.</param>
        /// <param name="bootSectorSize">boot sector size.</param>
        /// <returns>lock bits byte combined</returns>
        public byte MakeLockBitsByte(bool disableFlashRead, bool lockBootBlock, int bootSectorSize)
        {
            // Starting with no bits set => 'FF'
            byte lockBits = 0xFF;
            // Protections are active-low in this layout: switching one on clears its bit, which is
            // why the byte starts from 0xFF.
            if (disableFlashRead == true)
            {
                lockBits = (byte)(lockBits & 0xFE); // At bit 0 => '0'
            }
            if (lockBootBlock)
            {
                lockBits = (byte)(lockBits & 0xEF); // At bit 4 => '0'
            }
            // A bootSectorSize of -1 leaves bits 1-3 at 1, which reads back as 7; otherwise mask
            // 0xF1 clears bits 1-3 and the size, shifted left by one and limited to three bits, is
            // ORed in, so a size above 7 loses its high bits (9 becomes 1).
            if (bootSectorSize != -1)
            {
                lockBits = (byte)((lockBits & 0xF1) | ((bootSectorSize << 1) & 0x0E));
            }

            // Clear unused bits
            lockBits = (byte)(lockBits & 0x1F); // On bit 7-5 => '0'

            // Worked example: disableFlashRead true, lockBootBlock false, size 3 gives 0xFF, then
            // 0xFE, then (0xFE & 0xF1) | 0x06 = 0xF6, then & 0x1F = 0x16; OnLockBitsRead decodes
            // 0x16 back to true, false, 3, and with every option off the result is 0x1F.
            return lockBits;
        }

        /// <summary>
        /// Command handler: Set device lock bits.
        /// </summary>
        /// <param name="disableReadBack">set lock bit disabling flash reading.</param>
        /// <param name="disableDevMode">set lock bit locking boot block.</param>
        /// <param name="setModem">boot sector size.</param>
        public void OnLockBitsSetZW040x(bool disableReadBack, bool disableDevMode, bool setModem)
        {
            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                ControllerManager.DoAction(delegate
                {
                    // The ZW040x byte comes from MakeLockBitsByteZW040x and goes through the same
                    // LockBitsSet worker as the older chips.
                    LockBitsSet(MakeLockBitsByteZW040x(disableReadBack, disableDevMode), false);
                }
                    ,
                        Resources.MsgLockBitsSetProgress);
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        /// <summary>
        /// Builds up lock bits byte.
        /// </summary>
        /// <param name="disableReadBack">set lock bit preventing Flash and EEPROM memory read back.</param>
        /// <param name="disableDevMode">set lock bit disabling the development mode.</param>
        /// <returns>lock bits byte combined</returns>
        public byte MakeLockBitsByteZW040x(bool disableReadBack, bool disableDevMode)
        {
            // Unlike MakeLockBitsByte, this encoding is active-high: it starts from 0, sets bit 0
            // for read-back protection and bit 1 to disable development mode, so both true gives
            // 0x03 and both false gives 0x00; ParseLockBitsByteZW040x decodes the same two bits.
            byte lockBits = 0;
            if (disableReadBack == true)
            {
                lockBits = (byte)(lockBits | 0x01);
            }
            if (disableDevMode)
            {
                lockBits = (byte)(lockBits | 0x02);
            }

            return lockBits;
        }

        /// <summary>
        /// Command handler: Set device lock bits.
        /// </summary>
        /// <param name="lockBits">prepared lock bits</param>
        /// <param name="isCommandPrompt">true if function is being accessed from command prompt (command line interface)</param>
        public void LockBitsSet(byte lockBits, bool isCommandPrompt)
        {
            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgLockBitsSetProgress, false, isCommandPrompt);
            }

            // DeviceOpen sits before the try, so an exception from it is not handled by this
            // method's catch and reaches the caller.
            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    // Signature bits are read so CheckDeviceChipTypeCompatibility can judge the
                    // attached chip before anything is written; on a mismatch MsgIncorrectChipType
                    // is shown and nothing is written.
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Busy);
                        // Without a busy LED nothing is written and no message appears, but
                        // programming mode is still left below.
                        if (led != null)
                        {
                            led.SetState(true);

                            bool success = true;

                            // Only ZW010x, ZW020x and ZW030x chips have their write cycle time set
                            // before writing; for any other chip success stays true and the write
                            // goes ahead directly.
                            if (device.ChipType == ChipTypes.ZW010x ||
                                device.ChipType == ChipTypes.ZW020x ||
                                device.ChipType == ChipTypes.ZW030x)
                            {
                                success = device.SetWriteCycleTime();
                            }

                            if (success)
                            {
                                if (device.WriteLockBits(lockBits))
                                {
                                    ControllerManager.ShowMessage(string.Format("Set Lock Bits completed."), false,
                                        isCommandPrompt, !isCommandPrompt);
                                }
                                else
                                {
                                    ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet, true, isCommandPrompt);
                                }
                            }
                            else
                            {
                                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet, true, isCommandPrompt);
                            }

                            led.SetState(false);
                        }
                        // Comes after the LED block, so programming mode is released whether or
                        // not the write succeeded, unless HoldDeviceInReset keeps the device held.
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
                }
            }
            catch
            {
                // Any exception, including from ReadSignatureBits or the chip check, ends in the
                // generic lock-bits error, and the device is still closed by the finally block.
                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet, true, isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Command handler: Read device lock bits.
        /// </summary>
        /// <param name="disableFlashRead">set lock bit disabling flash reading.</param>
        /// <param name="lockBootBlock">set lock bit locking boot block.</param>
        /// <param name="bootSectorSize">boot sector size.</param>
        public void OnLockBitsRead(out bool disableFlashRead, out bool lockBootBlock, out int bootSectorSize)
        {
            // Locals are needed because out parameters cannot be captured by the anonymous
            // delegate passed to DoAction; they also supply the defaults false, false and -1
            // returned when no port is selected.
            bool loc_disableFlashRead = false;
            bool loc_lockBootBlock = false;
            int loc_bootSectorSize = -1;

            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                ControllerManager.DoAction(delegate
                    {

                        byte lockBits = LockBitsRead(false);

                        // Decoding follows MakeLockBitsByte's active-low layout: bit 0 clear means
                        // flash read disabled, bit 4 clear means boot block locked, and bits 1-3
                        // give the sector size; the 0xFF that LockBitsRead returns when no read
                        // happened decodes as false, false, 7.
                        loc_disableFlashRead = (lockBits & 0x01) == 0;
                        loc_lockBootBlock = (lockBits & 0x10) == 0;
                        loc_bootSectorSize = (lockBits >> 1) & 0x07;
                    }
                    ,
                        Resources.MsgLockBitsReadProgress);
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }

            disableFlashRead = loc_disableFlashRead;
            lockBootBlock = loc_lockBootBlock;
            bootSectorSize = loc_bootSectorSize;
        }

        /// <summary>
        /// Command handler: Read device lock bits.
        /// </summary>
        /// <param name="disableReadBack">set lock bit disabling flash reading.</param>
        /// <param name="disableDevMode">set lock bit locking boot block.</param>
        /// <param name="setModem">boot sector size.</param>
        public void OnLockBitsReadZW040x(out bool disableReadBack, out bool disableDevMode, out bool setModem)
        {
            // Locals stand in for the out parameters, which the DoAction delegate cannot capture,
            // and give false for all three when no port is selected.
            bool loc_disableReadBack = false;
            bool loc_disableDevMode = false;
            bool loc_setModem = false;

            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                ControllerManager.DoAction(delegate
                {

                    byte lockBits = LockBitsRead(false);

                    // When LockBitsRead could not read the device it returns 0xFF, which this
                    // parser turns into disableReadBack and disableDevMode both true.
                    ParseLockBitsByteZW040x(lockBits, out loc_disableReadBack, out loc_disableDevMode, out loc_setModem);
                }
                    ,
                        Resources.MsgLockBitsReadProgress);
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, false);
            }

            disableReadBack = loc_disableReadBack;
            disableDevMode = loc_disableDevMode;
            setModem = loc_setModem;
        }

        /// <summary>
        /// Parse lock bits byte.
        /// </summary>
        /// <param name="lockBits">lock bits byte</param>
        /// <param name="disableReadBack">lock bit read</param>
        /// <param name="disableDevMode">lock bit lock</param>
        /// <param name="setModem">lock bit modem set</param>
        public void ParseLockBitsByteZW040x(byte lockBits, out bool disableReadBack, out bool disableDevMode, out bool setModem)
        {
            // Active-high, matching MakeLockBitsByteZW040x: bit 0 set means read-back disabled and
            // bit 1 set means development mode disabled; all other bits are ignored and setModem
            // is always false, so 0x02 gives false, true, false.
            disableReadBack = (lockBits & 0x01) != 0;
            disableDevMode = (lockBits & 0x02) != 0;
            setModem = false;
        }

        /// <summary>
        /// Command handler: Read device lock bits.
        /// </summary>
        /// <param name="isCommandPrompt">true if command is being executed from command line.</param>
        /// <returns>byte representing device lock bits</returns>
        public byte LockBitsRead(bool isCommandPrompt)
        {
            // Default returned when ReadLockBits is never reached, for example without programming
            // mode, on a chip mismatch or with no busy LED.
            byte lockBits = 0xFF;

            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgLockBitsReadProgress, false, isCommandPrompt);
            }

            // As in LockBitsSet, DeviceOpen is outside the try, so an exception from it reaches
            // the caller instead of the catch below.
            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IDeviceLed led = device.Leds.GetByType(LedTypes.Busy);
                        if (led != null)
                        {
                            led.SetState(true);

                            lockBits = device.ReadLockBits();

                            led.SetState(false);

                            ControllerManager.ShowMessage(string.Format("Read Lock Bits completed."), false,
                                        isCommandPrompt, !isCommandPrompt);
                        }

                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }

                    // Programming mode is left after both the compatible and the mismatch branch,
                    // unless HoldDeviceInReset is set.
                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
                }
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsRead, true, isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
            return lockBits;
        }

        /// <summary>
        /// Check if device flash contain non blank values.
        /// </summary>
        /// <param name="deviceFlash">Device flash.</param>
        /// <param name="pagesCount">Limit PagesCount.</param>
        /// <param name="calibrationValue">Calibration value stored in application area.</param>
        /// <returns>true if all pages are erased; false, otherwise.</returns>
        private bool IsEmpty(IDeviceFlash deviceFlash, int pagesCount, out byte calibrationValue)
        {
            // calibrationValue stays 0 when the ZW040x check returns early or page 0 cannot be
            // read.
            calibrationValue = 0;
            bool result = true;

            //For ZW040x security lock could be also set through lock byte
            if (deviceFlash.Device.ChipType == ChipTypes.ZW040x)
            {
                bool loc_disableReadBack = false;
                bool loc_disableDevMode = false;
                bool loc_setModem = false;
                // On a ZW040x the lock byte is read before any page; with read-back disabled, the
                // method reports non-empty without reading flash.
                ParseLockBitsByteZW040x(deviceFlash.Device.ReadLockBits(), out loc_disableReadBack, out loc_disableDevMode, out loc_setModem);
                if (loc_disableReadBack)
                    return false;
            }

            // Check only pages which are used
            if (pagesCount > Constants.PAGES_IN_FLASH || pagesCount < 1)
            {
                // Out-of-range counts fall back to the whole flash, so 0, -1 or any value above
                // PAGES_IN_FLASH all check every page.
                pagesCount = Constants.PAGES_IN_FLASH;
            }
            int i;
            for (i = 0; i < pagesCount; i++)
            {
                // Pages are read one at a time; a null page ends the scan, and because i then
                // differs from pagesCount the result becomes false.
                IFlashPage flashPage = deviceFlash.ReadPage(true, i);
                if (flashPage == null)
                {
                    break;
                }
                for (int j = 0; j < flashPage.Buffer.Length; j++)
                {
                    // First page has a location where calibration value is stored
                    if (i == 0 && j == 6)
                    {
                        calibrationValue = flashPage.Buffer[j];
                    }
                    else if (flashPage.Buffer[j] != Constants.BLANK_VALUE)
                    {
                        result = false;
                        // This break leaves only the inner loop; later pages are still read, but
                        // result can no longer return to true.
                        break;
                    }
                }
            }
            if (i != pagesCount) result = false;

            return result;
        }

        /// <summary>
        /// Command handler: Calibrate device
        /// </summary>
        internal void CalibrateDevice()
        {
            // Everything runs inside DoAction with the calibration progress message; the finally
            // block closes the device even when calibration throws, and the exception itself is
            // not caught here.
            ControllerManager.DoAction(delegate(object e, EventArgs p)
                {
                    IDevice device = ControllerManager.DeviceOpen();

                    try
                    {
                        // Signature bits are read in a short programming-mode session, which is
                        // closed again before PerformCalibration is called.
                        device.SetProgrammingMode(true);
                        device.ReadSignatureBits();
                        device.SetProgrammingMode(false);

                        bool selfCalibration = false;
                        sbyte calibrationValue = PerformCalibration(false, 0, device, out selfCalibration);

                        // 0 and -128 mean there is no value to store; any other result is written
                        // into flash.
                        if (calibrationValue != 0 && calibrationValue != -128)
                        {
                            device.SetProgrammingMode(true);
                            //Read first page
                            IFlashPage flashPage = device.Flash.ReadPage(ControllerManager.DocumentModel.IsAsic, 0);
                            if (flashPage.Buffer.Length > 6)
                            {
                                //And write it only if calibration position value is not set up
                                if (flashPage.Buffer[6] == 0)
                                {
                                    flashPage.Buffer[6] = (byte)calibrationValue;
                                    device.Flash.WritePage(flashPage, ControllerManager.DocumentModel.IsAsic, true);
                                }
                            }
                            device.SetProgrammingMode(false);
                        }
                    }
                    finally
                    {
                        ControllerManager.DeviceClose();
                    }
                }, Resources.MsgCalibrationProgress, false, 0);
        }

        #endregion

        /// <summary>
        /// Command handler: Set device lock bits.
        /// </summary>
        /// <param name="lockBits">array of lock bits.</param>
        /// <param name="isCommandPrompt">true if command is being executed by command line.</param>
        internal void OnLockBitsSetZW050x(List<byte> lockBits, bool isCommandPrompt)
        {
            if ((ControllerManager.DocumentModel.PortInfo != null))
            {
                // Dispatches on the programming interface: both supported kinds run the same
                // worker with their own interface code, and any other value does nothing and shows
                // nothing.
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate
                        {
                            LockBitsSetZW050x(lockBits, isCommandPrompt, (int)ProgInterface.SerialPortApplicationProgrammingInterface);
                        },
                        Resources.MsgLockBitsSetProgress);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate(object e, EventArgs p)
                        {
                            LockBitsSetZW050x(lockBits, isCommandPrompt, (int)ProgInterface.SerialApiProgrammingInterface);
                        },
                        Resources.MsgLockBitsSetProgress);
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        /// <summary>
        /// Writes a ZW050x lock-bit list one entry at a time through an AutoProgDevice opened on
        /// the given interface; the first failed write shows an error and stops the loop, leaving
        /// earlier entries already written, and an empty list writes nothing.
        /// </summary>
        public void LockBitsSetZW050x(List<byte> lockBits, bool isCommandPrompt, int progInterface)
        {
            // The AutoProgDevice is built before the try, so an exception from the constructor
            // reaches the caller; once the device exists, the finally block closes it.
            AutoProgDevice device = new AutoProgDevice(progInterface,
                ControllerManager.DocumentModel.PortInfo, ControllerManager);
            try
            {
                if (isCommandPrompt)
                {
                    ControllerManager.ShowMessage(Resources.MsgLockBitsSetProgress, false, isCommandPrompt);
                }

                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        for (int i = 0; i < lockBits.Count; i++)
                        {
                            // The list position is passed as the lock-bit index, so list order
                            // decides which lock bit each byte goes to; a three-byte list writes
                            // indices 0, 1 and 2.
                            if (device.WriteLockBit(i, lockBits[i]))
                            {
                                ControllerManager.ShowMessage(string.Format("Set Lock Bit {0} completed.", i), false,
                                    isCommandPrompt, !isCommandPrompt);
                            }
                            else
                            {
                                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet, true, isCommandPrompt);
                                break;
                            }
                        }

                        // Programming mode is left after the loop even when it stopped on a
                        // failure, unless HoldDeviceInReset is set.
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset) device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
                }
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantLockBitsSet, true, isCommandPrompt);
            }
            finally
            {
                device.Close();
            }
        }
    }
}
