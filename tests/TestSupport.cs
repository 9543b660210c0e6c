// Test helpers: a fresh simulated chip per test, settings set to known values, console runs with
// captured output, and a window session driven through the program's own controls.
using System;
using System.Collections.Generic;
using System.IO;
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
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "zwave-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

        /// <summary>A fresh chip of the family in a new simulation file, and the settings every test starts from.</summary>
        public static void NewChip(string family)
        {
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("ZWAVE_SIM_CHIP", family);
            Environment.SetEnvironmentVariable("ZWAVE_SIM_FILE", Path.Combine(Root, Guid.NewGuid().ToString("N") + ".bin"));
            Settings s = Settings.Default;
            s.LastUsedDevice = "SIM1";
            s.HoldDeviceInReset = false;
            s.ResetChipAfterProgramming = false;
            s.WriteOnPcbButton = false;
            s.DetectTargetOnStartup = false;
            s.CalibrationHexPath = Path.Combine(AppDir, family == "ZW050x" ? "ZW050x_calibration_en_JTCK_ref_auto.hex" : "calibration.hex");
            s.ZW050xAutoIncrementLastHomeId = "";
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
    /// window is up; message boxes are answered OK/Yes and their count is kept.
    /// </summary>
    internal class WindowSession
    {
        public MainForm Main;
        public int MessageBoxes;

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
                    if (form.Modal && form.GetType().Name == "MessageBoxForm")
                    {
                        session.MessageBoxes++;
                        foreach (var f in form.GetType().GetFields(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance)) if (f.FieldType==typeof(string)) Console.WriteLine("BOX " + f.Name + "=" + f.GetValue(form));
                        form.DialogResult = DialogResult.Yes;
                    }
                }
            };
            driver.Tick += delegate
            {
                MainForm main = null;
                foreach (Form form in Application.OpenForms)
                    if (form is MainForm && form.Visible)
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

        public ZW050xForm OpenZW050x()
        {
            Main.ZW050xToolStripMenuItem.PerformClick();
            Pump();
            foreach (Form form in Application.OpenForms)
                if (form is ZW050xForm && !form.IsDisposed)
                    return (ZW050xForm)form;
            throw new InvalidOperationException("no ZW050x window");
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
