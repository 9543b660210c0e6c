/*
 * Restores and saves the main form's size, window state and dock panel layout through the
 * application Settings. OnLoad reads back the layout XML that OnClose stores in UserLayout, and
 * falls back to DefaultLayout when that XML cannot be loaded.
 */
namespace Pridevex.ZWave.Programmer.Layout
{
    using System;
    using System.IO;
    using System.Text;
    using Pridevex.ZWave.Programmer.Controllers;
    using Pridevex.ZWave.Programmer.Properties;
    using System.Xml;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// This class takes care of saving and loading the user layout
    /// <seealso cref="ControllerManager"/>
    /// <seealso cref="LoadSaveLayout"/>
    /// </summary>

    static class LayoutManager
    {
#pragma warning disable 1591

        /// <summary>
        /// DeserializeDockContent is passed straight to LoadFromXml, which uses it to turn each
        /// persisted content entry back into a dock content object.
        /// </summary>
        internal static void OnLoad(ControllerManager Controller, DeserializeDockContent DeserializeDockContent)
        {
            // Main form
            try
            {
                // A NullReferenceException from these assignments is swallowed, so any of the
                // three values not yet applied keeps the form's current setting.
                Controller.MainForm.Height = Settings.Default.FormHeight;
                Controller.MainForm.Width = Settings.Default.FormWidth;
                Controller.MainForm.WindowState = Settings.Default.FormState;
            }
            catch (NullReferenceException)
            {
                // Settings are corrupted
            }

            TextReader textReader = null;

            // Load layout
            try
            {
                textReader = new StringReader(Settings.Default.UserLayout);
                // Only XmlException and ArgumentException switch to DefaultLayout. Any other
                // exception from this load, or any exception from the fallback load, reaches the
                // caller after the finally block runs.
                Controller.MainForm.MainDockPanel.LoadFromXml(textReader, DeserializeDockContent,true);
            }
            catch (XmlException)
            {
                // Configuration file has been corrupt, use predefined Default Layout
                textReader = new StringReader(Settings.Default.DefaultLayout);
                Controller.MainForm.MainDockPanel.LoadFromXml(textReader, DeserializeDockContent, true);
            }
            catch (ArgumentException)
            {
                // Configuration file has been corrupt, use predefined Default Layout
                textReader = new StringReader(Settings.Default.DefaultLayout);
                Controller.MainForm.MainDockPanel.LoadFromXml(textReader, DeserializeDockContent, true);
            }
            finally
            {
                if (textReader != null)
                    textReader.Close();
            }
        }

        internal static void OnClose(ControllerManager Controller)
        {
            // Main Form
            try
            {
                StringBuilder layoutXml = new StringBuilder();
                using (TextWriter writer = new StringWriter(layoutXml))
                {
                    Controller.MainForm.MainDockPanel.SaveAsXml(writer);
                    writer.Close();
                }

                // An IOException from SaveAsXml leaves UserLayout unchanged, while one from Save
                // leaves the new value in memory only. Either way the exception is swallowed, and
                // the size and state below are still recorded.
                Settings.Default.UserLayout = layoutXml.ToString();
                Settings.Default.Save();
            }
            catch (IOException)
            {
            }

            Settings.Default.FormHeight = Controller.MainForm.Height;
            Settings.Default.FormWidth = Controller.MainForm.Width;
            Settings.Default.FormState = Controller.MainForm.WindowState;
        }
#pragma warning restore
    }
}
