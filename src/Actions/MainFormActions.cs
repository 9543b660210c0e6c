// Actions of the main window: layout, menu items, settings dialog and the device jobs of the menu.
namespace Pridevex.ZWave.Programmer.Actions
{
    using System;
    using System.Windows.Forms;
    using Pridevex.Framework;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Controllers;
    using Pridevex.ZWave.Programmer.Interfaces;
    using Pridevex.ZWave.Programmer.Layout;
    using Pridevex.ZWave.Programmer.Properties;
    using Pridevex.ZWave.Programmer.UI;

    /// <summary>
    /// Form action class for the MainForm
    /// </summary>
    public class MainFormActions : BaseAction
    {
        #region Constructor
        public MainFormActions(ControllerManager controller) : base(controller) { }
        #endregion

        #region Form events
        /// <summary>
        /// Restores the saved docking layout, then makes the restored docked content the active
        /// view, queries the board on the last used interface, and sets the device menu items from
        /// the model's interface. The callback is asked for a window instance for each name stored
        /// in the layout.
        /// </summary>
        public void OnFormLoad(object sender, EventArgs e)
        {
            // The default layout names the console and the log view as plain DockContent entries,
            // the console first.
            int plainContentCount = 0;
            // Each stored name is mapped to the instance kept by the controller manager, so a
            // restored layout reuses the same chip, console and log windows. Any name not listed
            // gets null.
            LayoutManager.OnLoad(ControllerManager, delegate(string persistString)
            {
                switch (persistString)
                {
                    case "Pridevex.ZWave.Programmer.UI.ZW010xForm": return ControllerManager.GetView(ChipTypes.ZW010x);
                    case "Pridevex.ZWave.Programmer.UI.ZW020xForm": return ControllerManager.GetView(ChipTypes.ZW020x);
                    case "Pridevex.ZWave.Programmer.UI.ZW030xForm": return ControllerManager.GetView(ChipTypes.ZW030x);
                    case "Pridevex.ZWave.Programmer.UI.ZW040xForm": return ControllerManager.GetView(ChipTypes.ZW040x);
                    case "Pridevex.ZWave.Programmer.UI.ZW050xForm": return ControllerManager.GetView(ChipTypes.ZW050x);
                    case "Pridevex.ZWave.Programmer.UI.ConsoleForm": return ControllerManager.GetConsoleForm();
                    case "Pridevex.ZWave.Programmer.UI.LogForm": return ControllerManager.GetLogForm();
                    case "WeifenLuo.WinFormsUI.Docking.DockContent":
                        // Post-increment reads the count before raising it. For two plain entries,
                        // the first sees 0 and gets the console and the second sees 1 and gets the
                        // log. A third or later plain entry also gets the log form.
                        if (plainContentCount++ == 0)
                            return ControllerManager.GetConsoleForm();
                        return ControllerManager.GetLogForm();
                }
                return null;
            });

            // Runs once after the layout is in place, because the dock panel only has active
            // content after loading. The handler ignores sender and arguments, so nulls are
            // passed.
            OnActiveContentChanged(null, null);
            // The board on the interface used last is asked at start, as when it is chosen in Settings.
            AskProgrammerFirmwareVersion();
            // Runs last, so the menu items reflect the interface the model holds at the end of
            // loading.
            OnDocumentModelStateChanged();
        }

        /// <summary>
        /// Saves the docking layout first and then the application settings.
        /// </summary>
        public void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            LayoutManager.OnClose(ControllerManager);
            SaveSettings();
        }

        /// <summary>
        /// The active view follows the docked chip window with focus; while another view (console,
        /// log) has focus, it is the document window.
        /// </summary>
        public void OnActiveContentChanged(object sender, EventArgs e)
        {
            // The active content is preferred. If it is not an IView, the active document is used
            // instead. If neither is an IView, ActiveView keeps its previous value.
            IView view = ControllerManager.MainForm.MainDockPanel.ActiveContent as IView ??
                ControllerManager.MainForm.MainDockPanel.ActiveDocument as IView;
            if (view != null)
                ControllerManager.ActiveView = view;
        }

        /// <summary>
        /// Chip windows also call this when they close, so settings are stored whenever any window
        /// closes, not only the main one.
        /// </summary>
        public void SaveSettings()
        {
            Settings.Default.Save();
        }
        #endregion

        #region View menu events
        /// <summary>
        /// Each View menu item asks the controller manager to show and activate the window for one
        /// chip family.
        /// </summary>
        public void OnZW010xClick(object sender, EventArgs e)
        {
            ControllerManager.SetActiveViewByChipType(ChipTypes.ZW010x);
        }

        public void OnZW020xClick(object sender, EventArgs e)
        {
            ControllerManager.SetActiveViewByChipType(ChipTypes.ZW020x);
        }

        public void OnZW030xClick(object sender, EventArgs e)
        {
            ControllerManager.SetActiveViewByChipType(ChipTypes.ZW030x);
        }

        public void OnZW040xClick(object sender, EventArgs e)
        {
            ControllerManager.SetActiveViewByChipType(ChipTypes.ZW040x);
        }

        public void OnZW050xClick(object sender, EventArgs e)
        {
            ControllerManager.SetActiveViewByChipType(ChipTypes.ZW050x);
        }

        public void OnConsoleClick(object sender, EventArgs e)
        {
            ControllerManager.ShowConsole();
        }

        public void OnLogClick(object sender, EventArgs e)
        {
            ControllerManager.ShowLog();
        }
        #endregion

        #region Settings
        /// <summary>
        /// Opens the settings dialog; OK stores the settings and selects the interface chosen.
        /// </summary>
        public void OnSettingsClick(object sender, EventArgs e)
        {
            // The dialog is disposed when the using block ends, whether it was confirmed or
            // cancelled.
            using (SettingsForm form = new SettingsForm())
            {
                foreach (Win32PnPEntityClass portInfo in Win32PnPEntityClass.GetProgrammingInterfaces())
                {
                    form.InterfaceComboBox.Items.Add(portInfo);
                    // The interface matching the model's current port name is preselected. If
                    // several share that name, the last one wins, because SelectedItem is set
                    // again on each match. If none matches, nothing is selected.
                    if (ControllerManager.DocumentModel.PortInfo != null && portInfo.PortName == ControllerManager.DocumentModel.PortInfo.PortName)
                        form.InterfaceComboBox.SelectedItem = portInfo;
                }
                form.HoldDeviceInResetCheckBox.Checked = Settings.Default.HoldDeviceInReset;
                form.WriteOnPcbButtonCheckBox.Checked = Settings.Default.WriteOnPcbButton;
                form.ResetChipAfterProgrammingCheckBox.Checked = Settings.Default.ResetChipAfterProgramming;
                form.DetectTargetOnStartupCheckBox.Checked = Settings.Default.DetectTargetOnStartup;
                form.ShowHexFilesPathCheckBox.Checked = Settings.Default.ShowHexFilesPath;
                form.CalibrationHexPathTextBox.Text = Settings.Default.CalibrationHexPath;
                form.EEPROMSizeNumericUpDown.Value = Settings.Default.EEPROMSize;

                // Cancel leaves the model and the settings untouched.
                if (form.ShowDialog(ControllerManager.MainForm) == DialogResult.OK)
                {
                    // The model keeps the interface's port name in LastUsedDevice.
                    ControllerManager.DocumentModel.PortInfo = form.InterfaceComboBox.SelectedItem as Win32PnPEntityClass;
                    Settings.Default.HoldDeviceInReset = form.HoldDeviceInResetCheckBox.Checked;
                    Settings.Default.WriteOnPcbButton = form.WriteOnPcbButtonCheckBox.Checked;
                    Settings.Default.ResetChipAfterProgramming = form.ResetChipAfterProgrammingCheckBox.Checked;
                    Settings.Default.DetectTargetOnStartup = form.DetectTargetOnStartupCheckBox.Checked;
                    Settings.Default.ShowHexFilesPath = form.ShowHexFilesPathCheckBox.Checked;
                    Settings.Default.CalibrationHexPath = form.CalibrationHexPathTextBox.Text;
                    // NumericUpDown.Value is a decimal, so the cast drops any fractional part.
                    Settings.Default.EEPROMSize = (int)form.EEPROMSizeNumericUpDown.Value;
                    Settings.Default.Save();
                    // The newly chosen interface is queried straight away, as it is at start.
                    AskProgrammerFirmwareVersion();
                }
            }
        }

        /// <summary>
        /// Asks the board on the selected interface for its firmware version, which tells whether
        /// its ATmega answers (SPI); the interface is then selected again, so that the windows pick
        /// their programming interface with that answer.
        /// </summary>
        public void AskProgrammerFirmwareVersion()
        {
            // With no interface there is no board to ask, so nothing is sent.
            Win32PnPEntityClass portInfo = ControllerManager.DocumentModel.PortInfo;
            if (portInfo == null)
                return;
            int version, revision;
            // The version and revision are only received here and not used. The call is made for
            // its effect on the board and the model.
            ControllerManager.DoAction(delegate
            {
                ControllerManager.Actions.ProgrammerActions.GetCurrentFirmwareVersion(false, out version, out revision);
            }, Resources.MsgGetFirmwareVersionProgress);
            ControllerManager.DocumentModel.PortInfo = portInfo;
        }
        #endregion

        #region Tools menu events
        /// <summary>
        /// Detects the chip, shows it in the status and switches to its window.
        /// </summary>
        public void OnDetectTargetClick(object sender, EventArgs e)
        {
            // The detect method itself is handed to DoAction, which shows the progress message
            // while it runs.
            ControllerManager.DoAction(ControllerManager.Actions.ProgrammerActions.DetectDeviceEvent, Resources.MsgDetectDeviceProgress);
        }

        public void OnUpgradeFirmwareClick(object sender, EventArgs e)
        {
            // Starts at 0. The "not needed" message appears only if the upgrade call left the
            // value at 1. Any other value shows nothing here.
            int result = 0;
            ControllerManager.DoAction(delegate
            {
                result = ControllerManager.Actions.ProgrammerActions.UpgradeLatestFirmware(false);
            }, Resources.MsgUpgradeFirmwareCheckProgress);
            if (result == 1)
                ControllerManager.ShowMessage(Resources.MsgFirmwareUpgradeNotNeeded);
        }

        public void OnUploadFirmwareClick(object sender, EventArgs e)
        {
            // BrowseFile returns null when the dialog is cancelled. The empty check also catches
            // that case, so cancelling uploads nothing.
            string fileName = ControllerManager.Actions.CommonActions.BrowseFile();
            if (!string.IsNullOrEmpty(fileName))
            {
                ControllerManager.DoAction(delegate
                {
                    ControllerManager.Actions.ProgrammerActions.UpgradeFirmware(false, fileName);
                }, Resources.MsgUpgradeFirmwareProgress);
            }
        }

        public void OnCalibrateClick(object sender, EventArgs e)
        {
            // Unlike the other Tools jobs, calibration is called directly, without DoAction and
            // without a progress message.
            ControllerManager.Actions.ProgrammerActions.CalibrateDevice();
        }

        public void OnResetZWaveModuleClick(object sender, EventArgs e)
        {
            ControllerManager.DoAction(delegate
            {
                ControllerManager.Actions.ProgrammerActions.ResetZWaveModule(false);
            }, Resources.MsgResetZWaveModuleProgress);
        }

        public void OnExitClick(object sender, EventArgs e)
        {
            ControllerManager.MainForm.Close();
        }
        #endregion

        #region DocumentModelStateEvents
        /// <summary>
        /// This adapts the standard event signature. The private overload below does the work, and
        /// the form-load code can call it directly.
        /// </summary>
        public void OnDocumentModelStateChanged(object sender, EventArgs e)
        {
            OnDocumentModelStateChanged();
        }

        private delegate void OnDocumentModelStateChangedDelegate();
        /// <summary>
        /// When called from a thread other than the one that owns the main form, Invoke re-runs
        /// this method on the form's thread and waits for it to finish. On that second pass
        /// InvokeRequired is false, so the else branch runs there. A missing or disposed form is
        /// skipped.
        /// </summary>
        private void OnDocumentModelStateChanged()
        {
            // The check comes before any use of the form, so a state change arriving after the
            // main form has closed does nothing.
            if (ControllerManager.MainForm != null && !ControllerManager.MainForm.IsDisposed)
            {
                if (ControllerManager.MainForm.InvokeRequired)
                {
                    ControllerManager.MainForm.Invoke(new OnDocumentModelStateChangedDelegate(OnDocumentModelStateChanged));
                }
                else
                {
                    // The device jobs of the menu need a selected interface.
                    ControllerManager.MainForm.DetectTargetToolStripMenuItem.Enabled =
                    ControllerManager.MainForm.UpgradeFirmwareToolStripMenuItem.Enabled =
                    ControllerManager.MainForm.UploadFirmwareToolStripMenuItem.Enabled =
                    ControllerManager.MainForm.CalibrateToolStripMenuItem.Enabled =
                    ControllerManager.MainForm.ResetZWaveModuleToolStripMenuItem.Enabled =
                        ControllerManager.DocumentModel.PortInfo != null;
                }
            }
        }
        #endregion

        #region OnKeyDown
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Control is tested, so Ctrl+Shift+D and Ctrl+Alt+D also start detection.
            if (e.Control && e.KeyCode == Keys.D) // Detect target
                OnDetectTargetClick(null, null);
        }
        #endregion
    }
}
