/*
 * Connects the ZW020x programmer form, and the document model's state-change event, to handler
 * methods held in an ActionCollection, and later removes those same connections. Bind attaches
 * form lifecycle events, button clicks, text changes, a checkbox change and a key handler, taking
 * handlers from the form-specific, programmer and common action groups. Drop reverses Bind entry
 * by entry with -=, which works because two delegates are equal when they have the same target
 * object and method, even if they are separate instances. For the removals to match anything, Bind
 * and Drop must receive the same actions object and the same document model.
 */
namespace Pridevex.ZWave.Programmer.Dispatchers
{
    /// <summary>
    /// Keeps no fields, so all the state it touches comes in as arguments on each call.
    /// </summary>
    public class ZW020xFormDispatcher : Pridevex.ZWave.Programmer.Interfaces.IViewDispatcher
    {
        /// <summary>
        /// The view must really be a ZW020xForm, because the cast below throws InvalidCastException
        /// for any other IView. Calling Bind twice without a Drop in between adds every handler
        /// twice, so each event then runs its handler twice.
        /// </summary>
        public void Bind(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            Pridevex.ZWave.Programmer.UI.ZW020xForm zW020xForm = (Pridevex.ZWave.Programmer.UI.ZW020xForm)view;
            // Load, FormClosing and Shown go to form-specific handlers, while the device
            // operations further down use the shared ProgrammerActions handlers.
            zW020xForm.Load += new System.EventHandler(actions.ZW020xFormActions.OnFormLoad);
            zW020xForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(actions.ZW020xFormActions.OnFormClosing);
            zW020xForm.Shown += new System.EventHandler(actions.ZW020xFormActions.OnShown);
            zW020xForm.FlashBrowseHexFileButton.Click += new System.EventHandler(actions.ZW020xFormActions.OnFlashBrowseHexFileClick);
            zW020xForm.EepromBrowseHexFileButton.Click += new System.EventHandler(actions.ZW020xFormActions.OnEEPROMBrowseHexFileClick);
            zW020xForm.FlashHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW020xFormActions.OnFlashHexFileNameChanged);
            zW020xForm.EepromHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW020xFormActions.OnEepromHexFileNameChanged);
            // The flash and EEPROM erase, read, write, program and compare buttons all send their
            // clicks to ProgrammerActions, so this form starts the same operations as any other
            // view wired to that group.
            zW020xForm.FlashEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW020xForm.FlashReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW020xForm.FlashWriteButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW020xForm.FlashProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW020xForm.FlashCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW020xForm.FlashReadOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW020xForm.FlashWriteOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW020xForm.EepromEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW020xForm.EepromReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            // The EEPROM program button is wired to the EEPROM write handler; no other EEPROM
            // button is attached here.
            zW020xForm.EepromProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW020xForm.EepromCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW020xForm.ReadHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW020xForm.ChangeHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            // The auto-increment checkbox uses the CommonActions group rather than the programmer
            // or form-specific group.
            zW020xForm.AutoIncrementHomeIdCheckBox.CheckedChanged += new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // This subscribes to the model rather than to the form, so the model keeps a reference
            // to the handler's object until Drop removes it, even after the form closes.
            documentModel.DocumentModelStateChanged += new System.EventHandler<System.EventArgs>(actions.ZW020xFormActions.OnDocumentModelStateChanged);

            zW020xForm.LockBitsReadButton.Click += new System.EventHandler(actions.ZW020xFormActions.OnLockBitsReadClick);
            zW020xForm.LockBitsSetButton.Click += new System.EventHandler(actions.ZW020xFormActions.OnLockBitsSetClick);
            zW020xForm.KeyDown += new System.Windows.Forms.KeyEventHandler(actions.ZW020xFormActions.OnKeyDown);
        }

        /// <summary>
        /// Must get the same actions and documentModel instances that Bind got; with different
        /// instances the new delegates match nothing, and the old handlers stay attached.
        /// </summary>
        public void Drop(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            Pridevex.ZWave.Programmer.UI.ZW020xForm zW020xForm = (Pridevex.ZWave.Programmer.UI.ZW020xForm)view;
            // The new delegate equals the one Bind added because its target and method are the
            // same, so -= removes that earlier subscription.
            zW020xForm.Load -= new System.EventHandler(actions.ZW020xFormActions.OnFormLoad);
            zW020xForm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(actions.ZW020xFormActions.OnFormClosing);
            zW020xForm.Shown -= new System.EventHandler(actions.ZW020xFormActions.OnShown);
            zW020xForm.FlashBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW020xFormActions.OnFlashBrowseHexFileClick);
            zW020xForm.EepromBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW020xFormActions.OnEEPROMBrowseHexFileClick);
            zW020xForm.FlashHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW020xFormActions.OnFlashHexFileNameChanged);
            zW020xForm.EepromHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW020xFormActions.OnEepromHexFileNameChanged);
            zW020xForm.FlashEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW020xForm.FlashReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW020xForm.FlashWriteButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW020xForm.FlashProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW020xForm.FlashCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW020xForm.FlashReadOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW020xForm.FlashWriteOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW020xForm.EepromEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW020xForm.EepromReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            zW020xForm.EepromProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW020xForm.EepromCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW020xForm.ReadHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW020xForm.ChangeHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            zW020xForm.AutoIncrementHomeIdCheckBox.CheckedChanged -= new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // Removing this subscription releases the model's reference that Bind created.
            documentModel.DocumentModelStateChanged -= new System.EventHandler<System.EventArgs>(actions.ZW020xFormActions.OnDocumentModelStateChanged);

            zW020xForm.LockBitsReadButton.Click -= new System.EventHandler(actions.ZW020xFormActions.OnLockBitsReadClick);
            zW020xForm.LockBitsSetButton.Click -= new System.EventHandler(actions.ZW020xFormActions.OnLockBitsSetClick);
            // Removing a delegate that is not in the invocation list leaves the event unchanged,
            // so calling Drop without a matching Bind does nothing.
            zW020xForm.KeyDown -= new System.Windows.Forms.KeyEventHandler(actions.ZW020xFormActions.OnKeyDown);
        }
    }
}
