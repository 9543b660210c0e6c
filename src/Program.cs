namespace Pridevex.ZWave.Programmer
{
    using System;
    using System.Windows.Forms;
    using Pridevex.Framework;
    using Pridevex.ZWave.Programmer.Controllers;

    /// <summary>
    /// This class represents the program itself.
    /// It's also the place where the execution entry point is defined
    /// <seealso cref="ControllerManager"/>
    /// </summary>

    static class Program
    {
        /// <summary>
        /// Windows Forms and the docking controls need a single-threaded apartment on the UI
        /// thread.
        /// </summary>
        [STAThread]
		static int Main(string[] args)
        {

            // Logging is set up before ControllerManager starts so that anything raised during
            // startup can be recorded.
            Tools.CreateDebugLogFile("prg", Application.CommonAppDataPath, Application.UserAppDataPath);
            Tools.CreateDebugExceptionFile("prg", Application.CommonAppDataPath, Application.UserAppDataPath);
            
           
            ControllerManager.Start(args);
            // The process exit code comes from ControllerManager after its message loop ends.
            return ControllerManager.ApplicationExitCode;
         
        }
    }
}
