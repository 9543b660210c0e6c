/*
 * Connects the ZW010x form's UI events to the shared controller. Browse clicks store the chosen
 * hex file names in the document model under ChipTypes.ZW010x and echo them into the form's text
 * boxes. Lock-bit clicks pass control values to the programmer actions and back, and key presses
 * map onto the same programmer actions the buttons use. Button enabling is recomputed from the
 * document model on load and on each state change, marshalled onto the form's UI thread. Loading
 * and closing keep the main form's menu item check in step with the form.
 */
using System;
using System.Windows.Forms;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Enums;

namespace Pridevex.ZWave.Programmer.Actions
{
	/// <summary>
	/// Form action class for the ZW010xForm
	/// </summary>
	public class ZW010xFormActions : BaseAction
	{
		#region Constructor
		/// <summary>
		/// All access goes through the ControllerManager passed to the base class; the form itself
		/// is reached as ControllerManager.ZW010xForm, never through sender.
		/// </summary>
		public ZW010xFormActions(ControllerManager controller) : base(controller) { }
		#endregion
		#region Form events
		public void OnFormLoad(object sender, EventArgs e)
		{
			// Ticks the main form's menu entry to show the form is open; OnFormClosing clears it
			// again.
			ControllerManager.MainForm.ZW010xToolStripMenuItem.Checked = true;
			
			// Runs the enable/disable pass at once so the buttons match any hex file names already
			// held in the document model, before any state change event arrives.
			OnDocumentModelStateChanged();
		}

		public void OnFormClosing(object sender, EventArgs e)
		{
			// Settings are saved before the menu item is unchecked.
			ControllerManager.Actions.MainFormActions.SaveSettings();
			ControllerManager.MainForm.ZW010xToolStripMenuItem.Checked = false;
		}
		#endregion
		#region FlashEEPROM browse events
		public void OnFlashBrowseHexFileClick(object sender, EventArgs e)
		{
			// Skips the work when the form was never created or has been closed, so a late call
			// touches no disposed control.
			if (ControllerManager.ZW010xForm != null && !ControllerManager.ZW010xForm.IsDisposed)
			{
				// Whatever BrowseFile returns is stored, then the text box is refilled by reading
				// back from the model, so it shows the model's value rather than the dialog's.
				ControllerManager.DocumentModel.SetFlashHexFileName(ChipTypes.ZW010x, ControllerManager.Actions.CommonActions.BrowseFile());
				ControllerManager.ZW010xForm.FlashHexFileNameTextBox.Text = ControllerManager.DocumentModel.GetFlashHexFileName(ChipTypes.ZW010x);
				// Only the flash path resets the user flash settings to their defaults after a new
				// file is chosen; the EEPROM browse has no such step.
				ControllerManager.Actions.ProgrammerActions.UpdateUserFlashSettingsToDefault(ChipTypes.ZW010x);
			}
		}
		
		public void OnEEPROMBrowseHexFileClick(object sender, EventArgs e)
		{
			if (ControllerManager.ZW010xForm != null && !ControllerManager.ZW010xForm.IsDisposed)
			{
				ControllerManager.DocumentModel.SetEepromHexFileName(ChipTypes.ZW010x, ControllerManager.Actions.CommonActions.BrowseFile());
				ControllerManager.ZW010xForm.EepromHexFileNameTextBox.Text = ControllerManager.DocumentModel.GetEepromHexFileName(ChipTypes.ZW010x);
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
			if (ControllerManager.ZW010xForm != null && !ControllerManager.ZW010xForm.IsDisposed)
			{
				
			}
		}
		
		public void OnEepromHexFileNameChanged(object sender, EventArgs e)
		{
			if (ControllerManager.ZW010xForm != null && !ControllerManager.ZW010xForm.IsDisposed)
			{
				
			}
		}
		#endregion
		#region DocumentModelStateEvents
		/// <summary>
		/// Event-signature entry for the document model's state change; forwards to the
		/// parameterless overload, which OnFormLoad also calls.
		/// </summary>
		public void OnDocumentModelStateChanged(object sender, EventArgs e)
		{
			OnDocumentModelStateChanged();
		}
		
		/// <summary>
		/// Delegate type used to re-enter OnDocumentModelStateChanged through Control.Invoke.
		/// </summary>
		private delegate void OnDocumentModelStateChangedDelegate();
		private void OnDocumentModelStateChanged()
		{
			if (ControllerManager.ZW010xForm != null && !ControllerManager.ZW010xForm.IsDisposed)
			{
				// When called off the UI thread, Invoke re-runs this same method synchronously on
				// the form's thread, where the else branch then sets the buttons.
				if (ControllerManager.ZW010xForm.InvokeRequired)
				{
					ControllerManager.ZW010xForm.Invoke(new OnDocumentModelStateChangedDelegate(OnDocumentModelStateChanged));
				}
				else
				{
					// Enable/disable buttons
					
					// Flash
					ControllerManager.ZW010xForm.FlashProgramButton.Enabled = 
					ControllerManager.ZW010xForm.FlashWriteButton.Enabled = 
					ControllerManager.ZW010xForm.FlashCompareButton.Enabled = ControllerManager.DocumentModel.FlashHexFileSelected(ChipTypes.ZW010x);

					// EEPROM
					ControllerManager.ZW010xForm.EepromProgramButton.Enabled = 
					ControllerManager.ZW010xForm.EepromCompareButton.Enabled = ControllerManager.DocumentModel.EepromHexFileSelected(ChipTypes.ZW010x);
				}
			}
		}
		#endregion
		#region LockBits events
		/// <summary>
		/// The combo box's zero-based SelectedIndex goes straight through as the boot sector size;
		/// it is -1 when nothing is selected.
		/// </summary>
		public void OnLockBitsSetClick(object sender, EventArgs e)
		{
			ControllerManager.Actions.ProgrammerActions.OnLockBitsSet(
				ControllerManager.ZW010xForm.LockBitsDisableFlashReadCheckBox.Checked,
				ControllerManager.ZW010xForm.LockBitsBootBlockLockCheckBox.Checked,
				ControllerManager.ZW010xForm.LockBitsBootSectorSizeComboBox.SelectedIndex);
		}
		
		public void OnLockBitsReadClick(object sender, EventArgs e)
		{
			bool disableRead;
			bool enableBootloaderBlockLock;
			int bootSectorSize;
			// OnLockBitsRead fills the three out values, which are then shown in the same controls
			// OnLockBitsSetClick reads from.
			ControllerManager.Actions.ProgrammerActions.OnLockBitsRead(out disableRead, out enableBootloaderBlockLock, out bootSectorSize);
			ControllerManager.ZW010xForm.LockBitsDisableFlashReadCheckBox.Checked = disableRead;
			ControllerManager.ZW010xForm.LockBitsBootBlockLockCheckBox.Checked = enableBootloaderBlockLock;
			// bootSectorSize becomes SelectedIndex directly, so it must lie within the item range
			// or be -1; other values make the ComboBox throw ArgumentOutOfRangeException.
			ControllerManager.ZW010xForm.LockBitsBootSectorSizeComboBox.SelectedIndex = bootSectorSize;
		}
		#endregion
		#region OnKeyDown
		/// <summary>
		/// The checks are independent; Ctrl+Shift+W and Ctrl+Shift+R run only the Shift+W and
		/// Shift+R option actions.
		/// </summary>
		public void OnKeyDown(object sender, KeyEventArgs e)
		{
			// Handlers pass null sender and event args, so the called actions must not rely on
			// them. Every condition is tested in turn, so a chord matching several checks runs
			// each match, e.g. Ctrl+Alt+O opens both browse dialogs.
			if (e.Control && e.KeyCode == Keys.O) // List files
				OnFlashBrowseHexFileClick(null, null);
			
			// Unlike Write and Read, Program has no Shift exclusion, so Ctrl+Shift+P also programs
			// flash.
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
			
			// Alt+P maps to the EEPROM write action rather than a program action.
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
			// Home ID shortcuts use Alt with function keys, so they do not collide with the Alt
			// letter keys above.
			if (e.Alt && e.KeyCode == Keys.F1) // Write home ID
				ControllerManager.Actions.ProgrammerActions.OnWriteHomeIdClick(null, null);

			if (e.Alt && e.KeyCode == Keys.F2) // Read home ID
				ControllerManager.Actions.ProgrammerActions.OnReadHomeIdClick(null, null);
			#endregion
		}
		#endregion
	}
}
