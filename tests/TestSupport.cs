// Test helpers: a fresh simulated chip per test, settings set to known values, console runs with
// captured output, and a window session driven through the program's own controls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Pridevex.ZWave.Programmer.Classes;
using System.Windows.Forms;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.UI;

namespace ZWaveProgrammer.Tests
{
    internal class RunResult
    {
        public int ExitCode;
        public string Out;
        public string Error;
    }

    internal static class Sim
    {
        public const byte Blank = 0xFF;

        private static readonly string Root = Path.Combine(Path.GetTempPath(), "zwave-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        /// <summary>A fresh chip of the family in a new simulation file, and the settings every test starts from.</summary>
        public static void NewChip(string family)
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("ZWAVE_SIM_CHIP", family);
            Environment.SetEnvironmentVariable("ZWAVE_SIM_FILE", Path.Combine(Root, Guid.NewGuid().ToString("N") + ".bin"));
            // The model adds the settings Settings.Designer.cs lacks, which reloads them under Mono;
            // it is made before the values below are set, as the program makes it before it reads any.
            new Pridevex.ZWave.Programmer.Models.DocumentModel();
            Settings settings = Settings.Default;
            settings.LastUsedDevice = "SIM1";
            settings.HoldDeviceInReset = false;
            settings.ResetChipAfterProgramming = false;
            settings.WriteOnPcbButton = false;
            settings.DetectTargetOnStartup = false;
            settings.CalibrationHexPath = Path.Combine(AppDir, family == "ZW050x" ? "ZW050x_calibration_en_JTCK_ref_auto.hex" : "calibration.hex");
            settings.ZW050xAutoIncrementLastHomeId = "";
            settings.EEPROMSize = 16384;
        }

        public static string AppDir
        {
            get { return Path.GetDirectoryName(new Uri(typeof(Sim).Assembly.CodeBase).LocalPath); }
        }

        public static string TempFile(string content)
        {
            Directory.CreateDirectory(Root);
            string path = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".hex");
            if (content != null)
                File.WriteAllText(path, content);
            return path;
        }

        /// <summary>Intel HEX file of data placed at address start.</summary>
        public static string HexFile(byte[] data, int start)
        {
            return TempFile(HexFileHelper.WriteIntelHexFile(data, start, start + data.Length, 16, Blank, false));
        }

        /// <summary>Image of size bytes from a hex file written with the given blank value (all blank when it holds no data).</summary>
        public static byte[] ReadHex(string path, int size, byte blank = Blank)
        {
            return HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(path, blank), size, blank) ?? HexFileHelper.BlankArray(size, blank);
        }

        /// <summary>Image of size bytes from the Intel HEX records found in console output.</summary>
        public static byte[] HexInOutput(string output, int size)
        {
            StringBuilder records = new StringBuilder();
            foreach (string line in output.Split('\n'))
                if (line.StartsWith(":"))
                    records.AppendLine(line.Trim());
            return HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexData(records.ToString(), Blank), size, Blank);
        }

        public static byte[] Pattern(int length, int seed)
        {
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
                data[i] = (byte)(i * 7 + seed);
            return data;
        }

        /// <summary>Runs one console command in-process, as the command line would.</summary>
        public static RunResult Run(params string[] args)
        {
            TextWriter oldOut = Console.Out, oldError = Console.Error;
            StringWriter output = new StringWriter(), error = new StringWriter();
            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                ControllerManager.Start(args);
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
            }
            return new RunResult { ExitCode = ControllerManager.ApplicationExitCode, Out = output.ToString(), Error = error.ToString() };
        }

        /// <summary>Runs the command with -i SIM1 -c FAMILY in front; fails the test when the exit code is not 0.</summary>
        public static string Ok(string family, params string[] command)
        {
            List<string> args = new List<string> { "-i", "SIM1", "-c", family };
            args.AddRange(command);
            RunResult result = Run(args.ToArray());
            if (result.ExitCode != 0)
                throw new Xunit.Sdk.XunitException(string.Join(" ", command) + " failed: " + result.Error + result.Out);
            return result.Out;
        }
    }

    /// <summary>
    /// Runs the window (ControllerManager.Start without arguments) and the script once the main
    /// window is up; message boxes are answered OK/Yes and their texts are kept, the settings dialog is closed with OK.
    /// </summary>
    internal class WindowSession
    {
        public MainForm Main;
        public List<string> Messages = new List<string>();

        public static WindowSession Run(Action<WindowSession> script)
        {
            WindowSession session = new WindowSession();
            Exception failure = null;
            bool started = false;
            Timer driver = new Timer { Interval = 50 };
            Timer dismisser = new Timer { Interval = 50 };
            dismisser.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (form.Modal && form is SettingsForm)
                        form.DialogResult = DialogResult.OK;
                    else if (form.Modal && form.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box keeps its text in the field msgbox_text; the caption is the fallback.
                        System.Reflection.FieldInfo textField = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        session.Messages.Add(textField != null ? (string)textField.GetValue(form) : form.Text);
                        form.DialogResult = DialogResult.Yes;
                    }
                }
            };
            driver.Tick += delegate
            {
                MainForm main = null;
                foreach (Form form in Application.OpenForms)
                    if (form is MainForm && form.Visible && form.Enabled)
                        main = (MainForm)form;
                if (main == null || started)
                    return;
                started = true;
                driver.Stop();
                session.Main = main;
                try
                {
                    script(session);
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                main.Close();
            };
            driver.Start();
            dismisser.Start();
            ControllerManager.Start(new string[0]);
            driver.Dispose();
            dismisser.Dispose();
            if (failure != null)
                throw new Exception("window script failed", failure);
            return session;
        }

        /// <summary>Lets queued BeginInvoke calls run.</summary>
        public void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Opens the ZW050x window from the menu.</summary>
        public ZW050xForm OpenZW050x()
        {
            Main.ZW050xToolStripMenuItem.PerformClick();
            Pump();
            foreach (Form form in Application.OpenForms)
            {
                if (form is ZW050xForm && !form.IsDisposed)
                    return (ZW050xForm)form;
            }
            throw new InvalidOperationException("no ZW050x window");
        }

        /// <summary>Clicks the button the way the user does, then lets the window catch up.</summary>
        public void Click(Button button)
        {
            button.PerformClick();
            Pump();
        }
    }

    internal static class FormListExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }
    }
}
