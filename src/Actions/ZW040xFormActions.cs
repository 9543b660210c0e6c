// Form action class for the ZW040xForm (the members ZW040xFormDispatcher binds and those
// ProgrammerActions calls).
using System;
using System.IO;
using System.Windows.Forms;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Enums;

namespace Pridevex.ZWave.Programmer.Actions
{
	/// <summary>
	/// Form action class for the ZW040xForm
	/// </summary>
	public class ZW040xFormActions : BaseAction
	{
		#region Constructor
		public ZW040xFormActions(ControllerManager controller) : base(controller) { }
		#endregion
		#region Form events
		public void OnFormLoad(object sender, EventArgs e)
		{
			ControllerManager.MainForm.ZW040xToolStripMenuItem.Checked = true;
		}

		public void OnShown(object sender, EventArgs e)
		{
			// Sync the buttons with the model once the form is on screen, since a hex file may
			// already have been chosen before any state-change event reaches this form.
			OnDocumentModelStateChanged();
		}

		public void OnFormClosing(object sender, EventArgs e)
		{
			// Settings are saved before the menu item is unchecked.
			ControllerManager.Actions.MainFormActions.SaveSettings();
			ControllerManager.MainForm.ZW040xToolStripMenuItem.Checked = false;
		}
		#endregion
		#region FlashEEPROM browse events
		public void OnFlashBrowseHexFileClick(object sender, EventArgs e)
		{
			if (ControllerManager.ZW040xForm != null && !ControllerManager.ZW040xForm.IsDisposed)
			{
				ControllerManager.DocumentModel.SetFlashHexFileName(ChipTypes.ZW040x, ControllerManager.Actions.CommonActions.BrowseFile());
				ControllerManager.ZW040xForm.FlashHexFileNameTextBox.Text = ControllerManager.DocumentModel.GetFlashHexFileName(ChipTypes.ZW040x);
				// Choosing a new flash file resets the user flash settings for this chip to their
				// defaults.
				ControllerManager.Actions.ProgrammerActions.UpdateUserFlashSettingsToDefault(ChipTypes.ZW040x);
			}
		}

		public void OnEEPROMBrowseHexFileClick(object sender, EventArgs e)
		{
			if (ControllerManager.ZW040xForm != null && !ControllerManager.ZW040xForm.IsDisposed)
			{
				ControllerManager.DocumentModel.SetEepromHexFileName(ChipTypes.ZW040x, ControllerManager.Actions.CommonActions.BrowseFile());
				ControllerManager.ZW040xForm.EepromHexFileNameTextBox.Text = ControllerManager.DocumentModel.GetEepromHexFileName(ChipTypes.ZW040x);
			}
		}
		#endregion
		#region FlashEEPROM hex file changed events
		/// <summary>
		/// When the hex file name is changed by the user in the text box
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnFlashHexFileNameChanged(object sender, EventArgs e)
		{
			if (ControllerManager.ZW040xForm != null && !ControllerManager.ZW040xForm.IsDisposed)
			{

			}
		}

		public void OnEepromHexFileNameChanged(object sender, EventArgs e)
		{
			if (ControllerManager.ZW040xForm != null && !ControllerManager.ZW040xForm.IsDisposed)
			{

			}
		}
		#endregion
		#region DocumentModelStateEvents
		public void OnDocumentModelStateChanged(object sender, EventArgs e)
		{
			OnDocumentModelStateChanged();
		}

		private delegate void OnDocumentModelStateChangedDelegate();
		private void OnDocumentModelStateChanged()
		{
			if (ControllerManager.ZW040xForm != null && !ControllerManager.ZW040xForm.IsDisposed)
			{
				if (ControllerManager.ZW040xForm.InvokeRequired)
				{
					ControllerManager.ZW040xForm.Invoke(new OnDocumentModelStateChangedDelegate(OnDocumentModelStateChanged));
				}
				else
				{
					// Enable/disable buttons

					// Flash
					ControllerManager.ZW040xForm.FlashProgramButton.Enabled =
					ControllerManager.ZW040xForm.CalibrateAndProgramButton.Enabled =
					ControllerManager.ZW040xForm.FlashWriteButton.Enabled =
					ControllerManager.ZW040xForm.FlashCompareButton.Enabled = ControllerManager.DocumentModel.FlashHexFileSelected(ChipTypes.ZW040x);

					// EEPROM
					ControllerManager.ZW040xForm.EepromProgramButton.Enabled =
					ControllerManager.ZW040xForm.EepromCompareButton.Enabled = ControllerManager.DocumentModel.EepromHexFileSelected(ChipTypes.ZW040x);
				}
			}
		}
		#endregion
		#region LockBits events
		public void OnLockBitsSetClick(object sender, EventArgs e)
		{
			// The modem bit is not passed on by ProgrammerActions, so false is given.
			ControllerManager.Actions.ProgrammerActions.OnLockBitsSetZW040x(
				ControllerManager.ZW040xForm.DisableChipReadBackCheckBox.Checked,
				ControllerManager.ZW040xForm.DisableDevModeCheckBox.Checked,
				false);
		}

		public void OnLockBitsReadClick(object sender, EventArgs e)
		{
			bool disableReadBack;
			bool disableDevMode;
			bool setModem;
			ControllerManager.Actions.ProgrammerActions.OnLockBitsReadZW040x(out disableReadBack, out disableDevMode, out setModem);
			ControllerManager.ZW040xForm.DisableChipReadBackCheckBox.Checked = disableReadBack;
			ControllerManager.ZW040xForm.DisableDevModeCheckBox.Checked = disableDevMode;
		}
		#endregion
		#region SRAM / MTP
		/// <summary>
		/// Gets the working mode used for SRAM operations
		/// </summary>
		public WorkingModes GetSelectedWorkingMode()
		{
			// As for ZW050x, always ExecOutOfSRAMMode: the window offers no choice of mode.
			return WorkingModes.ExecOutOfSRAMMode;
		}

		/// <summary>
		/// If MTP auto erase is selected (the ZW040xMtpAutoErase setting; the window has no check
		/// box for it), the MTP is erased and the device is put back into programming mode.
		/// </summary>
		/// <param name="device"> Device that is programmed </param>
		/// <returns> True if erase was not needed or programming mode was set again, otherwise false </returns>
		public bool MtpAutoErase(IDevice device)
		{
			bool result = true;
			if (Settings.Default.ZW040xMtpAutoErase)
			{
				device.Memory.SwitchMTP(true);
				device.Memory.FillMTP(0x00);
				device.Memory.SwitchMTP(false);
				result = device.SetProgrammingMode(true);
			}
			return result;
		}

		/// <summary>
		/// Write SRAM file to device.
		/// </summary>
		/// <param name="isCommandPrompt"> True if programmer run in command prompt mode </param>
		/// <param name="device"> Opened device </param>
		/// <param name="fileName"> Name of SRAM file </param>
		/// <param name="rfSettings"> RF settings object containing user defined values (or null) </param>
		/// <returns> True if succeeded, false if failed </returns>
		public bool WriteHEXToSRAM(bool isCommandPrompt, IDevice device, string fileName, IFlashSettings rfSettings)
		{
			bool result = true;

			if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
			{
				IDeviceLed led = device.Leds.GetByType(LedTypes.Write);
				if (led != null)
				{
					led.SetState(true);
					if (!string.IsNullOrEmpty(fileName))
					{
						if (File.Exists(fileName))
						{
							byte[] data = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(fileName, 0), device.Memory.SramSize, 0);
							if (data != null)
							{
								// update values in programming buffer
								if (rfSettings != null)
								{
									rfSettings.StoreToBuffer(device.ChipType, 0u, data);
								}

								// In ExecOutOfSRAMMode the MTP auto-erase step runs first; SRAM
								// is written only if the device is back in programming mode.
								if (GetSelectedWorkingMode() == WorkingModes.ExecOutOfSRAMMode && !MtpAutoErase(device))
								{
									ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
									result = false;
								}
								else if (!device.Memory.WriteSRAM(data, true))
								{
									ControllerManager.ShowMessage(Resources.ErrorCantWriteSram, true, isCommandPrompt);
									result = false;
								}
							}
							else
							{
								ControllerManager.ShowMessage(Resources.ErrorHexFileNotValid, true, isCommandPrompt);
								result = false;
							}
						}
						else
						{
							ControllerManager.ShowMessage(string.Format("{0} does not exists.", fileName), true, isCommandPrompt);
							result = false;
						}
					}
					else
					{
						ControllerManager.ShowMessage("Hex file is not selected.", true, isCommandPrompt);
						result = false;
					}

					led.SetState(false);
				}
			}
			else
			{
				ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
				result = false;
			}

			return result;
		}
		#endregion
		#region OnKeyDown
		/// <summary>
		/// The checks are independent; Ctrl+Shift+W and Ctrl+Shift+R run only the Shift+W and
		/// Shift+R option actions.
		/// </summary>
		public void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.O) // List files
				OnFlashBrowseHexFileClick(null, null);

			if (e.Control && e.KeyCode == Keys.P) // Program
				ControllerManager.Actions.ProgrammerActions.OnFlashProgramClick(null, null);

			if (e.Control && !e.Shift && e.KeyCode == Keys.W) // Write
				ControllerManager.Actions.ProgrammerActions.OnFlashWriteClick(null, null);

			if (e.Control && e.KeyCode == Keys.E) // Erase
				ControllerManager.Actions.ProgrammerActions.OnFlashEraseClick(null, null);

			if (e.Control && !e.Shift && e.KeyCode == Keys.R) // Read
				ControllerManager.Actions.ProgrammerActions.OnFlashReadClick(null, null);

			if (e.Control && e.KeyCode == Keys.M) // Compare
				ControllerManager.Actions.ProgrammerActions.OnFlashCompareClick(null, null);

			if (e.Shift && e.KeyCode == Keys.W) // Write options
				ControllerManager.Actions.ProgrammerActions.OnFlashWriteOptionsClick(null, null);

			if (e.Shift && e.KeyCode == Keys.R) // Read options
				ControllerManager.Actions.ProgrammerActions.OnFlashReadOptionsClick(null, null);
			#region EEPROM related events
			if (e.Alt && e.KeyCode == Keys.O) // List files
				OnEEPROMBrowseHexFileClick(null, null);

			if (e.Alt && e.KeyCode == Keys.P) // Program
				ControllerManager.Actions.ProgrammerActions.OnEEPROMWriteClick(null, null);

			if (e.Alt && e.KeyCode == Keys.E) // Erase
				ControllerManager.Actions.ProgrammerActions.OnEEPROMEraseClick(null, null);

			if (e.Alt && e.KeyCode == Keys.R) // Read
				ControllerManager.Actions.ProgrammerActions.OnEEPROMReadClick(null, null);

			if (e.Alt && e.KeyCode == Keys.M) // Compare
				ControllerManager.Actions.ProgrammerActions.OnEEPROMCompareClick(null, null);
			#endregion
			#region Home ID events
			if (e.Alt && e.KeyCode == Keys.F1) // Write home ID
				ControllerManager.Actions.ProgrammerActions.OnWriteHomeIdClick(null, null);

			if (e.Alt && e.KeyCode == Keys.F2) // Read home ID
				ControllerManager.Actions.ProgrammerActions.OnReadHomeIdClick(null, null);
			#endregion
		}
		#endregion
	}
}
