// Binds and drops the ZW050x window's events to their actions.
namespace Pridevex.ZWave.Programmer.Dispatchers
{
    /// <summary>
    /// The flash, EEPROM and home ID controls are wired to the same ProgrammerActions and
    /// CommonActions handlers as the ZW040x form. The SRAM, MTP, NVR, CRC and APM lock-bit
    /// controls, which only this form has, go to ZW050xFormActions. Drop removes the subscriptions
    /// only if it receives the same actions and documentModel objects, since delegate removal
    /// matches on target and method.
    /// </summary>
    public class ZW050xFormDispatcher : Pridevex.ZWave.Programmer.Interfaces.IViewDispatcher
    {
        /// <summary>
        /// Subscribes every handler of the ZW050x form and the document model's state-change event;
        /// Drop removes each of them again, line for line.
        /// </summary>
        public void Bind(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            // The direct cast throws InvalidCastException for any other view type, before a single
            // handler is attached.
            Pridevex.ZWave.Programmer.UI.ZW050xForm zW050xForm = (Pridevex.ZWave.Programmer.UI.ZW050xForm)view;
            // Load is raised once, before the form is first displayed, so Bind must precede
            // showing the form.
            zW050xForm.Load += new System.EventHandler(actions.ZW050xFormActions.OnFormLoad);
            // The FormClosingEventArgs passed to this handler carry a Cancel flag that can keep
            // the form open.
            zW050xForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(actions.ZW050xFormActions.OnFormClosing);
            // Activated is raised every time the form becomes the active window, not once.
            // OnFormActivated can therefore run many times for one form, where the ZW040x
            // dispatcher hooks the one-time Shown event instead.
            zW050xForm.Activated += new System.EventHandler(actions.ZW050xFormActions.OnFormActivated);
            // File browsing and file-name edits stay with this form's action object.
            zW050xForm.FlashBrowseHexFileButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnFlashBrowseHexFileClick);
            zW050xForm.EepromBrowseHexFileButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnEEPROMBrowseHexFileClick);
            // TextChanged also fires when Text is assigned from code, so a name set after browsing
            // reaches the handler too.
            zW050xForm.FlashHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW050xFormActions.OnFlashHexFileNameChanged);
            zW050xForm.EepromHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW050xFormActions.OnEepromHexFileNameChanged);
            // These click handlers are the very ProgrammerActions methods bound on the ZW040x
            // form, so one handler serves the buttons of both chip windows.
            zW050xForm.FlashEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW050xForm.FlashReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW050xForm.FlashWriteButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW050xForm.FlashProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW050xForm.FlashCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW050xForm.FlashReadOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW050xForm.FlashWriteOptionsButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW050xForm.CalibrateAndProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnFlashCalibrateAndProgramClick);
            zW050xForm.EepromEraseButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW050xForm.EepromReadButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            // The EEPROM program button calls OnEEPROMWriteClick, and Drop must name the same
            // method for the removal to match.
            zW050xForm.EepromProgramButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW050xForm.EepromCompareButton.Click += new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW050xForm.ReadHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW050xForm.ChangeHomeIdButton.Click += new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            // CheckedChanged is raised on both checking and unchecking, and also when Checked is
            // changed from code.
            zW050xForm.AutoIncrementHomeIdCheckBox.CheckedChanged += new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // The SRAM controls have their own file-name box. DocumentModel keeps a separate Sram
            // hex file setting per chip family, apart from the Flash one.
            zW050xForm.SramBrowseHexFileButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramBrowseHexFileClick);
            zW050xForm.SramHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW050xFormActions.OnSramHexFileNameChanged);
            zW050xForm.SramReadButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramReadClick);
            zW050xForm.SramWriteButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramWriteClick);
            zW050xForm.SramCompareButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramCompareClick);
            // The two combined SRAM write buttons each have their own handler, distinct from the
            // plain SramWriteButton above.
            zW050xForm.SramWriteAndRunModeButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramWriteAndRunModeClick);
            zW050xForm.SramWriteAndExecOutOfSramButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramWriteAndExecOutOfSramClick);
            zW050xForm.SramWriteOptionsButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnSramWriteOptionsClick);
            zW050xForm.CrcCheckButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnCrcCheckClick);

            // The MTP controls mirror the SRAM group with their own browse button and file-name
            // box, backed by the Mtp hex file setting of DocumentModel.
            zW050xForm.MtpBrowseHexFileButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnMtpBrowseHexFileClick);
            zW050xForm.MtpHexFileNameTextBox.TextChanged += new System.EventHandler(actions.ZW050xFormActions.OnMtpHexFileNameChanged);
            zW050xForm.MtpReadButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnMtpReadClick);
            zW050xForm.MtpEraseButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnMtpEraseClick);
            zW050xForm.MtpProgramButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnMTPProgramClick);
            zW050xForm.MtpCompareButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnMTPCompareClick);
            // The auto-erase check box is bound through Click rather than CheckedChanged, so the
            // handler runs on user interaction but not when Checked is assigned in code.
            zW050xForm.MtpAutoEraseCheckBox.Click += new System.EventHandler(actions.ZW050xFormActions.OnMtpAutoEraseClick);

            // The NVR buttons have no file-name box here, only read and write handlers.
            zW050xForm.NvrReadButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnNvrReadButtonClick);
            zW050xForm.NvrWriteButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnNvrWriteButtonClick);

            // The model raises this event when PortInfo is set and when a non-empty hex file name
            // is stored. Until Drop removes the delegate, the model keeps calling
            // ZW050xFormActions.
            documentModel.DocumentModelStateChanged += new System.EventHandler<System.EventArgs>(actions.ZW050xFormActions.OnDocumentModelStateChanged);

            zW050xForm.LockBitsReadButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnLockBitsReadClick);
            zW050xForm.LockBitsSetButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnLockBitsSetClick);
            // The APM lock-bit button exists only on this form and has its own handler, next to
            // the plain read and set ones.
            zW050xForm.LockBitsSetAPMButton.Click += new System.EventHandler(actions.ZW050xFormActions.OnLockBitsSetAPMClick);
            // The form receives KeyDown for keys typed into child controls only when its
            // KeyPreview property is true.
            zW050xForm.KeyDown += new System.Windows.Forms.KeyEventHandler(actions.ZW050xFormActions.OnKeyDown);
        }

        /// <summary>
        /// Removes exactly the subscriptions made by Bind.
        /// </summary>
        public void Drop(Pridevex.ZWave.Programmer.Interfaces.IView view, Pridevex.ZWave.Programmer.Classes.ActionCollection actions, Pridevex.ZWave.Programmer.Models.DocumentModel documentModel)
        {
            // A view of another type throws here, before any handler is removed.
            Pridevex.ZWave.Programmer.UI.ZW050xForm zW050xForm = (Pridevex.ZWave.Programmer.UI.ZW050xForm)view;
            // Each -= uses a fresh delegate, which still matches the subscribed one because
            // equality compares target and method. Removing an absent handler is ignored, and
            // after a double Bind one Drop leaves one copy in place.
            zW050xForm.Load -= new System.EventHandler(actions.ZW050xFormActions.OnFormLoad);
            zW050xForm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(actions.ZW050xFormActions.OnFormClosing);
            // Once removed, later activations of a form that stays open no longer reach
            // OnFormActivated.
            zW050xForm.Activated -= new System.EventHandler(actions.ZW050xFormActions.OnFormActivated);
            zW050xForm.FlashBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnFlashBrowseHexFileClick);
            zW050xForm.EepromBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnEEPROMBrowseHexFileClick);
            zW050xForm.FlashHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW050xFormActions.OnFlashHexFileNameChanged);
            zW050xForm.EepromHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW050xFormActions.OnEepromHexFileNameChanged);
            zW050xForm.FlashEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashEraseClick);
            zW050xForm.FlashReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadClick);
            zW050xForm.FlashWriteButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteClick);
            zW050xForm.FlashProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashProgramClick);
            zW050xForm.FlashCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashCompareClick);
            zW050xForm.FlashReadOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashReadOptionsClick);
            zW050xForm.FlashWriteOptionsButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashWriteOptionsClick);
            zW050xForm.CalibrateAndProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnFlashCalibrateAndProgramClick);
            zW050xForm.EepromEraseButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMEraseClick);
            zW050xForm.EepromReadButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMReadClick);
            zW050xForm.EepromProgramButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMWriteClick);
            zW050xForm.EepromCompareButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnEEPROMCompareClick);

            zW050xForm.ReadHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnReadHomeIdClick);
            zW050xForm.ChangeHomeIdButton.Click -= new System.EventHandler(actions.ProgrammerActions.OnWriteHomeIdClick);
            zW050xForm.AutoIncrementHomeIdCheckBox.CheckedChanged -= new System.EventHandler(actions.CommonActions.OnAutoIncrementHomeIdCheckedChanged);

            // The SRAM removals must cover every line of the Bind SRAM block, or the remaining
            // buttons keep calling ZW050xFormActions.
            zW050xForm.SramBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramBrowseHexFileClick);
            zW050xForm.SramHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW050xFormActions.OnSramHexFileNameChanged);
            zW050xForm.SramReadButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramReadClick);
            zW050xForm.SramWriteButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramWriteClick);
            zW050xForm.SramCompareButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramCompareClick);
            zW050xForm.SramWriteAndRunModeButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramWriteAndRunModeClick);
            zW050xForm.SramWriteAndExecOutOfSramButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramWriteAndExecOutOfSramClick);
            zW050xForm.SramWriteOptionsButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnSramWriteOptionsClick);
            zW050xForm.CrcCheckButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnCrcCheckClick);

            zW050xForm.MtpBrowseHexFileButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnMtpBrowseHexFileClick);
            zW050xForm.MtpHexFileNameTextBox.TextChanged -= new System.EventHandler(actions.ZW050xFormActions.OnMtpHexFileNameChanged);
            zW050xForm.MtpReadButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnMtpReadClick);
            zW050xForm.MtpEraseButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnMtpEraseClick);
            zW050xForm.MtpProgramButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnMTPProgramClick);
            zW050xForm.MtpCompareButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnMTPCompareClick);
            // The removal names Click, the event used in Bind; removing from CheckedChanged
            // instead would leave this handler attached.
            zW050xForm.MtpAutoEraseCheckBox.Click -= new System.EventHandler(actions.ZW050xFormActions.OnMtpAutoEraseClick);

            zW050xForm.NvrReadButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnNvrReadButtonClick);
            zW050xForm.NvrWriteButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnNvrWriteButtonClick);

            // This is the only subscription held by an object other than the form, so leaving it
            // out would keep OnDocumentModelStateChanged running after Drop.
            documentModel.DocumentModelStateChanged -= new System.EventHandler<System.EventArgs>(actions.ZW050xFormActions.OnDocumentModelStateChanged);

            zW050xForm.LockBitsReadButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnLockBitsReadClick);
            zW050xForm.LockBitsSetButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnLockBitsSetClick);
            zW050xForm.LockBitsSetAPMButton.Click -= new System.EventHandler(actions.ZW050xFormActions.OnLockBitsSetAPMClick);
            // The removal order need not mirror Bind; each line only has to pair the same event
            // with the same handler as its Bind counterpart.
            zW050xForm.KeyDown -= new System.Windows.Forms.KeyEventHandler(actions.ZW050xFormActions.OnKeyDown);
        }
    }
}
