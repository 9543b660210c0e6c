// Stand-in for the maker's device library (device interfaces), part of a simulation of the programmer board.
namespace Pridevex.ZWave.Devices
{
    using System.Collections.Generic;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Events;

    public interface IDevice
    {
        /// <summary>Chip family as a ChipTypes value (0 until ReadSignatureBits found a chip).</summary>
        byte ChipType { get; set; }
        IDeviceFlash Flash { get; }
        IDeviceMemory Memory { get; }
        IDeviceLeds Leds { get; }

        /// <summary>True when portName is the simulated board's port.</summary>
        bool Open(string portName);
        void Close();
        bool SetProgrammingMode(bool on);
        bool ReadSignatureBits();
        byte ReadLockBit(int index);
        bool WriteLockBit(int index, byte value);
        byte ReadLockBits();
        bool WriteLockBits(byte value);
        bool SetWriteCycleTime();
        byte ReadState();
        short ReadWriteOtpStats();
        void Reset();
        bool SetBootLoaderMode(bool on);
        bool GetCurrentFirmwareVersion(ref int version, ref int revision);
        bool Calibration(bool on);
        bool SetMode(WorkingModes mode);
    }

    public interface IDeviceFlash
    {
        IDevice Device { get; }
        int FlashSize { get; }
        event ProgressChangedEventHandler ProgressChanged;
        bool Erase(bool isAsic);
        bool Read(bool isAsic);
        byte[] GetBytes();
        IFlashPage ReadPage(bool isAsic, int pageIndex);
        bool WritePage(IFlashPage page, bool isAsic, bool verify);
        bool Write(bool isAsic, byte[] data, IFlashSettings settings, bool verify);
        /// <summary>Compares reference's read data with fileData (settings overlaid); diffs keyed by page (FlashSize / 64 bytes).</summary>
        bool Compare(bool isAsic, IDeviceFlash reference, IFlashSettings settings, byte[] fileData, ref SortedList<int, List<byte[]>> diffs);
        IFlashSettings ReadRfOptions();
        WriteRfOptionsStatuses WriteRfOptions(IFlashSettings settings);
        byte CheckState();
        bool RunCRCCheck();
        bool IsInAutoProgMode();
    }

    public interface IDeviceMemory
    {
        byte[] Buffer { get; }
        uint EepromSize { set; }
        int SramSize { get; }
        int MtpSize { get; }
        event ProgressChangedEventHandler ProgressChanged;
        NVMTypes SwitchEEPROM(bool on);
        bool ClearEEPROM(byte[] data);
        bool ReadEEPROM();
        bool WriteEEPROM(byte[] data);
        byte[] ReadHomeId();
        bool WriteHomeId(byte[] homeId);
        byte[] ReadNvr(int offset);
        bool WriteNvrByte(byte address, byte value);
        bool ReadSRAM();
        byte[] ReadSRAMPage(int page);
        bool WriteSRAM(byte[] data, bool verify);
        WriteRfOptionsStatuses WriteSRAMRfOptions(IFlashSettings settings);
        bool SwitchMTP(bool on);
        bool FillMTP(byte value);
        bool ReadMTP();
        bool WriteMTP(byte[] data, bool verify);
        bool Compare(byte[] reference);
    }

    public interface IDeviceLeds
    {
        IDeviceLed GetByType(LedTypes type);
    }

    public interface IDeviceLed
    {
        void SetState(bool on);
    }

    public interface IFlashPage
    {
        byte[] Buffer { get; set; }
    }

    public interface IFlashSettings
    {
        byte Frequency { get; set; }
        byte NormalPower { get; set; }
        byte LowPower { get; set; }
        byte RxMatch { get; set; }
        byte TxMatch { get; set; }
        byte NormalPowerCh0 { get; set; }
        byte NormalPowerCh1 { get; set; }
        byte NormalPowerCh2 { get; set; }
        byte LowPowerCh0 { get; set; }
        byte LowPowerCh1 { get; set; }
        byte LowPowerCh2 { get; set; }
        byte CalibrationValue { get; }
        /// <summary>Reads the RF options from buffer, whose first byte is at flash address 'address'.</summary>
        void ParseBuffer(byte chipType, uint address, byte[] buffer);
        /// <summary>Writes the options that were set into buffer, whose first byte is at flash address 'offset'.</summary>
        void StoreToBuffer(byte chipType, uint offset, byte[] buffer);
    }
}
