// The main window: menu, the dock panel that hosts the chip, console and log windows, and the
// status bar.
using System.Windows.Forms;
using Pridevex.ZWave.Programmer.Interfaces;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Main window of the programmer.
    /// </summary>
    public partial class MainForm : Form, IView
    {
        public MainForm()
        {
            InitializeComponent();
            MainDockPanel.Theme = new DockTheme();
        }

        public Form ViewContainer
        {
            get { return this; }
        }

        public DockStyle DockStyle
        {
            get { return Dock; }
            set { Dock = value; }
        }
    }
}
