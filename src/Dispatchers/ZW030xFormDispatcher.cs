/*
 * Connects a ZW030x programmer form and a document model to handler methods held in an action
 * collection, and later disconnects them. Bind subscribes the form's lifecycle events, hex file
 * browse and name edits, flash and EEPROM buttons, home ID controls, lock bit buttons and key
 * presses to handlers from three action groups. Drop removes the same handlers line for line, so
 * any subscription added in one method needs its matching line in the other.
 */
using System.Windows.Forms;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Interfaces;
using Pridevex.ZWave.Programmer.Models;
using Pridevex.ZWave.Programmer.UI;

namespace Pridevex.ZWave.Programmer.Dispatchers
{
    public class ZW030xFormDispatcher : IViewDispatcher
    {
        /// <summary>
        /// Each call adds another copy of every handler, so binding the same form twice makes each
        /// event run its handler twice.
        /// </summary>
        public void Bind(IView view, ActionCollection actions,
                         DocumentModel documentModel)
        {
            // The cast throws InvalidCastException when the view is not a ZW030xForm, before any
            // handler is attached.
            var form = (ZW030xForm) view;

            // Bind must run before the form first loads, or OnFormLoad will never see that Load
            // event.
            form.Load += actions.ZW030xFormActions.OnFormLoad;
            form.FormClosing += actions.ZW030xFormActions.OnFormClosing;
            form.Shown += actions.ZW030xFormActions.OnShown;

            form.FlashBrowseHexFileButton.Click += actions.ZW030xFormActions.OnFlashBrowseHexFileClick;
            form.EepromBrowseHexFileButton.Click += actions.ZW030xFormActions.OnEEPROMBrowseHexFileClick;
            form.FlashHexFileNameTextBox.TextChanged += actions.ZW030xFormActions.OnFlashHexFileNameChanged;
            form.EepromHexFileNameTextBox.TextChanged += actions.ZW030xFormActions.OnEepromHexFileNameChanged;
            form.FlashEraseButton.Click += actions.ProgrammerActions.OnFlashEraseClick;
            form.FlashReadButton.Click += actions.ProgrammerActions.OnFlashReadClick;
            form.FlashWriteButton.Click += actions.ProgrammerActions.OnFlashWriteClick;
            form.FlashProgramButton.Click += actions.ProgrammerActions.OnFlashProgramClick;
            form.FlashCompareButton.Click += actions.ProgrammerActions.OnFlashCompareClick;
            form.FlashReadOptionsButton.Click += actions.ProgrammerActions.OnFlashReadOptionsClick;
            form.FlashWriteOptionsButton.Click += actions.ProgrammerActions.OnFlashWriteOptionsClick;

            form.EepromEraseButton.Click += actions.ProgrammerActions.OnEEPROMEraseClick;
            form.EepromReadButton.Click += actions.ProgrammerActions.OnEEPROMReadClick;
            // The EEPROM Program button is routed to the write handler, unlike flash, which has
            // separate Write and Program buttons.
            form.EepromProgramButton.Click += actions.ProgrammerActions.OnEEPROMWriteClick;
            form.EepromCompareButton.Click += actions.ProgrammerActions.OnEEPROMCompareClick;

            form.ReadHomeIdButton.Click += actions.ProgrammerActions.OnReadHomeIdClick;
            form.ChangeHomeIdButton.Click += actions.ProgrammerActions.OnWriteHomeIdClick;
            form.AutoIncrementHomeIdCheckBox.CheckedChanged += actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged;
            // This is the only subscription on the model rather than the form, so the model keeps
            // the form's action handler reachable until Drop removes it.
            documentModel.DocumentModelStateChanged += actions.ZW030xFormActions.OnDocumentModelStateChanged;
                
            form.LockBitsReadButton.Click += actions.ZW030xFormActions.OnLockBitsReadClick;
            form.LockBitsSetButton.Click += actions.ZW030xFormActions.OnLockBitsSetClick;

            // The form's KeyDown sees keys typed into child controls only when the form's
            // KeyPreview is set.
            form.KeyDown += actions.ZW030xFormActions.OnKeyDown;
        }

        /// <summary>
        /// Removing a handler that is not subscribed does nothing, and each removal takes off one
        /// copy only, so two Bind calls need two Drop calls.
        /// </summary>
        public void Drop(IView view, ActionCollection actions,
                         DocumentModel documentModel)
        {
            var form = (ZW030xForm) view;

            form.Load -= actions.ZW030xFormActions.OnFormLoad;
            form.FormClosing -= actions.ZW030xFormActions.OnFormClosing;
            form.Shown -= actions.ZW030xFormActions.OnShown;
            
            form.FlashBrowseHexFileButton.Click -= actions.ZW030xFormActions.OnFlashBrowseHexFileClick;
            form.EepromBrowseHexFileButton.Click -= actions.ZW030xFormActions.OnEEPROMBrowseHexFileClick;
            form.FlashHexFileNameTextBox.TextChanged -= actions.ZW030xFormActions.OnFlashHexFileNameChanged;
            form.EepromHexFileNameTextBox.TextChanged -= actions.ZW030xFormActions.OnEepromHexFileNameChanged;
            form.FlashEraseButton.Click -= actions.ProgrammerActions.OnFlashEraseClick;
            form.FlashReadButton.Click -= actions.ProgrammerActions.OnFlashReadClick;
            form.FlashWriteButton.Click -= actions.ProgrammerActions.OnFlashWriteClick;
            form.FlashProgramButton.Click -= actions.ProgrammerActions.OnFlashProgramClick;
            form.FlashCompareButton.Click -= actions.ProgrammerActions.OnFlashCompareClick;
            form.FlashReadOptionsButton.Click -= actions.ProgrammerActions.OnFlashReadOptionsClick;
            form.FlashWriteOptionsButton.Click -= actions.ProgrammerActions.OnFlashWriteOptionsClick;

            form.EepromEraseButton.Click -= actions.ProgrammerActions.OnEEPROMEraseClick;
            form.EepromReadButton.Click -= actions.ProgrammerActions.OnEEPROMReadClick;
            form.EepromProgramButton.Click -= actions.ProgrammerActions.OnEEPROMWriteClick;
            form.EepromCompareButton.Click -= actions.ProgrammerActions.OnEEPROMCompareClick;

            form.ReadHomeIdButton.Click -= actions.ProgrammerActions.OnReadHomeIdClick;
            form.ChangeHomeIdButton.Click -= actions.ProgrammerActions.OnWriteHomeIdClick;
            form.AutoIncrementHomeIdCheckBox.CheckedChanged -= actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged;
            // Skipping this removal leaves the model invoking the handler after the form has
            // closed.
            documentModel.DocumentModelStateChanged -= actions.ZW030xFormActions.OnDocumentModelStateChanged;
                
            form.LockBitsReadButton.Click -= actions.ZW030xFormActions.OnLockBitsReadClick;
            form.LockBitsSetButton.Click -= actions.ZW030xFormActions.OnLockBitsSetClick;

            form.KeyDown -= actions.ZW030xFormActions.OnKeyDown;
        }
    }
}
