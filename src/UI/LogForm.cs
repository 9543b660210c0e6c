// The Log window: a read-only text box showing the debug messages.
using WeifenLuo.WinFormsUI.Docking;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Dockable Log window; closing it only hides it.
    /// </summary>
    public partial class LogForm : DockContent
    {
        public LogForm()
        {
            InitializeComponent();
        }
    }
}
