// Stand-in for the maker's device library: a simulation of the programmer board (IDevice) on the
// port "SIM1", with the chip of SimulatedChip. In bootloader mode, Flash.Erase/Write act on the
// programmer's own firmware image; leaving bootloader mode takes the version and revision bytes
// after the marker "ZWAVE_PROGRAMMER_VERSION_VVI_4523@7740=" of the image written.
namespace Pridevex.ZWave.Devices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using Pridevex.Framework;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Events;

    internal class SimulatedDevice : IDevice
    {
        private const string FirmwareMarker = "ZWAVE_PROGRAMMER_VERSION_VVI_4523@7740=";
        private const byte DevelopmentModeBit = 0x40, ExecOutOfSramBit = 0x80, CrcDone = 0x02, CrcFailed = 0x04;

        internal SimulatedChip Chip;
        internal bool IsBootLoaderMode;
        internal byte[] FirmwareImage;

        public SimulatedDevice()
        {
            Flash = new SimulatedFlash(this);
            Memory = new SimulatedMemory(this);
            Leds = new SimulatedLeds();
        }

        public byte ChipType { get; set; }
        public IDeviceFlash Flash { get; private set; }
        public IDeviceMemory Memory { get; private set; }
        public IDeviceLeds Leds { get; private set; }

        public bool Open(string portName)
        {
            if (portName != Win32PnPEntityClass.SimulatedPortName)
            {
                return false;
            }
            Chip = SimulatedChip.Load();
            return true;
        }

        public void Close()
        {
            Chip = null;
        }

        /// <summary>Entering programming mode resets the chip, which ends its working mode.</summary>
        public bool SetProgrammingMode(bool on)
        {
            if (on && Chip != null)
            {
                EndWorkingMode();
            }
            return Chip != null;
        }

        public bool ReadSignatureBits()
        {
            ChipType = Chip != null ? Chip.Family : ChipTypes.Unknown;
            return Chip != null;
        }

        /// <summary>Lock bytes the chip lacks (index 1..8 on older chips) read 0xFF.</summary>
        public byte ReadLockBit(int index)
        {
            return index < Chip.LockBytes.Length ? Chip.LockBytes[index] : (byte)0xFF;
        }

        public bool WriteLockBit(int index, byte value)
        {
            if (index >= Chip.LockBytes.Length)
            {
                return false;
            }
            Chip.LockBytes[index] = value;
            Chip.Save();
            return true;
        }

        public byte ReadLockBits()
        {
            return ReadLockBit(0);
        }

        public bool WriteLockBits(byte value)
        {
            return WriteLockBit(0, value);
        }

        public bool SetWriteCycleTime()
        {
            return Chip != null;
        }

        public byte ReadState()
        {
            return Chip.State;
        }

        public short ReadWriteOtpStats()
        {
            return Chip.WriteCount;
        }

        /// <summary>A reset ends the working mode and starts the chip, whose start-up calibration leaves its results in SRAM.</summary>
        public void Reset()
        {
            EndWorkingMode();
            Calibration(true);
        }

        public bool SetBootLoaderMode(bool on)
        {
            if (Chip == null)
            {
                return false;
            }
            if (!on && FirmwareImage != null)
            {
                int index = IndexOf(FirmwareImage, Encoding.ASCII.GetBytes(FirmwareMarker));
                if (index >= 0 && index + FirmwareMarker.Length + 1 < FirmwareImage.Length)
                {
                    Chip.FirmwareVersion = FirmwareImage[index + FirmwareMarker.Length];
                    Chip.FirmwareRevision = FirmwareImage[index + FirmwareMarker.Length + 1];
                    Chip.Save();
                }
                FirmwareImage = null;
            }
            IsBootLoaderMode = on;
            return true;
        }

        /// <summary>Throws when no programmer answers, which is the case on any port but the simulated board's.</summary>
        public bool GetCurrentFirmwareVersion(ref int version, ref int revision)
        {
            if (Chip == null)
            {
                throw new InvalidOperationException("No programmer answered on this port.");
            }
            version = Chip.FirmwareVersion;
            revision = Chip.FirmwareRevision;
            return true;
        }

        /// <summary>Running the calibration leaves TX1, TX2 and the crystal value at SRAM 0x0FFD..0x0FFF.</summary>
        public bool Calibration(bool on)
        {
            if (on)
            {
                Chip.Sram[0x0FFD] = Chip.Nvr[49] != 0xFF ? Chip.Nvr[49] : (byte)0x25;
                Chip.Sram[0x0FFE] = Chip.Nvr[50] != 0xFF ? Chip.Nvr[50] : (byte)0x27;
                Chip.Sram[0x0FFF] = Chip.Nvr[17] != 0x80 && Chip.Nvr[17] != 0xFF ? Chip.Nvr[17] : (byte)0x0B;
                Chip.Save();
            }
            return true;
        }

        public bool SetMode(WorkingModes mode)
        {
            EndWorkingMode();
            if (mode == WorkingModes.DevelopmentMode)
            {
                Chip.State |= DevelopmentModeBit;
            }
            else if (mode == WorkingModes.ExecOutOfSRAMMode)
            {
                Chip.State |= ExecOutOfSramBit;
            }
            Chip.Save();
            return true;
        }

        private void EndWorkingMode()
        {
            Chip.State &= unchecked((byte)~(DevelopmentModeBit | ExecOutOfSramBit));
        }

        internal void RunCrcCheck()
        {
            Chip.State = (byte)((Chip.State & (DevelopmentModeBit | ExecOutOfSramBit)) | (Chip.IsFlashCrcValid() ? CrcDone : CrcFailed));
            Chip.Save();
        }

        /// <summary>Copies data into target at offset in a few steps, raising progress after each.</summary>
        internal static void Transfer(byte[] data, byte[] target, int offset, ProgressStatuses status, ProgressChangedEventHandler handler)
        {
            int step = Math.Max(1, (data.Length + 7) / 8);
            for (int done = 0; done < data.Length; )
            {
                int count = Math.Min(step, data.Length - done);
                Array.Copy(data, done, target, offset + done, count);
                done += count;
                if (handler != null)
                {
                    handler(new ProgressChangedEventArgs(status, done, data.Length));
                }
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }

    internal class SimulatedFlash : IDeviceFlash
    {
        private const int PagesInFlash = 64;
        private const int FirmwareSize = 126976;
        private readonly SimulatedDevice device;
        private byte[] buffer;

        internal SimulatedFlash(SimulatedDevice device)
        {
            this.device = device;
        }

        public event ProgressChangedEventHandler ProgressChanged;

        public IDevice Device
        {
            get { return device; }
        }

        public int FlashSize
        {
            get { return SimulatedChip.FlashSizeOf(device.ChipType != ChipTypes.Unknown ? device.ChipType : SimulatedChip.FamilyFromEnvironment()); }
        }

        private int PageSize
        {
            get { return FlashSize / PagesInFlash; }
        }

        /// <summary>Blanks the chip's flash and NVR bytes 9..255, or in bootloader mode the programmer's firmware.</summary>
        public bool Erase(bool isAsic)
        {
            if (device.IsBootLoaderMode)
            {
                device.FirmwareImage = SimulatedChip.Filled(FirmwareSize, 0xFF);
                return true;
            }
            SimulatedChip chip = device.Chip;
            SimulatedDevice.Transfer(SimulatedChip.BlankFlash(chip.Family), chip.Flash, 0, ProgressStatuses.Erase, ProgressChanged);
            for (int i = 9; i < chip.Nvr.Length; i++)
            {
                chip.Nvr[i] = 0xFF;
            }
            chip.WriteCount++;
            chip.Save();
            return true;
        }

        public bool Read(bool isAsic)
        {
            buffer = new byte[device.Chip.Flash.Length];
            SimulatedDevice.Transfer(device.Chip.Flash, buffer, 0, ProgressStatuses.Read, ProgressChanged);
            return true;
        }

        public byte[] GetBytes()
        {
            return buffer;
        }

        public IFlashPage ReadPage(bool isAsic, int pageIndex)
        {
            byte[] data = new byte[PageSize];
            Array.Copy(device.Chip.Flash, pageIndex * PageSize, data, 0, PageSize);
            return new FlashPage { Index = pageIndex, Buffer = data };
        }

        public bool WritePage(IFlashPage page, bool isAsic, bool verify)
        {
            Array.Copy(page.Buffer, 0, device.Chip.Flash, ((FlashPage)page).Index * PageSize, Math.Min(page.Buffer.Length, PageSize));
            device.Chip.Save();
            return true;
        }

        /// <summary>Writes data (with the settings' RF options, if any) from address 0; in bootloader mode it becomes the programmer's firmware.</summary>
        public bool Write(bool isAsic, byte[] data, IFlashSettings settings, bool verify)
        {
            if (device.IsBootLoaderMode)
            {
                device.FirmwareImage = (byte[])data.Clone();
                return true;
            }
            SimulatedChip chip = device.Chip;
            byte[] image = (byte[])data.Clone();
            if (settings != null)
            {
                settings.StoreToBuffer(chip.Family, 0, image);
            }
            SimulatedDevice.Transfer(image, chip.Flash, 0, ProgressStatuses.Write, ProgressChanged);
            chip.WriteCount++;
            // The chip checks the image's CRC when a write ends, so the state tells whether it carries a valid one.
            device.RunCrcCheck();
            return true;
        }

        public bool Compare(bool isAsic, IDeviceFlash reference, IFlashSettings settings, byte[] fileData, ref SortedList<int, List<byte[]>> diffs)
        {
            byte[] deviceData = reference.GetBytes();
            byte[] fileImage = (byte[])fileData.Clone();
            if (settings != null)
            {
                settings.StoreToBuffer(device.ChipType, 0, fileImage);
            }
            diffs = new SortedList<int, List<byte[]>>();
            for (int page = 0; page * PageSize < deviceData.Length; page++)
            {
                byte[] devicePage = new byte[PageSize];
                byte[] filePage = new byte[PageSize];
                Array.Copy(deviceData, page * PageSize, devicePage, 0, PageSize);
                Array.Copy(fileImage, page * PageSize, filePage, 0, PageSize);
                if (!((IStructuralEquatable)devicePage).Equals(filePage, EqualityComparer<byte>.Default))
                {
                    diffs.Add(page, new List<byte[]> { devicePage, filePage });
                }
            }
            return diffs.Count == 0;
        }

        public IFlashSettings ReadRfOptions()
        {
            FlashSettings settings = new FlashSettings();
            settings.ParseBuffer(device.Chip.Family, 0, device.Chip.Flash);
            return settings;
        }

        public WriteRfOptionsStatuses WriteRfOptions(IFlashSettings settings)
        {
            return StoreRfOptions(device, settings, 0, device.Chip.Flash);
        }

        internal static WriteRfOptionsStatuses StoreRfOptions(SimulatedDevice device, IFlashSettings settings, uint offset, byte[] target)
        {
            if (settings == null)
            {
                return WriteRfOptionsStatuses.StatusErrorUndefinedRfSettings;
            }
            if (((FlashSettings)settings).IsEmpty)
            {
                return WriteRfOptionsStatuses.StatusNothingToUpdate;
            }
            settings.StoreToBuffer(device.Chip.Family, offset, target);
            device.Chip.Save();
            return WriteRfOptionsStatuses.StatusNoError;
        }

        public byte CheckState()
        {
            return device.Chip.State;
        }

        public bool RunCRCCheck()
        {
            device.RunCrcCheck();
            return true;
        }

        /// <summary>True while lock byte 8's AUTOPROG0 bit (bit 1, active low) is cleared.</summary>
        public bool IsInAutoProgMode()
        {
            byte[] lockBytes = device.Chip.LockBytes;
            return lockBytes.Length > 8 && (lockBytes[8] & 0x02) == 0;
        }

        private class FlashPage : IFlashPage
        {
            internal int Index;
            public byte[] Buffer { get; set; }
        }
    }

    internal class SimulatedMemory : IDeviceMemory
    {
        private const int SramPageSize = 256;
        /// <summary>The RF options sit in SRAM at 0x0F00, in the layout of the flash's RF options area.</summary>
        private const int SramRfOptionsAddress = 0x0F00;
        private readonly SimulatedDevice device;
        private uint eepromSize = 16384;

        internal SimulatedMemory(SimulatedDevice device)
        {
            this.device = device;
        }

        public event ProgressChangedEventHandler ProgressChanged;

        public byte[] Buffer { get; private set; }

        private SimulatedChip Chip
        {
            get { return device.Chip; }
        }

        public uint EepromSize
        {
            set { eepromSize = value; }
        }

        public int SramSize
        {
            get { return device.ChipType == ChipTypes.ZW050x ? 16384 : 4096; }
        }

        public int MtpSize
        {
            get { return 64; }
        }

        public NVMTypes SwitchEEPROM(bool on)
        {
            return on && Chip != null ? NVMTypes.SPEEPROM : NVMTypes.NONE;
        }

        public bool ClearEEPROM(byte[] data)
        {
            return WriteEEPROM(data);
        }

        public bool ReadEEPROM()
        {
            GrowEeprom((int)eepromSize);
            byte[] data = new byte[eepromSize];
            Array.Copy(Chip.Eeprom, data, data.Length);
            Buffer = new byte[data.Length];
            SimulatedDevice.Transfer(data, Buffer, 0, ProgressStatuses.Read, ProgressChanged);
            return true;
        }

        public bool WriteEEPROM(byte[] data)
        {
            GrowEeprom(data.Length);
            SimulatedDevice.Transfer(data, Chip.Eeprom, 0, ProgressStatuses.Write, ProgressChanged);
            Chip.Save();
            return true;
        }

        public byte[] ReadHomeId()
        {
            byte[] homeId = new byte[4];
            Array.Copy(Chip.Eeprom, SimulatedChip.HomeIdOffset, homeId, 0, 4);
            return homeId;
        }

        public bool WriteHomeId(byte[] homeId)
        {
            Array.Copy(homeId, 0, Chip.Eeprom, SimulatedChip.HomeIdOffset, 4);
            Chip.Save();
            return true;
        }

        public byte[] ReadNvr(int offset)
        {
            byte[] data = new byte[Chip.Nvr.Length - offset];
            Array.Copy(Chip.Nvr, offset, data, 0, data.Length);
            return data;
        }

        public bool WriteNvrByte(byte address, byte value)
        {
            Chip.Nvr[address] = value;
            Chip.Save();
            return true;
        }

        public bool ReadSRAM()
        {
            Buffer = new byte[Chip.Sram.Length];
            SimulatedDevice.Transfer(Chip.Sram, Buffer, 0, ProgressStatuses.Read, ProgressChanged);
            return true;
        }

        public byte[] ReadSRAMPage(int page)
        {
            byte[] data = new byte[SramPageSize];
            Array.Copy(Chip.Sram, page * SramPageSize, data, 0, SramPageSize);
            return data;
        }

        public bool WriteSRAM(byte[] data, bool verify)
        {
            SimulatedDevice.Transfer(data, Chip.Sram, 0, ProgressStatuses.Write, ProgressChanged);
            Chip.Save();
            return true;
        }

        public WriteRfOptionsStatuses WriteSRAMRfOptions(IFlashSettings settings)
        {
            return SimulatedFlash.StoreRfOptions(device, settings, FlashSettings.AreaAddress(Chip.Family) - SramRfOptionsAddress, Chip.Sram);
        }

        public bool SwitchMTP(bool on)
        {
            return Chip != null;
        }

        public bool FillMTP(byte value)
        {
            SimulatedDevice.Transfer(SimulatedChip.Filled(Chip.Mtp.Length, value), Chip.Mtp, 0, ProgressStatuses.Erase, ProgressChanged);
            Chip.Save();
            return true;
        }

        public bool ReadMTP()
        {
            Buffer = new byte[Chip.Mtp.Length];
            SimulatedDevice.Transfer(Chip.Mtp, Buffer, 0, ProgressStatuses.Read, ProgressChanged);
            return true;
        }

        public bool WriteMTP(byte[] data, bool verify)
        {
            SimulatedDevice.Transfer(data, Chip.Mtp, 0, ProgressStatuses.Write, ProgressChanged);
            Chip.Save();
            return true;
        }

        /// <summary>Compares the Buffer of the last read with reference.</summary>
        public bool Compare(byte[] reference)
        {
            return ((IStructuralEquatable)Buffer).Equals(reference, EqualityComparer<byte>.Default);
        }

        private void GrowEeprom(int size)
        {
            if (Chip.Eeprom.Length < size)
            {
                byte[] eeprom = SimulatedChip.Filled(size, 0xFF);
                Array.Copy(Chip.Eeprom, eeprom, Chip.Eeprom.Length);
                Chip.Eeprom = eeprom;
            }
        }
    }

    internal class SimulatedLeds : IDeviceLeds
    {
        /// <summary>The board has every LED type.</summary>
        public IDeviceLed GetByType(LedTypes type)
        {
            return new SimulatedLed();
        }
    }

    internal class SimulatedLed : IDeviceLed
    {
        /// <summary>The simulated board's LEDs show nothing.</summary>
        public void SetState(bool on)
        {
        }
    }
}
