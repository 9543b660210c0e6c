// Stand-in for the maker's device library (entry point), part of a simulation of the programmer board.
namespace Pridevex.ZWave.Controllers
{
    using Pridevex.ZWave.Devices;

    public class ZWaveManager
    {
        public ZWaveManager()
        {
            ApplicationLayer = new ApplicationLayer();
        }

        public ApplicationLayer ApplicationLayer { get; private set; }
    }

    public class ApplicationLayer
    {
        /// <summary>Returns an unopened device; Open(port) connects it to the simulated board.</summary>
        public IDevice CreateDevice()
        {
            return new SimulatedDevice();
        }

        public IFlashSettings CreateFlashSettings()
        {
            return new FlashSettings();
        }
    }
}
