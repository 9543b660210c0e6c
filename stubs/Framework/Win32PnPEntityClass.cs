// Stand-in for the maker's framework: the programming interfaces the machine offers, namely the
// simulated programmer board (port "SIM1", "Simulated Z-Wave programmer board", "Silicon Labs")
// followed by the machine's real serial ports.
namespace Pridevex.Framework
{
    using System.Collections.Generic;
    using System.IO.Ports;

    public class Win32PnPEntityClass
    {
        internal const string SimulatedPortName = "SIM1";

        public string PortName { get; set; }
        public string Description { get; set; }
        public string HardwareID { get; set; }
        public string Manufacturer { get; set; }

        public override string ToString()
        {
            return PortName + " - " + Description;
        }

        public static List<Win32PnPEntityClass> GetProgrammingInterfaces()
        {
            List<Win32PnPEntityClass> result = new List<Win32PnPEntityClass>();
            result.Add(new Win32PnPEntityClass
            {
                PortName = SimulatedPortName,
                Description = "Simulated Z-Wave programmer board",
                HardwareID = SimulatedPortName,
                Manufacturer = "Silicon Labs"
            });
            foreach (string port in SerialPort.GetPortNames())
            {
                result.Add(new Win32PnPEntityClass { PortName = port, Description = "Serial port", HardwareID = port, Manufacturer = "" });
            }
            return result;
        }
    }
}
