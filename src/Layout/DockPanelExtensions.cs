// TextReader/TextWriter overloads of the dock panel's layout load and save, which the package
// offers only for streams and files; the layout text is UTF-16, as the default layout declares.
namespace Pridevex.ZWave.Programmer.Layout
{
    using System.IO;
    using System.Text;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Layout load and save of a DockPanel from and to text, as LayoutManager uses them.
    /// </summary>
    public static class DockPanelExtensions
    {
        /// <summary>
        /// Loads the layout XML read from the reader; closes the reader when closeStream is true.
        /// </summary>
        public static void LoadFromXml(this DockPanel dockPanel, TextReader reader, DeserializeDockContent deserializeContent, bool closeStream)
        {
            // The byte order mark tells the XML reader the text is UTF-16, matching its declaration.
            byte[] preamble = Encoding.Unicode.GetPreamble();
            byte[] text = Encoding.Unicode.GetBytes(reader.ReadToEnd());
            MemoryStream stream = new MemoryStream(preamble.Length + text.Length);
            stream.Write(preamble, 0, preamble.Length);
            stream.Write(text, 0, text.Length);
            stream.Position = 0;

            dockPanel.LoadFromXml(stream, deserializeContent, true);
            if (closeStream)
                reader.Close();
        }

        /// <summary>
        /// Writes the layout XML to the writer.
        /// </summary>
        public static void SaveAsXml(this DockPanel dockPanel, TextWriter writer)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                dockPanel.SaveAsXml(stream, Encoding.Unicode, true);
                writer.Write(Encoding.Unicode.GetString(stream.ToArray()).TrimStart('\uFEFF'));
            }
        }
    }
}
