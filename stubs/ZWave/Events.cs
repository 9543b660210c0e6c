// Stand-in for the maker's device library (progress events), part of a simulation of the programmer board.
namespace Pridevex.ZWave.Events
{
    using Pridevex.ZWave.Enums;

    public delegate void ProgressChangedEventHandler(ProgressChangedEventArgs args);

    public class ProgressChangedEventArgs
    {
        public ProgressChangedEventArgs(ProgressStatuses status, int current, int total)
        {
            ProgressStatus = status;
            Current = current;
            Total = total;
        }

        public ProgressStatuses ProgressStatus { get; private set; }
        public int Current { get; private set; }
        public int Total { get; private set; }
    }
}
