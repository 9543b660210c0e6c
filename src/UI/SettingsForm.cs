// The settings dialog: programming interface and the programming options; MainFormActions fills
// it and stores what it holds on OK.
using System.Windows.Forms;

namespace Pridevex.ZWave.Programmer.UI
{
    /// <summary>
    /// Settings dialog.
    /// </summary>
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
        }
    }
}
