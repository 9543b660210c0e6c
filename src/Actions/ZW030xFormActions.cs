// Form action class for the ZW030xForm, the members ZW030xFormDispatcher binds.
using System;
using System.Windows.Forms;
using Pridevex.Framework;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Enums;

namespace Pridevex.ZWave.Programmer.Actions
{
	/// <summary>
	/// Form action class for the ZW030xForm
	/// </summary>
	public class ZW030xFormActions : BaseAction
	{
		#region Constructor
		public ZW030xFormActions(ControllerManager controller) : base(controller) { }
		#endregion
		#region Form events
		public void OnFormLoad(object sender, EventArgs e)
		{
			ControllerManager.MainForm.ZW030xToolStripMenuItem.Checked = true;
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
			ControllerManager.MainForm.ZW030xToolStripMenuItem.Checked = false;
		}
		#endregion
		#region FlashEEPROM browse events
		public void OnFlashBrowseHexFileClick(object sender, EventArgs e)
		{
			if (ControllerManager.ZW030xForm != null && !ControllerManager.ZW030xForm.IsDisposed)
			{
				ControllerManager.DocumentModel.SetFlashHexFileName(ChipTypes.ZW030x, ControllerManager.Actions.CommonActions.BrowseFile());
				ControllerManager.ZW030xForm.FlashHexFileNameTextBox.Text = ControllerManager.DocumentModel.GetFlashHexFileName(ChipTypes.ZW030x);
				// Choosing a new flash file resets the user flash settings for this chip to their
				// defaults.
				ControllerManager.Actions.ProgrammerActions.UpdateUserFlashSettingsToDefault(ChipTypes.ZW030x);
			}
		}

		public void OnEEPROMBrowseHexFileClick(object sender, EventArgs e)
		{
			if (ControllerManager.ZW030xForm != null && !ControllerManager.ZW030xForm.IsDisposed)
			{
				ControllerManager.DocumentModel.SetEepromHexFileName(ChipTypes.ZW030x, ControllerManager.Actions.CommonActions.BrowseFile());
				ControllerManager.ZW030xForm.EepromHexFileNameTextBox.Text = ControllerManager.DocumentModel.GetEepromHexFileName(ChipTypes.ZW030x);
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
			if (ControllerManager.ZW030xForm != null && !ControllerManager.ZW030xForm.IsDisposed)
			{

			}
		}

		public void OnEepromHexFileNameChanged(object sender, EventArgs e)
		{
			if (ControllerManager.ZW030xForm != null && !ControllerManager.ZW030xForm.IsDisposed)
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
			if (ControllerManager.ZW030xForm != null && !ControllerManager.ZW030xForm.IsDisposed)
			{
				if (ControllerManager.ZW030xForm.InvokeRequired)
				{
					ControllerManager.ZW030xForm.Invoke(new OnDocumentModelStateChangedDelegate(OnDocumentModelStateChanged));
				}
				else
				{
					// Enable/disable buttons

					// Flash
					ControllerManager.ZW030xForm.FlashProgramButton.Enabled =
					ControllerManager.ZW030xForm.FlashWriteButton.Enabled =
					ControllerManager.ZW030xForm.FlashCompareButton.Enabled = ControllerManager.DocumentModel.FlashHexFileSelected(ChipTypes.ZW030x);

					// EEPROM
					ControllerManager.ZW030xForm.EepromProgramButton.Enabled =
					ControllerManager.ZW030xForm.EepromCompareButton.Enabled = ControllerManager.DocumentModel.EepromHexFileSelected(ChipTypes.ZW030x);
				}
			}
		}
		#endregion
		#region LockBits events
		/// <summary>
		/// The window has no lock-bit options, so Set protects the flash against reading back
		/// (boot block and boot sector size left as they are).
		/// </summary>
		public void OnLockBitsSetClick(object sender, EventArgs e)
		{
			ControllerManager.Actions.ProgrammerActions.OnLockBitsSet(true, false, -1);
		}

		/// <summary>
		/// The window has no lock-bit controls, so the byte read is shown in a message.
		/// </summary>
		public void OnLockBitsReadClick(object sender, EventArgs e)
		{
			if (ControllerManager.DocumentModel.PortInfo != null)
			{
				byte lockBits = 0xFF;
				ControllerManager.DoAction(delegate
					{
						lockBits = ControllerManager.Actions.ProgrammerActions.LockBitsRead(false);
					},
					Resources.MsgLockBitsReadProgress);
				ControllerManager.ShowMessage(string.Format("Lock bits: 0x{0}", Tools.ToHexString(lockBits)));
			}
			else
			{
				ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
			}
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
