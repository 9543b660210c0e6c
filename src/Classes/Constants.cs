// Memory constants of the programmer and the bits of the ZW040x/ZW050x state byte.
namespace Pridevex.ZWave.Programmer.Classes
{
    using System;

    /// <summary>
    /// Constants shared by the actions.
    /// </summary>
    public class Constants
    {
        /// <summary>Value of an erased flash byte.</summary>
        public const byte BLANK_VALUE = 0xFF;

        /// <summary>Flash size of the ZW010x..ZW040x chips (their RF options sit in the last page).</summary>
        public const int FLASH_SIZE = 32768;

        /// <summary>Number of flash pages of the ZW010x..ZW040x chips.</summary>
        public const int PAGES_IN_FLASH = 64;

        /// <summary>Size of one SRAM page.</summary>
        public const int SRAM_PAGE_SIZE = 256;

        /// <summary>
        /// Bits of the state byte returned by CheckState / FlashCheckState.
        /// </summary>
        [Flags]
        public enum StateBits : byte
        {
            CrcBusy = 0x01,
            CrcDone = 0x02,
            CrcFailed = 0x04,
            WriteBusy = 0x08,
            WriteFailed = 0x10,
            ContOperationRefused = 0x20,
            DevelopmentModeEnabled = 0x40,
            ExecSramModeEnabled = 0x80
        }
    }
}
