/*
 * Gives the two alignment choices, horizontal as 0 and vertical as 1.
 */
using System.Windows.Forms;

namespace Pridevex.ZWave.Programmer.Controls
{
    public enum ScrollGradientAlignTypes
    {
        HORIZONTAL = 0,
        VERTICAL = 1
    }
}
