/*
 * Programs a chip's flash from an Intel HEX image, taking one of two device paths and handing the
 * image to a routine for the chip type. One WriteFlash overload opens an AutoProgDevice on a given
 * port and supports only ZW050x. The other opens the manager's IDevice and picks the ZW030x,
 * ZW040x or ZW050x routine. Each routine merges user settings, calibration values or saved NVR and
 * lock-bit data into the image, writes it, and reports through ControllerManager as a console line
 * or a dialog. UpdateUserFlashSettingsToDefault resets the per-chip fields on the active form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pridevex.Framework;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Enums;
using Pridevex.ZWave.Events;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.UI;
namespace Pridevex.ZWave.Programmer.Actions
{
	public partial class ProgrammerActions : BaseAction
	{
		/// <summary>
		/// Clears the user flash setting fields on the active view, but only when that view is the
		/// form for the given chip type. If there is no active view, the view is another form, or
		/// the chip is not ZW010x to ZW040x, nothing changes.
		/// </summary>
		public void UpdateUserFlashSettingsToDefault(ChipTypes chipType)
		{
			if (base.ControllerManager.ActiveView != null)
			{
				if (chipType == ChipTypes.ZW010x)
				{
					if (base.ControllerManager.ActiveView is ZW010xForm)
					{
						ZW010xForm zW010xForm = base.ControllerManager.ActiveView as ZW010xForm;
						zW010xForm.DefaultRadioButton.Checked = true;
						zW010xForm.LowTxPowerTextBox.Text = "";
						zW010xForm.NormalTxPowerTextBox.Text = "";
						zW010xForm.RxMatchTextBox.Text = "";
						zW010xForm.TxMatchTextBox.Text = "";
					}
				}
				else if (chipType == ChipTypes.ZW020x)
				{
					if (base.ControllerManager.ActiveView is ZW020xForm)
					{
						ZW020xForm zW020xForm = base.ControllerManager.ActiveView as ZW020xForm;
						// Index 0 is the first entry in the frequency list. The power text boxes
						// are emptied rather than given a number.
						zW020xForm.FrequencyComboBox.SelectedIndex = 0;
						zW020xForm.LowTxPowerTextBox.Text = "";
						zW020xForm.NormalTxPowerTextBox.Text = "";
					}
				}
				else if (chipType == ChipTypes.ZW030x)
				{
					if (base.ControllerManager.ActiveView is ZW030xForm)
					{
						ZW030xForm zW030xForm = base.ControllerManager.ActiveView as ZW030xForm;
						zW030xForm.FrequencyComboBox.SelectedIndex = 0;
						zW030xForm.LowTxPowerTextBox.Text = "";
						zW030xForm.NormalTxPowerTextBox.Text = "";
					}
				}
				else if (chipType == ChipTypes.ZW040x && base.ControllerManager.ActiveView is ZW040xForm)
				{
					ZW040xForm zW040xForm = base.ControllerManager.ActiveView as ZW040xForm;
					zW040xForm.LowTxPowerCh0TextBox.Text = "";
					zW040xForm.NormalTxPowerCh0TextBox.Text = "";
					zW040xForm.LowTxPowerCh1TextBox.Text = "";
					zW040xForm.NormalTxPowerCh1TextBox.Text = "";
					zW040xForm.LowTxPowerCh2TextBox.Text = "";
					zW040xForm.NormalTxPowerCh2TextBox.Text = "";
					zW040xForm.CalibrationValueTextBox.Text = "";
				}
			}
		}
		/// <summary>
		/// Port-based write path that only programs ZW050x chips. For any other detected chip type
		/// it enters programming mode, reads the signature and returns without writing or
		/// reporting.
		/// </summary>
		private void WriteFlash(bool verify, bool isCommandPrompt, string fileName, bool calibrate, Win32PnPEntityClass portInfo, int progInterface)
		{
			// The mode is stored on the instance before any progress or message calls that run
			// during the write.
			this._isCommandPrompt = isCommandPrompt;
			if (isCommandPrompt)
			{
				base.ControllerManager.ShowMessage(Resources.MsgWriteFlashProgress, false, isCommandPrompt);
			}
			// The device is built from the caller's port and interface. A device that
			// WriteFlash500 creates later through ReInitAutoProgDevice uses the document model's
			// port instead.
			AutoProgDevice autoProgDevice = new AutoProgDevice(progInterface, portInfo, base.ControllerManager);
			base.ControllerManager.ChangeProgressInfo(ProgressStatuses.Busy, 0, 0, this._isCommandPrompt);
			try
			{
				if (autoProgDevice.SetProgrammingMode(true))
				{
					autoProgDevice.ReadSignatureBits();
					// The detected chip type is copied into the document model before the
					// compatibility check, so the model follows the hardware even when the check
					// fails.
					base.ControllerManager.DocumentModel.SelectedChipType = autoProgDevice.ChipType;
					if (base.ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(autoProgDevice))
					{
						if (!isCommandPrompt)
						{
							// In GUI mode the caller's fileName is ignored and the path comes from
							// the document model for the detected chip type. Command-prompt
							// callers must pass the path.
							fileName = base.ControllerManager.DocumentModel.GetFlashHexFilePath((ChipTypes)autoProgDevice.ChipType);
						}
						byte[] flashDataRaw;
						// The image is read from the hex file and padded with BLANK_VALUE to a fixed
						// 131072-byte buffer.
						flashDataRaw = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(fileName, Constants.BLANK_VALUE), 131072, Constants.BLANK_VALUE);
						if (flashDataRaw != null)
						{
							if (autoProgDevice.ChipType == ChipTypes.ZW050x)
							{
								// autoProgDevice is passed by ref because WriteFlash500 can
								// replace it with a new instance. The finally block below then
								// closes whichever instance is current.
								this.WriteFlash500(ref autoProgDevice, verify, isCommandPrompt, flashDataRaw, 2);
								// This fixed 3-second pause runs before the finally block takes
								// the device out of programming mode.
								System.Threading.Thread.Sleep(3000);
							}
						}
						else
						{
							base.ControllerManager.ShowMessage("HEX file is empty or has wrong content.", true, isCommandPrompt);
						}
					}
					else
					{
						base.ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
					}
				}
				else
				{
					base.ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
				}
			}
			catch (Exception ex)
			{
				// On an exception the message is shown and the device is released here, and the
				// finally block then runs the same release steps.
				base.ControllerManager.ShowMessage(ex.Message, true, isCommandPrompt);
				autoProgDevice.SetProgrammingMode(false);
				autoProgDevice.Close();
			}
			finally
			{
				// With HoldDeviceInReset set, the chip is left in programming mode after the
				// write, while the connection is still closed.
				if (!base.ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
				{
					autoProgDevice.SetProgrammingMode(false);
				}
				autoProgDevice.Close();
			}
		}
		/// <summary>
		/// Write path that uses the manager's shared device and dispatches on chip type. ZW040x
		/// goes to WriteFlash400, ZW050x to the IDevice overload of WriteFlash500, and any other
		/// compatible type to WriteFlash300.
		/// </summary>
		private void WriteFlash(bool verify, bool isCommandPrompt, string fileName, bool calibrate)
		{
			this._isCommandPrompt = isCommandPrompt;
			if (isCommandPrompt)
			{
				base.ControllerManager.ShowMessage(Resources.MsgWriteFlashProgress, false, isCommandPrompt);
			}
			IDevice device = base.ControllerManager.DeviceOpen();
			base.ControllerManager.ChangeProgressInfo(ProgressStatuses.Busy, 0, 0, this._isCommandPrompt);
			try
			{
				if (device.SetProgrammingMode(true))
				{
					device.ReadSignatureBits();
					if (base.ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
					{
						if (!isCommandPrompt)
						{
							fileName = base.ControllerManager.DocumentModel.GetFlashHexFilePath((ChipTypes)device.ChipType);
						}
						// Unlike the port-based overload, this one checks that the file exists
						// before parsing it. The buffer is then sized to the device's own
						// FlashSize.
						if (!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
						{
							SortedList<short, List<byte>> flashDataOrdered = HexFileHelper.ReadIntelHexFile(fileName, Constants.BLANK_VALUE);
							byte[] flashDataRaw = HexFileHelper.GetBytes(flashDataOrdered, device.Flash.FlashSize, Constants.BLANK_VALUE);
							if (flashDataRaw != null)
							{
								// A device without a bootloader LED is reported as an incorrect
								// chip type. The LED is lit only for the duration of the
								// chip-specific write.
								IDeviceLed led = device.Leds.GetByType(LedTypes.BOATLOADER);
								if (led != null)
								{
									led.SetState(true);
									if (device.ChipType == ChipTypes.ZW040x)
									{
										this.WriteFlash400(device, verify, isCommandPrompt, flashDataRaw, calibrate);
									}
									else if (device.ChipType == ChipTypes.ZW050x)
									{
										// flashDataOrdered.Count is the number of entries the HEX
										// parser returned, passed on as the data count.
										this.WriteFlash500(device, verify, isCommandPrompt, flashDataRaw, flashDataOrdered.Count);
									}
									else
									{
										this.WriteFlash300(device, verify, isCommandPrompt, flashDataRaw, calibrate);
									}
									led.SetState(false);
								}
								else
								{
									base.ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
								}
							}
							else
							{
								base.ControllerManager.ShowMessage("HEX file is empty or has wrong content.", true, isCommandPrompt);
							}
						}
						else
						{
							base.ControllerManager.ShowMessage("HEX file is not specified or does not exist.", true, isCommandPrompt);
						}
					}
					else
					{
						base.ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
					}
				}
				else
				{
					base.ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
				}
			}
			catch (Exception ex)
			{
				base.ControllerManager.ShowMessage(ex.Message, true, isCommandPrompt);
				device.SetProgrammingMode(false);
				base.ControllerManager.DeviceClose();
			}
			finally
			{
				if (!base.ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
				{
					device.SetProgrammingMode(false);
				}
				// The shared device is closed through the manager rather than directly, because it
				// was opened with DeviceOpen.
				base.ControllerManager.DeviceClose();
			}
		}
		/// <summary>
		/// Write routine for chips other than ZW040x and ZW050x. It erases the chip first, then
		/// writes the image together with the optional user settings, and reports one of three
		/// outcomes.
		/// </summary>
		private void WriteFlash300(IDevice device, bool verify, bool isCommandPrompt, byte[] flashDataRaw, bool calibrate)
		{
			this._isCommandPrompt = isCommandPrompt;
			device.Flash.Erase(true);
			base.ControllerManager.SetProgressInfo(Resources.MsgWriteFlashProgress, isCommandPrompt);
			IFlashSettings userFlashSettings;
			if (isCommandPrompt)
			{
				// Command-prompt runs never apply user flash settings, so the image is written
				// exactly as read.
				userFlashSettings = null;
			}
			else
			{
				userFlashSettings = this.GetUserFlashSettings((ChipTypes)device.ChipType);
			}
			if (userFlashSettings != null)
			{
				// The settings are stored into the image buffer at offset 0 and are also passed to
				// Write.
				userFlashSettings.StoreToBuffer(device.ChipType, 0u, flashDataRaw);
			}
			// The progress handler is attached only around the Write call, so it receives only
			// this write's progress.
			device.Flash.ProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
			bool isWriteSuccessful = device.Flash.Write(base.ControllerManager.DocumentModel.IsAsic, flashDataRaw, userFlashSettings, verify);
			device.Flash.ProgressChanged -= new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
			string statusText = this.ReadProgrammingStatusesString(device);
			// A verified success updates both the programmer status and the message. An unverified
			// success only shows the message. Any failure shows the error with the device status
			// text.
			if (isWriteSuccessful && verify)
			{
				base.ControllerManager.ShowProgrammerStatus(Resources.MsgProgramROMDone + statusText);
				base.ControllerManager.ShowMessage(Resources.MsgProgramROMDone + statusText, false, isCommandPrompt, !isCommandPrompt);
			}
			else if (isWriteSuccessful && !verify)
			{
				base.ControllerManager.ShowMessage(Resources.MsgWriteROMDone + statusText, false, isCommandPrompt, !isCommandPrompt);
			}
			if (!isWriteSuccessful)
			{
				base.ControllerManager.ShowMessage(Resources.ErrorProgramROMFailed + statusText, true, isCommandPrompt);
			}
		}
		/// <summary>
		/// ZW040x write routine. It checks whether the chip is empty and asks before programming or
		/// overwriting it. It may run crystal calibration, puts a calibration byte at image offset
		/// 6, and clears DeviceProgramButtonPressed when it finishes.
		/// </summary>
		private void WriteFlash400(IDevice device, bool verify, bool isCommandPrompt, byte[] flashDataRaw, bool calibrate)
		{
			this._isCommandPrompt = isCommandPrompt;
			// -128 marks "no calibration value". It stays -128 unless PerformCalibration runs and
			// returns something else.
			sbyte crystalCalibrationValue = -128;
			byte autoCalibrationValue = 0;
			bool continueWriting = true;
			// IsEmpty also returns the chip's existing calibration byte. A nonzero value means the
			// chip is already calibrated.
			if (this.IsEmpty(device.Flash, 1, out autoCalibrationValue))
			{
				if (!isCommandPrompt)
				{
					if (autoCalibrationValue != 0)
					{
						base.ControllerManager.ShowProgrammerStatus("Chip is empty and calibrated. Calibration Value: 0x" + Tools.ToHexString(autoCalibrationValue));
					}
					else
					{
						base.ControllerManager.ShowProgrammerStatus("Chip is empty and not calibrated.");
					}
					// The confirmation prompt is skipped only when the WriteOnPcbButton setting is
					// on and the PCB program button started this write.
					if (!base.ControllerManager.DocumentModel.Settings.WriteOnPcbButton || !base.ControllerManager.DocumentModel.DeviceProgramButtonPressed)
					{
						if (base.ControllerManager.ShowConfirmMessage(Resources.MsgWriteFlashAreYouSureToProgram, false) == DialogResult.No)
						{
							continueWriting = false;
						}
					}
				}
			}
			else if (isCommandPrompt)
			{
				// In command-prompt mode a chip that is already programmed is never overwritten.
				// The error is reported and nothing is written.
				base.ControllerManager.ShowMessage(Resources.MsgWriteFlashAlreadyProgrammed, true, isCommandPrompt);
				continueWriting = false;
			}
			else if (base.ControllerManager.ShowConfirmMessage(Resources.MsgWriteFlashAlreadyProgrammedIsOverwrite, false) == DialogResult.No)
			{
				continueWriting = false;
			}
			if (continueWriting)
			{
				// Calibration runs only when the chip has no stored calibration byte and the
				// caller asked for calibration.
				if (autoCalibrationValue == 0 && calibrate)
				{
					bool isUserCanceled = false;
					crystalCalibrationValue = this.PerformCalibration(isCommandPrompt, crystalCalibrationValue, device, out isUserCanceled);
					if (isUserCanceled)
					{
						// A user cancel clears the button flag before the early return, so the
						// next button press starts fresh.
						base.ControllerManager.DocumentModel.DeviceProgramButtonPressed = false;
						return;
					}
					// The value is announced only when it lies in -127..127. A -128 result means
					// no value and produces no message.
					if (crystalCalibrationValue >= -127 && crystalCalibrationValue <= 127)
					{
						base.ControllerManager.ShowMessage(string.Format("Calibration performed. Calibration Value: '{0:X2}' \r\n Press 'OK' to continue ...", crystalCalibrationValue), false, isCommandPrompt);
					}
				}
				base.ControllerManager.SetProgressInfo(Resources.MsgWriteFlashProgress, isCommandPrompt);
				// Byte 6 of the image receives the calibration value. For example, a stored value
				// of 0x5A is written as 0x5A. With no stored value and a calibration result of -3,
				// (byte) gives 0xFD. A result still at -128 gives 0x80.
				if (calibrate && flashDataRaw.Length > 6)
				{
					if (autoCalibrationValue != 0)
					{
						flashDataRaw[6] = autoCalibrationValue;
					}
					else
					{
						flashDataRaw[6] = (byte)crystalCalibrationValue;
					}
				}
				else if (!calibrate && autoCalibrationValue != 0)
				{
					// Without calibrate, an existing chip calibration byte is still copied to
					// offset 6, so it is kept when the chip is overwritten.
					flashDataRaw[6] = autoCalibrationValue;
				}
				device.Flash.ProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
				string statusText = "None";
				if (device.Flash.Write(base.ControllerManager.DocumentModel.IsAsic, flashDataRaw, null, verify))
				{
					// After a successful write, Remote working mode also triggers the MTP
					// auto-erase step on the device.
					WorkingModes selectedWorkingMode = base.ControllerManager.Actions.ZW040xFormActions.GetSelectedWorkingMode();
					if (selectedWorkingMode == WorkingModes.Remote)
					{
						base.ControllerManager.Actions.ZW040xFormActions.MtpAutoErase(device);
					}
					statusText = this.ReadProgrammingStatusesString(device);
					if (verify)
					{
						base.ControllerManager.ShowMessage(Resources.MsgProgramROMDone + statusText, false, isCommandPrompt, !isCommandPrompt);
					}
					else
					{
						base.ControllerManager.ShowMessage(Resources.MsgWriteROMDone + statusText, false, isCommandPrompt, !isCommandPrompt);
					}
				}
				else
				{
					statusText = this.ReadProgrammingStatusesString(device);
					base.ControllerManager.ShowMessage(Resources.ErrorProgramROMFailed + statusText, true, isCommandPrompt);
				}
				device.Flash.ProgressChanged -= new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
			}
			// The button flag is cleared whether the write was confirmed, declined or failed.
			base.ControllerManager.DocumentModel.DeviceProgramButtonPressed = false;
		}
		/// <summary>
		/// ZW050x write routine on an AutoProgDevice. It loads a calibration image, saves the NVR
		/// and lock bits, and takes one of two paths. The loader path installs a timeout program
		/// and a USB loader. The other path erases everything and writes directly. It may
		/// calibrate, and it checks the chip's CRC state afterwards. The device can be replaced
		/// several times, which is why it is passed by ref.
		/// </summary>
		private void WriteFlash500(ref AutoProgDevice device, bool verify, bool isCommandPrompt, byte[] flashDataRaw, int flashDataCount)
		{
			this._isCommandPrompt = isCommandPrompt;
			bool calibrationRequired = false;
			bool isLoaderPath = false;
			byte powerCycleRequired = 0;
			byte[] calibrationData = null;
			// When no path is configured, the calibration image is expected next to the
			// executable. If the file is missing, the method only reports it, calibrationData stays null and
			// calibration is skipped.
			string hexPath = string.IsNullOrEmpty(base.ControllerManager.DocumentModel.Settings.CalibrationHexPath) ? (Application.StartupPath + "\\ZW050x_calibration_en_JTCK_ref_auto.hex") : base.ControllerManager.DocumentModel.Settings.CalibrationHexPath;
			if (!string.IsNullOrEmpty(hexPath) && System.IO.File.Exists(hexPath))
			{
				calibrationData = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(hexPath, Constants.BLANK_VALUE), device.FlashSize, Constants.BLANK_VALUE);
			}
			else
			{
				base.ControllerManager.ShowMessage(string.Format("Could not find calibration HEX file '{0}'.", hexPath), true, isCommandPrompt, !isCommandPrompt);
			}
			IFlashSettings userFlashSettings;
			if (isCommandPrompt)
			{
				userFlashSettings = null;
			}
			else
			{
				userFlashSettings = this.GetUserFlashSettings((ChipTypes)device.ChipType);
			}
			if (userFlashSettings != null)
			{
				// User settings are stored into the image before the CRC step, so the CRC covers
				// them.
				userFlashSettings.StoreToBuffer(device.ChipType, 0u, flashDataRaw);
			}
			if (verify)
			{
				bool isCrcOk = false;
				// CalculateCrc returns the buffer to write. An invalid CRC stops the write before
				// any erase.
				flashDataRaw = this.CalculateCrc(flashDataRaw, out isCrcOk);
				if (!isCrcOk)
				{
					base.ControllerManager.ShowMessage("CRC value in hex file is not valid.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			if (base.ControllerManager.DocumentModel.PortInfo.Description.Contains("Sigma Designs ZWave programming interface"))
			{
				isLoaderPath = true;
				// The handler is removed before it is added so that it is attached exactly once.
				device.FlashProgressChanged -= new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
				device.FlashProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
			}
			Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + base.ControllerManager.DocumentModel.PortInfo.HardwareID);
			// For HardwareID "0001" the chip is switched to auto-programming mode and reset.
			// Errors from the reset are ignored. The device object is rebuilt, so the progress
			// handler is attached again and programming mode is entered again on the new instance.
			if (base.ControllerManager.DocumentModel.PortInfo.HardwareID == "0001")
			{
				device.ZWAutoProgrammingMode();
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				try
				{
					device.ResetAndWait();
				}
				catch
				{
				}
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				System.Threading.Thread.Sleep(1500);
				device = this.ReInitAutoProgDevice(device);
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				device.FlashProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
				device.SetProgrammingMode(true);
			}
			base.ControllerManager.SetProgressInfo("Reading NVR", isCommandPrompt);
			Tools._writeDebugDiagnosticMessage("Reading NVR");
			// NVR page 0 and lock bytes 0..8 are read before any erase, so they can be written
			// back after erasing.
			byte[] nvrRaw = device.ReadNvr(0);
			List<byte> savedLockBits = new List<byte>();
			for (int i = 0; i < 9; i++)
			{
				savedLockBits.Add(device.ReadLockBit(i));
			}
			byte lockBit = device.ReadLockBit(8);
			// Only bits 1 and 2 of lock byte 8 are tested. For example, 0x04 and 0x05 give powerCycleRequired = 1,
			// while 0x06 and 0x00 do not. With powerCycleRequired == 1 the loader path asks for a power cycle
			// instead of a sync and reset.
			if ((lockBit & 6) == 4)
			{
				powerCycleRequired = 1;
			}
			bool loaderSetupFailed = false;
			// isLoaderPath marks the loader path. If erasing, the timeout program, the NVR write or the
			// loader write fails, or the image's loader area is not empty, isLoaderPath is cleared and
			// programming falls back to the full erase-and-write path below.
			if (isLoaderPath)
			{
				// The loader path runs only when the image's loader area is empty. Otherwise it is
				// abandoned before any erase.
				if (flashDataRaw != null && this.IsUSBLoaderAreaEmpty(flashDataRaw))
				{
					device.FlashErase(true);
					if (this.WriteAndVerifyApmTimeoutProgram(device))
					{
						// The saved NVR is written back right after the full erase and before the
						// loader is programmed.
						base.ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvrRaw, device);
						if (this.WriteUSBLoaderProgram(device))
						{
							if (powerCycleRequired == 1)
							{
								// After the power cycle the connection object is rebuilt. The
								// handler is attached to the new instance, and the chip is reset
								// and given 1.5 s.
								base.ControllerManager.ShowMessage("Please unplug and plug device (power cycle) and press OK.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								device = this.ReInitAutoProgDevice(device);
								device.FlashProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
								device.ResetAndWait();
								System.Threading.Thread.Sleep(1500);
							}
							else
							{
								Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
								Tools._writeDebugDiagnosticMessage("Check sync");
								// When no power cycle is needed, the chip is synced and reset,
								// with reset errors ignored. The device object is then rebuilt
								// after 1.5 s.
								device.SyncDevice(true);
								Tools._writeDebugDiagnosticMessage("Check sync");
								try
								{
									device.Reset();
								}
								catch
								{
								}
								Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
								System.Threading.Thread.Sleep(1500);
								device = this.ReInitAutoProgDevice(device);
								Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
								device.FlashProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
							}
						}
						else
						{
							loaderSetupFailed = true;
						}
					}
					else
					{
						loaderSetupFailed = true;
					}
				}
				else
				{
					loaderSetupFailed = true;
				}
				if (loaderSetupFailed)
				{
					isLoaderPath = false;
				}
			}
			sbyte crystalCalibrationValue = -128;
			// The raw NVR bytes are turned into NVRData, and CalculateCrc16 computes the CRC that
			// is compared with stored bytes 126..127.
			NVRData nvrData = (NVRData)nvrRaw;
			nvrData.CalculateCrc16();
			if (!isCommandPrompt && base.ControllerManager.ZW050xForm != null && !base.ControllerManager.ZW050xForm.IsDisposed)
			{
				base.ControllerManager.Actions.ZW050xFormActions.MapNVRData2Form(base.ControllerManager.ZW050xForm, nvrData);
			}
			// Calibration is needed when the crystal value is the 128 marker, either TX value is
			// 255, or the stored NVR CRC does not match the computed one.
			if (nvrData.CCAL == 128 || nvrData.TXCAL1 == 255 || nvrData.TXCAL2 == 255 || !this.IsNvrCrc16Valid(nvrRaw, nvrData))
			{
				calibrationRequired = true;
			}
			if (calibrationRequired)
			{
				if (calibrationData != null)
				{
					// Calibration runs only with a calibration image, outside the loader path, and
					// when the device is not already in auto-programming mode.
					if (!isLoaderPath && !device.isInAutoProg)
					{
						device.FlashErase(true);
						if (!base.ControllerManager.IsResetNAvailable)
						{
							this.ClearAutoProg0(device);
						}
						base.ControllerManager.SetProgressInfo("Writting Calibration HEX file", isCommandPrompt);
						// The calibration image is written without verify. Leaving programming
						// mode and resetting starts it on the chip, and the 3-second wait lets it
						// finish before SRAM is read.
						if (device.FlashWrite(base.ControllerManager.DocumentModel.IsAsic, calibrationData, null, false))
						{
							device.SetProgrammingMode(false);
							if (!base.ControllerManager.IsResetNAvailable)
							{
								this.ClearAutoProg1(device);
							}
							try
							{
								device.ResetAndWait();
							}
							catch
							{
							}
							base.ControllerManager.SetProgressInfo("Calibrating....", isCommandPrompt);
							// From here on IsResetNAvailable is true, so later ClearAutoProg0 and
							// ClearAutoProg1 calls in this method are skipped.
							base.ControllerManager.IsResetNAvailable = true;
							System.Threading.Thread.Sleep(3000);
							device.SetProgrammingMode(true);
						}
						else
						{
							base.ControllerManager.ShowMessage("Can't Upload calibration program to the Flash.", true, isCommandPrompt, !isCommandPrompt);
							return;
						}
						byte[] sram = device.ReadSRAM();
						if (sram != null)
						{
							// SRAM bytes 4093, 4094 and 4095 hold the TX1, TX2 and crystal
							// results. The read must be at least 4096 bytes long.
							if (sram.Length > 4095)
							{
								crystalCalibrationValue = (sbyte)sram[4095];
								bool isXtalCalibrationFailed = false;
								bool isTX1CalibrationFailed = false;
								bool isTX2CalibrationFailed = false;
								if (sram[4095] == 128)
								{
									isXtalCalibrationFailed = true;
								}
								if (crystalCalibrationValue <= -127 && crystalCalibrationValue >= 127)
								{
									isXtalCalibrationFailed = true;
								}
								// A TX value counts as failed only when both the SRAM result and
								// the NVR copy are 255. For example, SRAM 0x3C with NVR 0xFF is
								// accepted, and 0x3C is stored at NVR byte 49.
								if (sram[4093] == 255 && nvrRaw[49] == 255)
								{
									isTX1CalibrationFailed = true;
								}
								if (sram[4094] == 255 && nvrRaw[50] == 255)
								{
									isTX2CalibrationFailed = true;
								}
								if (isXtalCalibrationFailed || isTX1CalibrationFailed || isTX2CalibrationFailed)
								{
									if (isCommandPrompt)
									{
										base.ControllerManager.ShowMessage(string.Format("Calibration fail. \nCrystal Calibration Value: 0x{0}." + (isXtalCalibrationFailed ? " Not calibrated. Please check Calibration box connection." : "") + "\nTX1 Calibration Value: 0x{1}." + (isTX1CalibrationFailed ? " Not calibrated." : "") + "\nTX2 Calibration Value: 0x{2}." + (isTX2CalibrationFailed ? " Not calibrated." : ""), sram[4095].ToString("X2"), sram[4093].ToString("X2"), sram[4094].ToString("X2")), false, true);
									}
									else
									{
										base.ControllerManager.ShowMessage(string.Format("Calibration fail. \nCrystal Calibration Value: 0x{0}." + (isXtalCalibrationFailed ? " Not calibrated. Please check Calibration box connection." : "") + "\nTX1 Calibration Value: 0x{1}." + (isTX1CalibrationFailed ? " Not calibrated." : "") + "\nTX2 Calibration Value: 0x{2}." + (isTX2CalibrationFailed ? " Not calibrated." : ""), sram[4095].ToString("X2"), sram[4093].ToString("X2"), sram[4094].ToString("X2")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									}
								}
								// The crystal value from SRAM byte 4095 goes into NVR byte 17 only
								// while byte 17 still holds 128 or 255, so an NVR that already has
								// a crystal value keeps it. A failed crystal value is not stored.
								if (!isXtalCalibrationFailed && (nvrRaw[17] == 128 || nvrRaw[17] == 255))
								{
									nvrRaw[17] = sram[4095];
									// NVR byte 16 is set to 1 whenever any calibration value is
									// stored.
									nvrRaw[16] = 1;
								}
								if (!isTX1CalibrationFailed)
								{
									nvrRaw[49] = sram[4093];
									nvrRaw[16] = 1;
								}
								if (!isTX2CalibrationFailed)
								{
									nvrRaw[50] = sram[4094];
									nvrRaw[16] = 1;
								}
								// The CRC is recomputed over the changed NVR and stored at bytes
								// 126..127, so IsNvrCrc16Valid passes for the NVR written below.
								NVRData nvrTempData = (NVRData)nvrRaw;
								nvrTempData.CalculateCrc16();
								nvrRaw[126] = nvrTempData.CRC16[0];
								nvrRaw[127] = nvrTempData.CRC16[1];
							}
							else
							{
								base.ControllerManager.ShowMessage("Invalid SRAM data.", true, isCommandPrompt, !isCommandPrompt);
								return;
							}
						}
						else
						{
							base.ControllerManager.ShowMessage("Can't read SRAM.", true, isCommandPrompt, !isCommandPrompt);
							return;
						}
					}
				}
			}
			base.ControllerManager.SetProgressInfo(Resources.MsgWriteFlashProgress, isCommandPrompt);
			bool isWriteSuccessful = false;
			if (isLoaderPath)
			{
				// The loader path writes the saved lock bits back before the main write, at a 2000
				// timeout value.
				for (int i = 0; i < 9; i++)
				{
					device.WriteLockBit(i, savedLockBits[i]);
				}
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				device.setTimeout(2000);
				isWriteSuccessful = device.FlashWrite(base.ControllerManager.DocumentModel.IsAsic, flashDataRaw, userFlashSettings, false, 1, 63);
				device.setTimeout(2000);
				device.SyncDevice(true);
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				// After the main write the chip is switched back to auto-programming mode, reset,
				// given 3 s in total and rebuilt. Sector 0 is then erased and written on its own.
				device.ZWAutoProgrammingMode();
				try
				{
					device.ResetAndWait();
				}
				catch
				{
				}
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				System.Threading.Thread.Sleep(1500);
				System.Threading.Thread.Sleep(1500);
				device = this.ReInitAutoProgDevice(device);
				Tools._writeDebugDiagnosticMessage("Check HardwareID, HardwareID is:" + device.HardwareID);
				device.FlashProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
				device.SetProgrammingMode(true);
				device.SyncDevice(true);
				if (!base.ControllerManager.IsResetNAvailable)
				{
					this.ClearAutoProg0(device);
				}
				device.ErasePage(0);
				// The loader path succeeds only if both the main write and the sector 0 write
				// succeed.
				isWriteSuccessful = device.FlashWriteSector0(flashDataRaw) && isWriteSuccessful;
			}
			else
			{
				// Direct path: full erase, then the saved or calibrated NVR, the saved lock bits,
				// and finally the image.
				device.FlashErase(true);
				base.ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvrRaw, device);
				for (int i = 0; i < 9; i++)
				{
					device.WriteLockBit(i, savedLockBits[i]);
				}
				if (!base.ControllerManager.IsResetNAvailable)
				{
					this.ClearAutoProg0(device);
				}
				device.FlashProgressChanged -= new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
				device.FlashProgressChanged += new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
				isWriteSuccessful = device.FlashWrite(base.ControllerManager.DocumentModel.IsAsic, flashDataRaw, userFlashSettings, false);
			}
			device.FlashProgressChanged -= new ProgressChangedEventHandler(this.OnDeviceMemoryProgressChanged);
			// The state byte is formatted as two hex digits, so a state of 10 appears as " State:
			// 0A" in the failure text.
			byte crcCheckStatus = device.FlashCheckState();
			string message = string.Format(" State: {0:X2}", crcCheckStatus);
			if (isWriteSuccessful && verify)
			{
				// With verify, an on-chip CRC check is started and the state is read again after
				// 500 ms. The write counts only when the state equals CrcDone.
				device.FlashRunCRCCheck();
				System.Threading.Thread.Sleep(500);
				crcCheckStatus = device.FlashCheckState();
				message = string.Format(" State: {0} {1:X2}", (Constants.StateBits)crcCheckStatus, crcCheckStatus);
				if (crcCheckStatus == (byte)Constants.StateBits.CrcDone)
				{
					if (!base.ControllerManager.IsResetNAvailable)
					{
						this.ClearAutoProg1(device);
					}
					if (base.ControllerManager.DocumentModel.Settings.ResetChipAfterProgramming)
					{
						try
						{
							device.ResetAndWait();
						}
						catch
						{
						}
					}
					if (!isCommandPrompt)
					{
						base.ControllerManager.ShowProgrammerStatus(Resources.MsgProgramROMDone);
					}
					base.ControllerManager.ShowMessage(Resources.MsgProgramROMDone, false, isCommandPrompt);
				}
				else
				{
					isWriteSuccessful = false;
				}
			}
			else if (isWriteSuccessful && !verify)
			{
				// Without verify, the state read after the write must also equal CrcDone, or the
				// write is reported as failed.
				if (crcCheckStatus == (byte)Constants.StateBits.CrcDone)
				{
					if (!base.ControllerManager.IsResetNAvailable)
					{
						this.ClearAutoProg1(device);
					}
					if (base.ControllerManager.DocumentModel.Settings.ResetChipAfterProgramming)
					{
						try
						{
							device.ResetAndWait();
						}
						catch
						{
						}
					}
					if (!isCommandPrompt)
					{
						base.ControllerManager.ShowProgrammerStatus(Resources.MsgProgramROMDone);
					}
					base.ControllerManager.ShowMessage(Resources.MsgWriteROMDone + message, false, isCommandPrompt);
				}
				else
				{
					isWriteSuccessful = false;
				}
			}
			if (!isWriteSuccessful)
			{
				base.ControllerManager.ShowMessage(Resources.ErrorProgramROMFailed + message, true, isCommandPrompt);
			}
		}
		/// <summary>
		/// Compares the stored CRC bytes 126 and 127 of the raw NVR with the CRC16 computed in nvr.
		/// CalculateCrc16 must have been called on nvr first.
		/// </summary>
		private bool IsNvrCrc16Valid(byte[] nvrData, NVRData nvr)
		{
			return nvrData[126] == nvr.CRC16[0] && nvrData[127] == nvr.CRC16[1];
		}
		/// <summary>
		/// Closes and disposes the old device and returns a new one on the serial API programming
		/// interface, using the document model's port. Handlers and programming mode set on the old
		/// instance do not carry over, so callers attach FlashProgressChanged again and re-enter
		/// programming mode when needed.
		/// </summary>
		private AutoProgDevice ReInitAutoProgDevice(AutoProgDevice device)
		{
			if (device != null)
			{
				device.Close();
				device.Dispose();
			}
			device = new AutoProgDevice((int)ProgInterface.SerialApiProgrammingInterface, base.ControllerManager.DocumentModel.PortInfo, base.ControllerManager);
			return device;
		}
	}
}
