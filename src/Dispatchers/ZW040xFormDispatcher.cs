// Binds and drops the ZW040x window's events to their actions.
namespace Pridevex.ZWave.Programmer.Dispatchers
{
    /// <summary>
    /// The class keeps no fields, so one instance can bind and drop any number of ZW040x forms.
    /// Drop undoes Bind only when it gets the same actions and documentModel instances, because a
    /// delegate is removed only if both its target object and its method match the subscribed one.
    /// </summary>
    public class ZW040xFormDispatcher : Pridevex.ZWave.Programmer.Interfaces.IViewDispatcher
    {
        /// <summary>
        /// Subscribes every handler of the ZW040x form and the document model's state-change event;
        /// Drop removes each of them again, line for line.
        /// </summary>
        public void Bind(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            // The direct cast throws InvalidCastException when the view is not a ZW040xForm. It
            // runs before any subscription, so a wrong view leaves no handler attached.
            Pridevex.ZWave.Programmer.UI.ZW040xForm zW040xForm = (Pridevex.ZWave.Programmer.UI.ZW040xForm)view;
            // Load, and Shown below, are raised only the first time the form is displayed. Bind
            // therefore has to run before the form is shown, or OnFormLoad and OnShown are never
            // called.
            zW040xForm.Load += new System.EventHandler(actions.ZW040xFormActions.OnFormLoad);
            // FormClosing takes its own delegate type, and its FormClosingEventArgs carry a Cancel
            // flag that the handler can set to keep the form open.
            zW040xForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(actions.ZW040xFormActions.OnFormClosing);
            zW040xForm.Shown += new System.EventHandler(actions.ZW040xFormActions.OnShown);
            // The browse buttons and file-name boxes go to the form's own action object. The
            // memory operations from the erase button onward go to ProgrammerActions, the same
            // handlers the ZW050x dispatcher wires to its form.
            zW040xForm.FlashBrowseHexFileButton.Click += new System.EventHandler(actions.ZW040xFormActions.OnFlashBrowseHexFileClick);
            zW040xForm.EepromBrowseHexFileButton.Click += new System.EventHandler(actions.ZW040xFormActions.OnEEPROMBrowseHexFileClick);
            // TextChanged is raised for each edit and also when Text is set from code, so the
            // handler runs for typed and browsed names alike.
            zW040xForm.FlashHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW040xFormActions.OnFlashHexFileNameChanged);
            zW040xForm.EepromHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW040xFormActions.OnEepromHexFileNameChanged);
            zW040xForm.FlashEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW040xForm.FlashReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW040xForm.FlashWriteButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW040xForm.FlashProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW040xForm.FlashCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW040xForm.FlashReadOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW040xForm.FlashWriteOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW040xForm.CalibrateAndProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashCalibrateAndProgramClick);
            zW040xForm.EepromEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW040xForm.EepromReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            // The EEPROM program button is wired to OnEEPROMWriteClick, and its Drop line names
            // that same handler so the removal matches.
            zW040xForm.EepromProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW040xForm.EepromCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW040xForm.ReadHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW040xForm.ChangeHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            // CheckedChanged fires on both checking and unchecking, and also when Checked is set
            // in code.
            zW040xForm.AutoIncrementHomeIdCheckBox.CheckedChanged += new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // The model raises this event when PortInfo is set and when a non-empty hex file name
            // is stored. While subscribed, the model holds this delegate and keeps calling
            // ZW040xFormActions until Drop removes it.
            documentModel.DocumentModelStateChanged += new System.EventHandler<System.EventArgs>(actions.ZW040xFormActions.OnDocumentModelStateChanged);

            zW040xForm.LockBitsReadButton.Click += new System.EventHandler(actions.ZW040xFormActions.OnLockBitsReadClick);
            zW040xForm.LockBitsSetButton.Click += new System.EventHandler(actions.ZW040xFormActions.OnLockBitsSetClick);
            // A form raises KeyDown for keys typed into its child controls only when its
            // KeyPreview property is true.
            zW040xForm.KeyDown += new System.Windows.Forms.KeyEventHandler(actions.ZW040xFormActions.OnKeyDown);
        }

        /// <summary>
        /// Removes exactly the subscriptions made by Bind.
        /// </summary>
        public void Drop(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            // A view of another type throws here, before any handler is removed.
            Pridevex.ZWave.Programmer.UI.ZW040xForm zW040xForm = (Pridevex.ZWave.Programmer.UI.ZW040xForm)view;
            // Each -= builds a new delegate, which still removes the earlier one because delegates
            // compare equal by target and method. Removing a handler that is not subscribed does
            // nothing. If Bind ran twice, each -= removes only one of the two copies.
            zW040xForm.Load -= new System.EventHandler(actions.ZW040xFormActions.OnFormLoad);
            zW040xForm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(actions.ZW040xFormActions.OnFormClosing);
            zW040xForm.Shown -= new System.EventHandler(actions.ZW040xFormActions.OnShown);
            zW040xForm.FlashBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW040xFormActions.OnFlashBrowseHexFileClick);
            zW040xForm.EepromBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW040xFormActions.OnEEPROMBrowseHexFileClick);
            zW040xForm.FlashHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW040xFormActions.OnFlashHexFileNameChanged);
            zW040xForm.EepromHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW040xFormActions.OnEepromHexFileNameChanged);
            zW040xForm.FlashEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW040xForm.FlashReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW040xForm.FlashWriteButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW040xForm.FlashProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW040xForm.FlashCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW040xForm.FlashReadOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW040xForm.FlashWriteOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW040xForm.CalibrateAndProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashCalibrateAndProgramClick);
            zW040xForm.EepromEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW040xForm.EepromReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            zW040xForm.EepromProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW040xForm.EepromCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW040xForm.ReadHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW040xForm.ChangeHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            zW040xForm.AutoIncrementHomeIdCheckBox.CheckedChanged -= new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // This is the one subscription held by an object other than the form, so leaving it
            // out would keep OnDocumentModelStateChanged running after Drop.
            documentModel.DocumentModelStateChanged -= new System.EventHandler<System.EventArgs>(actions.ZW040xFormActions.OnDocumentModelStateChanged);

            zW040xForm.LockBitsReadButton.Click -= new System.EventHandler(actions.ZW040xFormActions.OnLockBitsReadClick);
            zW040xForm.LockBitsSetButton.Click -= new System.EventHandler(actions.ZW040xFormActions.OnLockBitsSetClick);
            zW040xForm.KeyDown -= new System.Windows.Forms.KeyEventHandler(actions.ZW040xFormActions.OnKeyDown);
        }
    }
}
