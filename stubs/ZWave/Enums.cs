// Stand-in for the maker's device library (enums), part of a simulation of the programmer board.
namespace Pridevex.ZWave.Enums
{
    /// <summary>Chip family; a byte value with named constants (the callers use it both ways).</summary>
    public struct ChipTypes
    {
        public const byte Unknown = 0, ZNotDetected = 0;
        public const byte ZW010x = 1, ZW020x = 2, ZW030x = 3, ZW040x = 4, ZW050x = 5;
        public const byte ZW0101 = 1, ZW0201 = 2, ZW0301 = 3, ZW0401 = 4, ZW0500 = 5;
        public const byte Zw0x0x = 1, Zw0x2x = 2, Zw0x3x = 3, Zw0x4x = 4, Zw0x5x = 5;

        private readonly byte value;

        private ChipTypes(byte value) { this.value = value; }

        public static implicit operator byte(ChipTypes chipType) { return chipType.value; }
        public static implicit operator ChipTypes(byte value) { return new ChipTypes(value); }

        public override string ToString()
        {
            return value >= ZW010x && value <= ZW050x ? "ZW0" + value + "0x" : "Unknown";
        }

        public override bool Equals(object obj) { return obj is ChipTypes && ((ChipTypes)obj).value == value; }
        public override int GetHashCode() { return value; }
    }

    public enum LedTypes { Flash, ActiveLed, BOATLOADER, Programming, Busy, Write }

    public enum NVMTypes
    {
        NONE = 0x00, NONDISCOVERABLE = 0x01, SPEEPROM = 0x10, SPFLASH = 0x20,
        SPFLASHM10 = 0x21, SPFLASHM20 = 0x22, SPFLASHM40 = 0x23, INVALID = 0xF0, MASK_TYPE = 0xF0
    }

    public enum WorkingModes { Normal, Calibration, Remote, DevelopmentMode, ExecOutOfSRAMMode }

    public enum WriteRfOptionsStatuses
    {
        StatusNoError = 0, BOTH_Written = 0,
        StatusNothingToUpdate = 1, BOTH_Not_WRITTEN = 1,
        StatusErrorReadApplicationRfSettings = 2, AppSettings_Not_READ = 2,
        StatusErrorReadGeneralRfSettings = 3, GeneralSettings_Not_READ = 3,
        StatusErrorWriteApplicationRfSettings = 4, AppSettings_Not_WRITTEN = 4,
        StatusErrorWriteGeneralRfSettings = 5, GeneralSettings_Not_WRITTEN = 5,
        StatusErrorFrequencyNotSelected = 6, FrequencyNotSelected = 6,
        StatusErrorUndefinedRfSettings = 7, UndefinedRfSettings = 7
    }

    public enum ProgressStatuses { Init, TurnOn, Busy, Read, Write, Erase }

    public enum ProgInterface
    {
        SerialPortApplicationProgrammingInterface = 0,
        SerialApiProgrammingInterface = 1,
        I2cApplicationProgrammingInterface = 2
    }
}
