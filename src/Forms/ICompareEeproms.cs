// Marker interface: a view implementing it lets the EEPROM compare report its result.
namespace Pridevex.ZWave.Programmer.Forms
{
    /// <summary>
    /// Marks a chip window whose EEPROM compare result is reported (see ProgrammerActions.EepromAndHomeId).
    /// </summary>
    public interface ICompareEeproms
    {
    }
}
