// The application's controller: creates the model, the actions and the windows, runs the window or
// the console mode (ControllerManager.Console.cs), and gives the actions their UI services.
namespace Pridevex.ZWave.Programmer.Controllers
{
    using System;
    using System.Configuration;
    using System.Threading;
    using System.Windows.Forms;
    using Pridevex.Framework;
    using Pridevex.ZWave.Controllers;
    using Pridevex.ZWave.Devices;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Dispatchers;
    using Pridevex.ZWave.Programmer.Interfaces;
    using Pridevex.ZWave.Programmer.Models;
    using Pridevex.ZWave.Programmer.Properties;
    using Pridevex.ZWave.Programmer.UI;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Holds the one instance of the model, the actions and the windows. Every UI touch made from
    /// a worker thread goes through MainForm.Invoke.
    /// </summary>
    public partial class ControllerManager
    {
        private Thread mUiThread;
        private IDevice mDevice;
        private bool mReopenDevice;
        private int mActionDepth;

        #region Start

        public ControllerManager()
        {
            // The thread that creates the controller runs the window.
            mUiThread = Thread.CurrentThread;
            DocumentModel = new DocumentModel();
            ZWaveManager = new ZWaveManager();
            Actions = new ActionCollection(this);

            // Every setting is set to its value: Mono's Save writes a setting still at its default
            // value as empty, which the next start reads back as "" (or fails to convert).
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = Settings.Default[property.Name];
        }

        /// <summary>
        /// Runs the window without arguments, one console command with arguments.
        /// </summary>
        public static void Start(string[] args)
        {
            ControllerManager controller = new ControllerManager();

            // The interface used last is selected again when the machine still has it.
            foreach (Win32PnPEntityClass portInfo in Win32PnPEntityClass.GetProgrammingInterfaces())
            {
                if (portInfo.PortName == Settings.Default.LastUsedDevice)
                    controller.DocumentModel.PortInfo = portInfo;
            }

            if (args.Length == 0)
                controller.RunWindow();
            else
                ApplicationExitCode = controller.RunConsole(args);
        }

        private void RunWindow()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm = new MainForm();
            new MainFormDispatcher().Bind(MainForm, Actions, DocumentModel);
            // Detection on startup runs once the window is up, the same way as the menu item.
            MainForm.Shown += delegate
            {
                if (Settings.Default.DetectTargetOnStartup)
                    Actions.MainFormActions.OnDetectTargetClick(MainForm, EventArgs.Empty);
            };
            Application.Run(MainForm);
        }

        #endregion

        #region Properties

        public static int ApplicationExitCode { get; private set; }

        public ActionCollection Actions { get; private set; }
        public DocumentModel DocumentModel { get; private set; }
        public ZWaveManager ZWaveManager { get; private set; }

        public MainForm MainForm { get; private set; }
        public ZW010xForm ZW010xForm { get; private set; }
        public ZW020xForm ZW020xForm { get; private set; }
        public ZW030xForm ZW030xForm { get; private set; }
        public ZW040xForm ZW040xForm { get; private set; }
        public ZW050xForm ZW050xForm { get; private set; }
        public ConsoleForm ConsoleForm { get; private set; }
        public LogForm LogForm { get; private set; }

        /// <summary>
        /// The chip window docked last with focus; null when none is open.
        /// </summary>
        public IView ActiveView { get; set; }

        public bool IsAtmegaDetected { get; set; }
        public bool IsResetNAvailable { get; set; }

        #endregion

        #region DoAction

        /// <summary>
        /// Runs the handler to its end before returning. In the window it runs on a worker thread
        /// while this thread keeps pumping messages, so the handler can Invoke onto the forms; a
        /// call from the worker thread itself runs inline.
        /// </summary>
        public void DoAction(EventHandler action, string progressText, bool b = false, int n = 0)
        {
            if (IsConsoleMode || Thread.CurrentThread != mUiThread)
            {
                action(this, EventArgs.Empty);
                return;
            }

            string statusText = MainForm.StatusLabel.Text;
            MainForm.StatusLabel.Text = progressText;
            // The window takes no input while a job runs, so no second job starts on the device.
            if (mActionDepth++ == 0)
                MainForm.Enabled = false;

            Exception error = null;
            Thread worker = new Thread(delegate()
            {
                try
                {
                    action(this, EventArgs.Empty);
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            });
            worker.IsBackground = true;
            worker.Start();
            while (!worker.Join(10))
                Application.DoEvents();

            if (--mActionDepth == 0)
                MainForm.Enabled = true;
            MainForm.StatusLabel.Text = statusText;
            MainForm.ProgressBar.Value = 0;

            if (error != null)
                ShowMessage(error.Message, true);
        }

        /// <summary>
        /// Runs the method on the UI thread and waits for it.
        /// </summary>
        private void InvokeUI(MethodInvoker method)
        {
            if (Thread.CurrentThread == mUiThread)
                method();
            else
                MainForm.Invoke(method);
        }

        #endregion

        #region Messages and status

        /// <summary>
        /// Console mode prints the message (errors to standard error, which sets the exit code 1);
        /// the window shows a message box, or adds a debug message to the log view.
        /// </summary>
        public void ShowMessage(string message, bool isError = false, bool isCommandPrompt = false, bool isDebug = false)
        {
            if (IsConsoleMode)
            {
                if (isError)
                {
                    Console.Error.WriteLine(message);
                    mConsoleError = true;
                }
                else
                    Console.WriteLine(message);
                return;
            }

            InvokeUI(delegate
            {
                if (isDebug)
                    GetLogForm().LogTextBox.AppendText(message + Environment.NewLine);
                else
                    MessageBox.Show(MainForm, message, Resources.CaptionZWaveProgrammer, MessageBoxButtons.OK,
                        isError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            });
        }

        /// <summary>
        /// Asks the user; true for Yes or OK. Console mode prints the message (as an error with the
        /// error icon) and answers true, since the command line already asked for the job.
        /// </summary>
        public bool ShowMessage(string message, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (IsConsoleMode)
            {
                ShowMessage(message, icon == MessageBoxIcon.Error, true);
                return true;
            }

            DialogResult result = DialogResult.None;
            InvokeUI(delegate
            {
                result = MessageBox.Show(MainForm, message, Resources.CaptionZWaveProgrammer, buttons, icon);
            });
            return result == DialogResult.Yes || result == DialogResult.OK;
        }

        public DialogResult ShowConfirmMessage(string message, bool b = false)
        {
            if (IsConsoleMode)
            {
                Console.WriteLine(message);
                return DialogResult.Yes;
            }

            DialogResult result = DialogResult.None;
            InvokeUI(delegate
            {
                result = MessageBox.Show(MainForm, message, Resources.CaptionZWaveProgrammer,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            });
            return result;
        }

        /// <summary>
        /// Puts the text into the console view and shows it; "" clears it.
        /// </summary>
        public void ShowConsoleInfo(string text)
        {
            if (IsConsoleMode)
            {
                if (text != "")
                    Console.WriteLine(text);
                return;
            }

            InvokeUI(delegate
            {
                ConsoleForm consoleForm = GetConsoleForm();
                consoleForm.ConsoleTextBox.Text = text;
                if (text != "" && (consoleForm.DockPanel == null || consoleForm.IsHidden))
                    ShowContent(consoleForm, DockState.DockBottom);
            });
        }

        public void ShowProgrammerStatus(string text)
        {
            if (IsConsoleMode)
            {
                Console.WriteLine(text);
                return;
            }

            InvokeUI(delegate { MainForm.ProgrammerStatusLabel.Text = text; });
        }

        public void SetProgressInfo(string text, bool isCommandPrompt)
        {
            if (IsConsoleMode)
            {
                Console.WriteLine(text);
                return;
            }

            InvokeUI(delegate { MainForm.StatusLabel.Text = text; });
        }

        /// <summary>
        /// Moves the progress bar; console mode shows no progress.
        /// </summary>
        public void ChangeProgressInfo(ProgressStatuses status, int current, int total, bool isCommandPrompt)
        {
            if (IsConsoleMode)
                return;

            InvokeUI(delegate
            {
                MainForm.ProgressBar.Maximum = total > 0 ? total : 100;
                MainForm.ProgressBar.Value = Math.Min(Math.Max(current, 0), MainForm.ProgressBar.Maximum);
            });
        }

        public void ShowSramWarning()
        {
            ShowMessage("SRAM was read through the UART programming interface: " +
                "the data shown may differ from the data written.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region Views

        /// <summary>
        /// Creates (if needed) and shows the window of the chip family, and makes it the active view.
        /// </summary>
        public void SetActiveViewByChipType(ChipTypes chipType)
        {
            InvokeUI(delegate
            {
                DockContent view = GetView(chipType);
                ShowContent(view, DockState.Document);
                ActiveView = (IView)view;
            });
        }

        /// <summary>
        /// Returns the window of the chip family, created and bound to its dispatcher if it is not
        /// open; it is not shown.
        /// </summary>
        public DockContent GetView(ChipTypes chipType)
        {
            switch (chipType)
            {
                case ChipTypes.ZW010x:
                    if (ZW010xForm == null || ZW010xForm.IsDisposed)
                        BindView(ZW010xForm = new ZW010xForm(), new ZW010xFormDispatcher(), delegate { ZW010xForm = null; });
                    return ZW010xForm;
                case ChipTypes.ZW020x:
                    if (ZW020xForm == null || ZW020xForm.IsDisposed)
                        BindView(ZW020xForm = new ZW020xForm(), new ZW020xFormDispatcher(), delegate { ZW020xForm = null; });
                    return ZW020xForm;
                case ChipTypes.ZW030x:
                    if (ZW030xForm == null || ZW030xForm.IsDisposed)
                        BindView(ZW030xForm = new ZW030xForm(), new ZW030xFormDispatcher(), delegate { ZW030xForm = null; });
                    return ZW030xForm;
                case ChipTypes.ZW040x:
                    if (ZW040xForm == null || ZW040xForm.IsDisposed)
                        BindView(ZW040xForm = new ZW040xForm(), new ZW040xFormDispatcher(), delegate { ZW040xForm = null; });
                    return ZW040xForm;
                case ChipTypes.ZW050x:
                    if (ZW050xForm == null || ZW050xForm.IsDisposed)
                        BindView(ZW050xForm = new ZW050xForm(), new ZW050xFormDispatcher(), delegate { ZW050xForm = null; });
                    return ZW050xForm;
            }
            return null;
        }

        /// <summary>
        /// Binds the window; when it closes it is dropped and forgotten.
        /// </summary>
        private void BindView(DockContent view, IViewDispatcher dispatcher, MethodInvoker forget)
        {
            dispatcher.Bind((IView)view, Actions, DocumentModel);
            view.FormClosed += delegate
            {
                dispatcher.Drop((IView)view, Actions, DocumentModel);
                if (ActiveView == view)
                    ActiveView = null;
                forget();
            };
        }

        public void ShowConsole()
        {
            InvokeUI(delegate { ShowContent(GetConsoleForm(), DockState.DockBottom); });
        }

        public void ShowLog()
        {
            InvokeUI(delegate { ShowContent(GetLogForm(), DockState.DockBottom); });
        }

        internal ConsoleForm GetConsoleForm()
        {
            if (ConsoleForm == null || ConsoleForm.IsDisposed)
            {
                ConsoleForm form = new ConsoleForm();
                ConsoleForm = form;
                form.FormClosed += delegate { if (ConsoleForm == form) ConsoleForm = null; };
            }
            return ConsoleForm;
        }

        internal LogForm GetLogForm()
        {
            if (LogForm == null || LogForm.IsDisposed)
            {
                LogForm form = new LogForm();
                LogForm = form;
                form.FormClosed += delegate { if (LogForm == form) LogForm = null; };
            }
            return LogForm;
        }

        /// <summary>
        /// A window not yet in the dock panel goes to the given place; one already there (maybe
        /// hidden) is shown where it was and activated.
        /// </summary>
        private void ShowContent(DockContent content, DockState dockState)
        {
            if (content.DockPanel == null)
                content.Show(MainForm.MainDockPanel, dockState);
            else
                content.Show(MainForm.MainDockPanel);
        }

        #endregion

        #region Device

        /// <summary>
        /// Opens a device of the library on the selected interface and keeps it until DeviceClose.
        /// </summary>
        public IDevice DeviceOpen()
        {
            mDevice = ZWaveManager.ApplicationLayer.CreateDevice();
            mDevice.Open(DocumentModel.PortInfo.PortName);
            return mDevice;
        }

        public void DeviceClose()
        {
            if (mDevice != null)
            {
                mDevice.Close();
                mDevice = null;
            }
        }

        /// <summary>
        /// Frees the port for a job that opens its own device on it; RestoreSelectedDevice opens
        /// the shared device again if it was open.
        /// </summary>
        public void DeviceInit()
        {
            mReopenDevice = mDevice != null;
            DeviceClose();
        }

        public void RestoreSelectedDevice()
        {
            if (mReopenDevice)
            {
                mReopenDevice = false;
                DeviceOpen();
            }
        }

        /// <summary>
        /// 0 through the programmer board (SPI), 1 UART, 2 I2C: the console's choice, else the
        /// ZW050x window's when it is the active view, else 0.
        /// </summary>
        public int GetProgrammingInterface()
        {
            if (IsConsoleMode)
                return mConsoleProgInterface;

            int progInterface = 0;
            if (ZW050xForm != null && !ZW050xForm.IsDisposed && ActiveView == ZW050xForm)
                InvokeUI(delegate { progInterface = ZW050xForm.SelectedProgInterface; });
            return progInterface;
        }

        #endregion
    }
}
