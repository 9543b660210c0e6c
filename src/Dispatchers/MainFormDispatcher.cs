/*
 * Wires the main form to its handlers and later unwires it. Bind subscribes handlers from
 * actions.MainFormActions to the form's load, closing and key events, to the dock panel's
 * active-content change, to each menu item's click and to the document model's state-change event.
 * Drop removes the same subscriptions one for one. The two methods must stay in step, because a
 * handler added in Bind but not removed in Drop stays attached to the form or document model.
 */
namespace Pridevex.ZWave.Programmer.Dispatchers
{
    using System;
    using Pridevex.ZWave.Programmer.Interfaces;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Models;
    using Pridevex.ZWave.Programmer.UI;


    /// <summary>
    /// This class both the binding and unbinding of actions and events with the mainform ui.
    /// All commands and events are added/removed from here.
    /// <seealso cref="ControllerManager"/>
    /// </summary>

    public class MainFormDispatcher : IViewDispatcher
    {
#pragma warning disable 1591

        /// <summary>
        /// The view is cast to MainForm, so any other IView implementation throws
        /// InvalidCastException here before anything is subscribed. Each call adds a fresh set of
        /// subscriptions, so binding the same form twice makes every handler run twice per event.
        /// </summary>
        public void Bind(IView view, ActionCollection actions, DocumentModel documentModel)
        {
            // Binding main form view from actions and menus, buttons, etc from actions
            MainForm mainForm = (MainForm)view; 

            // Form events
            mainForm.Load += new EventHandler(actions.MainFormActions.OnFormLoad);
            // FormClosing is raised before the form is closed, so its handler still sees the live
            // form and can cancel the close through FormClosingEventArgs.
            mainForm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(actions.MainFormActions.OnFormClosing);
            // ActiveContentChanged is raised by the docking panel rather than the form, so it is
            // reached through MainDockPanel and must be dropped through it too.
            mainForm.MainDockPanel.ActiveContentChanged += new EventHandler(actions.MainFormActions.OnActiveContentChanged);

            // Menu events
            mainForm.ZW010xToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnZW010xClick);
            // Each menu item gets its own handler, and any entry added here needs a matching
            // removal in Drop to stop the subscription.
            mainForm.ZW020xToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnZW020xClick);
            mainForm.ZW030xToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnZW030xClick);
            mainForm.ZW040xToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnZW040xClick);
            mainForm.ZW050xToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnZW050xClick);
            mainForm.ConsoleToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnConsoleClick);
            mainForm.LogToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnLogClick);
            mainForm.SettingsToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnSettingsClick);
            mainForm.DetectTargetToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnDetectTargetClick);
            mainForm.UpgradeFirmwareToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnUpgradeFirmwareClick);
            mainForm.UploadFirmwareToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnUploadFirmwareClick);
            mainForm.CalibrateToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnCalibrateClick);
            mainForm.ExitToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnExitClick);
            mainForm.ResetZWaveModuleToolStripMenuItem.Click += new EventHandler(actions.MainFormActions.OnResetZWaveModuleClick);

            // update working_area, targethandler, virtualdevicehandler and BootloaderHandler states
            documentModel.DocumentModelStateChanged += new EventHandler<EventArgs>(actions.MainFormActions.OnDocumentModelStateChanged);

            // Key handling
            mainForm.KeyDown += new System.Windows.Forms.KeyEventHandler(actions.MainFormActions.OnKeyDown);
        }

        /// <summary>
        /// Removal works because delegates compare equal when they wrap the same method on the same
        /// target. The new handler instances here match those built in Bind only if the same
        /// actions.MainFormActions object and documentModel are passed. A mismatch, or a second
        /// Drop, removes nothing and raises no error.
        /// </summary>
        public void Drop(IView view, ActionCollection actions, DocumentModel documentModel)

        {
            // This is the same cast as in Bind, so a view that is not a MainForm throws before any
            // handler is removed.
            MainForm mainForm = (MainForm)view;

            // Form events
            mainForm.Load -= new EventHandler(actions.MainFormActions.OnFormLoad);
            mainForm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(actions.MainFormActions.OnFormClosing);
            // The handler is removed through MainDockPanel, the same object it was added to in
            // Bind.
            mainForm.MainDockPanel.ActiveContentChanged -= new EventHandler(actions.MainFormActions.OnActiveContentChanged);

            // Menu events
            mainForm.ZW010xToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnZW010xClick);
            mainForm.ZW020xToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnZW020xClick);
            mainForm.ZW030xToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnZW030xClick);
            mainForm.ZW040xToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnZW040xClick);
            mainForm.ZW050xToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnZW050xClick);
            mainForm.ConsoleToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnConsoleClick);
            mainForm.LogToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnLogClick);
            mainForm.SettingsToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnSettingsClick);
            mainForm.DetectTargetToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnDetectTargetClick);
            mainForm.UpgradeFirmwareToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnUpgradeFirmwareClick);
            mainForm.UploadFirmwareToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnUploadFirmwareClick);
            mainForm.CalibrateToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnCalibrateClick);
            mainForm.ExitToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnExitClick);
            mainForm.ResetZWaveModuleToolStripMenuItem.Click -= new EventHandler(actions.MainFormActions.OnResetZWaveModuleClick);

            // update working_area, targethandler, virtualdevicehandler and BootloaderHandler states
            documentModel.DocumentModelStateChanged -= new EventHandler<EventArgs>(actions.MainFormActions.OnDocumentModelStateChanged);

            // Key handling
            mainForm.KeyDown -= new System.Windows.Forms.KeyEventHandler(actions.MainFormActions.OnKeyDown);
        }
#pragma warning restore
    }
}
