// Binds and drops the ZW010x window's events to their actions.
namespace Pridevex.ZWave.Programmer.Dispatchers
{
    /// <summary>
    /// Wires one ZW010x window to the shared action objects: ControllerManager.BindView calls Bind
    /// when GetView creates the window and Drop from its FormClosed event, so each new window gets
    /// exactly one set of subscriptions.
    /// </summary>
    public class ZW010xFormDispatcher : Pridevex.ZWave.Programmer.Interfaces.IViewDispatcher
    {
        /// <summary>
        /// Subscribes every handler of the ZW010x form and the document model's state-change event;
        /// Drop removes each of them again, line for line.
        /// </summary>
        public void Bind(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            // The cast throws InvalidCastException for any other view; GetView passes only a
            // ZW010xForm to this dispatcher.
            Pridevex.ZWave.Programmer.UI.ZW010xForm zW010xForm = (Pridevex.ZWave.Programmer.UI.ZW010xForm)view;
            // GetView binds before ShowContent shows the window, so this Load handler is in place
            // when Load first fires.
            zW010xForm.Load += new System.EventHandler(actions.ZW010xFormActions.OnFormLoad);
            zW010xForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(actions.ZW010xFormActions.OnFormClosing);
            // File browsing and file name edits go to the form's own ZW010xFormActions, while the
            // erase, read, write and compare buttons below go to the ProgrammerActions shared by
            // all chip windows.
            zW010xForm.FlashBrowseHexFileButton.Click += new System.EventHandler(actions.ZW010xFormActions.OnFlashBrowseHexFileClick);
            zW010xForm.EepromBrowseHexFileButton.Click += new System.EventHandler(actions.ZW010xFormActions.OnEEPROMBrowseHexFileClick);
            zW010xForm.FlashHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW010xFormActions.OnFlashHexFileNameChanged);
            zW010xForm.EepromHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW010xFormActions.OnEepromHexFileNameChanged);
            zW010xForm.FlashEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW010xForm.FlashReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW010xForm.FlashWriteButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW010xForm.FlashProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW010xForm.FlashCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW010xForm.FlashReadOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW010xForm.FlashWriteOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW010xForm.EepromEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW010xForm.EepromReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            // The EEPROM program button runs the write handler; Drop removes the same pairing.
            zW010xForm.EepromProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW010xForm.EepromCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            // Home ID read and change go to ProgrammerActions, but the auto-increment check box
            // goes to CommonActions.
            zW010xForm.ReadHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW010xForm.ChangeHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            zW010xForm.AutoIncrementHomeIdCheckBox.CheckedChanged += new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // This subscription is on the document model, which lives as long as the controller,
            // not on the window. Each subscribe with += adds another delegate, so without the
            // matching removal in Drop a window opened three times would have the handler run
            // three times per state change.
            documentModel.DocumentModelStateChanged += new System.EventHandler<System.EventArgs>(actions.ZW010xFormActions.OnDocumentModelStateChanged);

            zW010xForm.LockBitsReadButton.Click += new System.EventHandler(actions.ZW010xFormActions.OnLockBitsReadClick);
            zW010xForm.LockBitsSetButton.Click += new System.EventHandler(actions.ZW010xFormActions.OnLockBitsSetClick);
            // The form's KeyDown handler is subscribed last.
            zW010xForm.KeyDown += new System.Windows.Forms.KeyEventHandler(actions.ZW010xFormActions.OnKeyDown);
        }

        /// <summary>
        /// Removes exactly the subscriptions made by Bind.
        /// </summary>
        public void Drop(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            // Each -= builds a new delegate, which still removes the subscription made in Bind
            // because delegates compare equal by target object and method. Removing a handler that
            // is not subscribed does nothing. A line added to Bind without its twin here leaves
            // that handler attached after the window closes.
            Pridevex.ZWave.Programmer.UI.ZW010xForm zW010xForm = (Pridevex.ZWave.Programmer.UI.ZW010xForm)view;
            zW010xForm.Load -= new System.EventHandler(actions.ZW010xFormActions.OnFormLoad);
            // Drop runs from FormClosed, after FormClosing has already fired, so removing this
            // handler only matters if the form object is used again.
            zW010xForm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(actions.ZW010xFormActions.OnFormClosing);
            zW010xForm.FlashBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW010xFormActions.OnFlashBrowseHexFileClick);
            zW010xForm.EepromBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW010xFormActions.OnEEPROMBrowseHexFileClick);
            zW010xForm.FlashHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW010xFormActions.OnFlashHexFileNameChanged);
            zW010xForm.EepromHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW010xFormActions.OnEepromHexFileNameChanged);
            zW010xForm.FlashEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW010xForm.FlashReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW010xForm.FlashWriteButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW010xForm.FlashProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW010xForm.FlashCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW010xForm.FlashReadOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW010xForm.FlashWriteOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW010xForm.EepromEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW010xForm.EepromReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            zW010xForm.EepromProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW010xForm.EepromCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW010xForm.ReadHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW010xForm.ChangeHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            // CommonActions must be named here as in Bind; removing it from ProgrammerActions
            // would match nothing and leave the handler attached.
            zW010xForm.AutoIncrementHomeIdCheckBox.CheckedChanged -= new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // Of all the removals, this one keeps the long-lived model from holding the
            // subscription after the window is gone.
            documentModel.DocumentModelStateChanged -= new System.EventHandler<System.EventArgs>(actions.ZW010xFormActions.OnDocumentModelStateChanged);

            zW010xForm.LockBitsReadButton.Click -= new System.EventHandler(actions.ZW010xFormActions.OnLockBitsReadClick);
            zW010xForm.LockBitsSetButton.Click -= new System.EventHandler(actions.ZW010xFormActions.OnLockBitsSetClick);
            // With this last removal, every subscription made by Bind has been undone in the same
            // order.
            zW010xForm.KeyDown -= new System.Windows.Forms.KeyEventHandler(actions.ZW010xFormActions.OnKeyDown);
        }
    }
}
