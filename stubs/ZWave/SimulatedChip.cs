// Stand-in for the maker's device library: a simulation of the programmer board and its Z-Wave chip.
// The chip family comes from env ZWAVE_SIM_CHIP (ZW010x..ZW050x, default ZW050x); all memories,
// the state byte and the programmer's firmware version persist in env ZWAVE_SIM_FILE (default
// <temp>/zwave-sim-chip.bin), loaded when a device opens and saved after every change.
// Sizes: flash 32 KB (ZW010x-ZW040x) or 128 KB (ZW050x), 64 pages; SRAM 4 KB, or 16 KB on ZW050x;
// MTP 64 bytes; NVR 256 bytes; EEPROM as large as Memory.EepromSize asks (never-written bytes read
// 0xFF), with the 4-byte home ID at EEPROM bytes 8..11; lock bytes: 9 on ZW050x, 1 on older chips
// (a new ZW040x starts with its lock byte clear, 0x00, as a set bit there means locked).
// A fresh programmer reports firmware version 1, revision 0.
namespace Pridevex.ZWave.Devices
{
    using System;
    using System.IO;
    using Pridevex.ZWave.Enums;

    internal class SimulatedChip
    {
        internal const int HomeIdOffset = 8;
        private const string Magic = "ZWSIM1";

        private readonly string path;

        internal byte Family;
        internal byte[] Flash, Nvr, Eeprom, Sram, Mtp, LockBytes;
        internal byte State;
        internal short WriteCount;
        internal byte FirmwareVersion = 1, FirmwareRevision = 0;

        private SimulatedChip(string path, byte family)
        {
            this.path = path;
            Family = family;
            Flash = BlankFlash(family);
            Nvr = Filled(256, 0xFF);
            for (int i = 0; i < 9; i++)
            {
                Nvr[i] = (byte)(0x10 + i); // factory bytes, never erased
            }
            Eeprom = Filled(16384, 0xFF);
            Sram = new byte[family == ChipTypes.ZW050x ? 16384 : 4096];
            Mtp = Filled(64, 0xFF);
            LockBytes = Filled(family == ChipTypes.ZW050x ? 9 : 1, family == ChipTypes.ZW040x ? (byte)0x00 : (byte)0xFF);
        }

        internal static byte FamilyFromEnvironment()
        {
            string name = Environment.GetEnvironmentVariable("ZWAVE_SIM_CHIP");
            for (byte family = ChipTypes.ZW010x; family <= ChipTypes.ZW050x; family++)
            {
                if (string.Equals(name, ((ChipTypes)family).ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    return family;
                }
            }
            return ChipTypes.ZW050x;
        }

        internal static int FlashSizeOf(byte family)
        {
            return family == ChipTypes.ZW050x ? 131072 : 32768;
        }

        /// <summary>Blank flash: 0xFF, except that a ZW040x's page 0 byte 6 (calibration value) reads 0 (not calibrated).</summary>
        internal static byte[] BlankFlash(byte family)
        {
            byte[] flash = Filled(FlashSizeOf(family), 0xFF);
            if (family == ChipTypes.ZW040x)
            {
                flash[6] = 0x00;
            }
            return flash;
        }

        internal static byte[] Filled(int size, byte value)
        {
            byte[] data = new byte[size];
            for (int i = 0; i < size; i++)
            {
                data[i] = value;
            }
            return data;
        }

        /// <summary>Loads the chip from the simulation file, or makes a fresh chip when the file is missing or holds another family.</summary>
        internal static SimulatedChip Load()
        {
            string path = Environment.GetEnvironmentVariable("ZWAVE_SIM_FILE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Path.GetTempPath(), "zwave-sim-chip.bin");
            }
            SimulatedChip chip = new SimulatedChip(path, FamilyFromEnvironment());
            if (File.Exists(path))
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
                {
                    if (reader.ReadString() == Magic && reader.ReadByte() == chip.Family)
                    {
                        chip.Flash = ReadArray(reader);
                        chip.Nvr = ReadArray(reader);
                        chip.Eeprom = ReadArray(reader);
                        chip.Sram = ReadArray(reader);
                        chip.Mtp = ReadArray(reader);
                        chip.LockBytes = ReadArray(reader);
                        chip.State = reader.ReadByte();
                        chip.WriteCount = reader.ReadInt16();
                        chip.FirmwareVersion = reader.ReadByte();
                        chip.FirmwareRevision = reader.ReadByte();
                    }
                }
            }
            return chip;
        }

        internal void Save()
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Magic);
                writer.Write(Family);
                foreach (byte[] data in new[] { Flash, Nvr, Eeprom, Sram, Mtp, LockBytes })
                {
                    writer.Write(data.Length);
                    writer.Write(data);
                }
                writer.Write(State);
                writer.Write(WriteCount);
                writer.Write(FirmwareVersion);
                writer.Write(FirmwareRevision);
            }
        }

        private static byte[] ReadArray(BinaryReader reader)
        {
            return reader.ReadBytes(reader.ReadInt32());
        }

        /// <summary>
        /// CRC-32 check of the flash image: reflected CRC-32 (poly 0xEDB88320, init 0xFFFFFFFF, no
        /// final XOR) over the bit-reversed bytes of all but the last four, whose result bytes,
        /// little-endian and each bit-reversed, must equal the last four bytes.
        /// </summary>
        internal bool IsFlashCrcValid()
        {
            uint crc = 0xFFFFFFFF;
            int length = Flash.Length - 4;
            for (int i = 0; i < length; i++)
            {
                crc ^= ReverseBits(Flash[i]);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (Flash[length + i] != ReverseBits((byte)(crc >> (8 * i))))
                {
                    return false;
                }
            }
            return true;
        }

        private static byte ReverseBits(byte value)
        {
            int result = 0;
            for (int bit = 0; bit < 8; bit++)
            {
                result = (result << 1) | ((value >> bit) & 1);
            }
            return (byte)result;
        }
    }
}
