/*
 * Requires a view to expose a Windows Forms Form through ViewContainer.
 */
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Models;

namespace Pridevex.ZWave.Programmer.Interfaces
{
    public interface IDockingView
    {
        System.Windows.Forms.Form ViewContainer { get; }
    }

}
