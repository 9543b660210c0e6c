/*
 * Requires a view to expose its container Form and a settable DockStyle.
 */
using System.Windows.Forms;

namespace Pridevex.ZWave.Programmer.Interfaces
{
    public interface IView
    {
        Form ViewContainer { get; }
        DockStyle DockStyle { get; set; }
    }

}
