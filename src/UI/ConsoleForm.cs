// The Console window: a read-only text box showing the text of ShowConsoleInfo.
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Dockable Console window; closing it only hides it.
    /// </summary>
    public partial class ConsoleForm : DockContent
    {
        public ConsoleForm()
        {
            InitializeComponent();
        }
    }
}
