// The ZW050x UART auto-programming device: every member hands on to the device library's device
// opened on the interface's port, so the same chip answers as through the programmer board.
namespace Pridevex.ZWave.Programmer.Classes
{
    using System;
    using System.Collections.Generic;

    using Pridevex.Framework;
    using Pridevex.ZWave.Devices;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Events;
    using Pridevex.ZWave.Programmer.Controllers;

    /// <summary>
    /// Device reached through the serial API (UART) programming interface.
    /// </summary>
    public class AutoProgDevice : IDisposable
    {
        private readonly IDevice device;
        private readonly Win32PnPEntityClass portInfo;

        /// <summary>
        /// Creates the device and opens it on portInfo's port.
        /// </summary>
        /// <param name="progInterface">Programming interface number (see ProgInterface).</param>
        /// <param name="portInfo">The selected interface.</param>
        /// <param name="controller">ControllerManager instance.</param>
        public AutoProgDevice(int progInterface, Win32PnPEntityClass portInfo, ControllerManager controller)
        {
            this.portInfo = portInfo;
            device = controller.ZWaveManager.ApplicationLayer.CreateDevice();
            device.Open(portInfo.PortName);
        }

        public event ProgressChangedEventHandler FlashProgressChanged
        {
            add { device.Flash.ProgressChanged += value; }
            remove { device.Flash.ProgressChanged -= value; }
        }

        public byte ChipType
        {
            get { return device.ChipType; }
            set { device.ChipType = value; }
        }

        public string HardwareID
        {
            get { return portInfo.HardwareID; }
        }

        public int FlashSize
        {
            get { return device.Flash.FlashSize; }
        }

        public int SramSize
        {
            get { return device.Memory.SramSize; }
        }

        /// <summary>
        /// True while the chip is in auto-programming mode (AUTOPROG0 active).
        /// </summary>
        public bool isInAutoProg
        {
            get { return device.Flash.IsInAutoProgMode(); }
        }

        #region Session

        public bool SetProgrammingMode(bool on)
        {
            return device.SetProgrammingMode(on);
        }

        public bool ReadSignatureBits()
        {
            return device.ReadSignatureBits();
        }

        /// <summary>
        /// Enters the auto-programming mode: the chip is taken into programming mode.
        /// </summary>
        public bool ZWAutoProgrammingMode()
        {
            return device.SetProgrammingMode(true);
        }

        /// <summary>
        /// Synchronises with the chip by taking it into programming mode again.
        /// </summary>
        public bool SyncDevice(bool wait)
        {
            return device.SetProgrammingMode(true);
        }

        /// <summary>
        /// Answer timeout of the interface; the library device answers at once, so nothing is kept.
        /// </summary>
        public void setTimeout(int milliseconds)
        {
        }

        public void Reset()
        {
            device.Reset();
        }

        /// <summary>
        /// Resets the chip; the library's reset returns when the chip runs again.
        /// </summary>
        public void ResetAndWait()
        {
            device.Reset();
        }

        public bool SetMode(WorkingModes mode)
        {
            return device.SetMode(mode);
        }

        public void Close()
        {
            device.Close();
        }

        public void Dispose()
        {
            device.Close();
        }

        #endregion

        #region Lock bits and NVR

        public byte ReadLockBit(int index)
        {
            return device.ReadLockBit(index);
        }

        /// <summary>
        /// Reads a lock byte; the library device answers within any timeout.
        /// </summary>
        public byte ReadLockBit(int index, int timeoutMilliseconds)
        {
            return device.ReadLockBit(index);
        }

        public bool WriteLockBit(int index, byte value)
        {
            return device.WriteLockBit(index, value);
        }

        public byte[] ReadNvr(int offset)
        {
            return device.Memory.ReadNvr(offset);
        }

        public bool WriteNvrByte(byte address, byte value)
        {
            return device.Memory.WriteNvrByte(address, value);
        }

        #endregion

        #region Flash

        public bool FlashErase(bool isAsic)
        {
            return device.Flash.Erase(isAsic);
        }

        /// <summary>
        /// Reads the whole flash; null when the read fails.
        /// </summary>
        public byte[] FlashRead(bool isAsic)
        {
            return device.Flash.Read(isAsic) ? device.Flash.GetBytes() : null;
        }

        public bool FlashWrite(bool isAsic, byte[] data, IFlashSettings settings, bool verify)
        {
            return device.Flash.Write(isAsic, data, settings, verify);
        }

        /// <summary>
        /// Writes only the 2 KB sectors (flash pages) firstSector..lastSector of data, with the
        /// settings' RF options stored into the image first.
        /// </summary>
        public bool FlashWrite(bool isAsic, byte[] data, IFlashSettings settings, bool verify, int firstSector, int lastSector)
        {
            byte[] image = (byte[])data.Clone();
            if (settings != null)
                settings.StoreToBuffer(ChipType, 0, image);
            int sectorSize = FlashSize / Constants.PAGES_IN_FLASH;
            for (int sector = firstSector; sector <= lastSector; sector++)
            {
                byte[] sectorData = new byte[sectorSize];
                Array.Copy(image, sector * sectorSize, sectorData, 0, sectorSize);
                if (!FlashWriteSectorData(sectorData, sector))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes sector 0 of image (written last on the USB loader path).
        /// </summary>
        public bool FlashWriteSector0(byte[] image)
        {
            return FlashWrite(true, image, null, false, 0, 0);
        }

        /// <summary>
        /// Writes data at the start of the sector; the rest of the sector keeps its bytes.
        /// </summary>
        public bool FlashWriteSectorData(byte[] data, int sector)
        {
            IFlashPage page = device.Flash.ReadPage(true, sector);
            Array.Copy(data, page.Buffer, Math.Min(data.Length, page.Buffer.Length));
            return device.Flash.WritePage(page, true, false);
        }

        /// <summary>
        /// Erases one sector (all bytes blank).
        /// </summary>
        public bool ErasePage(int sector)
        {
            IFlashPage page = device.Flash.ReadPage(true, sector);
            page.Buffer = HexFileHelper.BlankArray(page.Buffer.Length, Constants.BLANK_VALUE);
            return device.Flash.WritePage(page, true, false);
        }

        /// <summary>
        /// Bytes of one sector; null when it cannot be read.
        /// </summary>
        public byte[] ReadPage(int sector)
        {
            IFlashPage page = device.Flash.ReadPage(true, sector);
            return page != null ? page.Buffer : null;
        }

        /// <summary>
        /// Compares the flash read by FlashRead (deviceData) with fileData, the settings' RF options
        /// stored into the file image; wrongBlocks holds the differing sectors (device bytes, file bytes).
        /// </summary>
        public bool Compare(byte[] deviceData, IFlashSettings settings, byte[] fileData, out SortedList<int, List<byte[]>> wrongBlocks)
        {
            wrongBlocks = null;
            return device.Flash.Compare(true, device.Flash, settings, fileData, ref wrongBlocks);
        }

        public IFlashSettings FlashReadRfOptions()
        {
            return device.Flash.ReadRfOptions();
        }

        public WriteRfOptionsStatuses FlashWriteRfOptions(IFlashSettings settings)
        {
            return device.Flash.WriteRfOptions(settings);
        }

        public byte FlashCheckState()
        {
            return device.Flash.CheckState();
        }

        public bool FlashRunCRCCheck()
        {
            return device.Flash.RunCRCCheck();
        }

        #endregion

        #region SRAM

        /// <summary>
        /// Reads the whole SRAM; null when the read fails.
        /// </summary>
        public byte[] ReadSRAM()
        {
            return device.Memory.ReadSRAM() ? device.Memory.Buffer : null;
        }

        public bool WriteSRAM(byte[] data, bool verify)
        {
            return device.Memory.WriteSRAM(data, verify);
        }

        #endregion
    }
}
