// Stand-in for the maker's device library (RF options), part of a simulation of the programmer board.
// The RF options area starts at flash address 30720 (sector 15) on ZW050x and at the last flash
// page (FlashSize - FlashSize / 64 = 32256) on the older families; its bytes are, in order:
// Frequency, NormalPower, LowPower, RxMatch, TxMatch, NormalPowerCh0..2, LowPowerCh0..2, CalibrationValue.
namespace Pridevex.ZWave.Devices
{
    using Pridevex.ZWave.Enums;

    internal class FlashSettings : IFlashSettings
    {
        internal const int Length = 12;

        private readonly byte[] values = new byte[Length];
        private readonly bool[] isSet = new bool[Length];

        internal static uint AreaAddress(byte chipType)
        {
            return chipType == ChipTypes.ZW050x ? 30720u : 32256u;
        }

        internal bool IsEmpty
        {
            get { return System.Array.IndexOf(isSet, true) < 0; }
        }

        private void Set(int index, byte value)
        {
            values[index] = value;
            isSet[index] = true;
        }

        public byte Frequency { get { return values[0]; } set { Set(0, value); } }
        public byte NormalPower { get { return values[1]; } set { Set(1, value); } }
        public byte LowPower { get { return values[2]; } set { Set(2, value); } }
        public byte RxMatch { get { return values[3]; } set { Set(3, value); } }
        public byte TxMatch { get { return values[4]; } set { Set(4, value); } }
        public byte NormalPowerCh0 { get { return values[5]; } set { Set(5, value); } }
        public byte NormalPowerCh1 { get { return values[6]; } set { Set(6, value); } }
        public byte NormalPowerCh2 { get { return values[7]; } set { Set(7, value); } }
        public byte LowPowerCh0 { get { return values[8]; } set { Set(8, value); } }
        public byte LowPowerCh1 { get { return values[9]; } set { Set(9, value); } }
        public byte LowPowerCh2 { get { return values[10]; } set { Set(10, value); } }
        public byte CalibrationValue { get { return values[11]; } }

        public void ParseBuffer(byte chipType, uint address, byte[] buffer)
        {
            long start = AreaAddress(chipType) - (long)address;
            for (int i = 0; i < Length; i++)
            {
                if (start + i >= 0 && start + i < buffer.Length)
                {
                    Set(i, buffer[start + i]);
                }
            }
        }

        public void StoreToBuffer(byte chipType, uint offset, byte[] buffer)
        {
            long start = AreaAddress(chipType) - (long)offset;
            for (int i = 0; i < Length; i++)
            {
                if (isSet[i] && start + i >= 0 && start + i < buffer.Length)
                {
                    buffer[start + i] = values[i];
                }
            }
        }
    }
}
