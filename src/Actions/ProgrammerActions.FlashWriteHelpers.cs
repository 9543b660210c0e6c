/*
 * Programs a chip's flash while keeping its NVR page and lock bytes, running a calibration pass
 * first when the NVR looks uncalibrated. WriteFlash500 drives the sequence. It reads the NVR and
 * lock bytes, optionally merges user radio settings from the active form, checks or fills the
 * trailing CRC-32 through CalculateCrc, and may flash and run a calibration image whose results
 * are patched into the NVR. It then erases, rewrites the NVR, restores the lock bytes, writes the
 * image and checks the chip's CRC state. Smaller helpers load resource hex images onto
 * auto-programming devices, clear lock-byte bits, calibrate from OTP or SRAM, and describe
 * external NVM types.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Pridevex.ZWave.Devices;
using Pridevex.ZWave.Enums;
using Pridevex.ZWave.Events;
using Pridevex.ZWave.Programmer.Classes;
using Pridevex.ZWave.Programmer.Controllers;
using Pridevex.ZWave.Programmer.Properties;
using Pridevex.ZWave.Programmer.UI;

namespace Pridevex.ZWave.Programmer.Actions
{
    
	public partial class ProgrammerActions : BaseAction
    {

        /// <summary>
        /// Treats the eight bytes from 0x500 through 0x507 as the probe window and reports blank
        /// only when every one equals Constants.BLANK_VALUE.
        /// </summary>
        private bool IsUSBLoaderAreaEmpty(byte[] dataRaw)
        {
            bool isBlank = true;
            // Arrays of 0x508 bytes or fewer skip the scan and count as blank, so a short or empty
            // image reads as empty rather than raising an index error.
            if (dataRaw.Length > 0x500 + 8)
            {
                // Stops at the first non-blank byte, because one written byte is enough to call
                // the area used.
                for (int i = 0x500; i < 0x500 + 8; i++)
                {
                    if (dataRaw[i] != Constants.BLANK_VALUE)
                    {
                        isBlank = false;
                        break;
                    }
                }
            }


            return isBlank;
        }
        
        /// <summary>
        /// Returns true only when the device accepts the sector write. It returns false when
        /// usb_loader_part1 is empty or when the parsed hex does not form exactly one segment.
        /// </summary>
        private bool WriteUSBLoaderProgram(AutoProgDevice device)
        {
            bool ret = false;
            if (!String.IsNullOrEmpty(Resources.usb_loader_part1))
            {
                // The check above tests usb_loader_part1, but the image parsed and written here
                // comes from usb_loader_part2.
                SortedList<Int16, List<Byte>> data = HexFileHelper.ReadIntelHexData(Resources.usb_loader_part2, Constants.BLANK_VALUE);
                // Exactly one segment is required, because the write below sends segment key 0 as
                // one contiguous block starting at sector 0.
                if(data.Count == 1)
                {
                    // data[0] is the list stored under key 0 of the SortedList. A single segment
                    // keyed anything other than 0 would throw KeyNotFoundException here.
                    ret = device.FlashWriteSectorData(data[0].ToArray(), 0);
                }
            }
            return ret;
        }
        /// <summary>
        /// Writes the usb_loader_part1 image to sector 0, then reads page 0 back and compares it
        /// byte by byte. The result is true only when the write succeeds, the read returns data and
        /// every written byte matches.
        /// </summary>
        private bool WriteAndVerifyApmTimeoutProgram(AutoProgDevice device)
        {
            bool ret = false;
            if (!String.IsNullOrEmpty(Resources.usb_loader_part1))
            {
                SortedList<Int16, List<Byte>> data = HexFileHelper.ReadIntelHexData(Resources.usb_loader_part1, Constants.BLANK_VALUE);
                if(data.Count == 1)
                {
                    if (device.FlashWriteSectorData(data[0].ToArray(), 0))
                    {
                        byte[] readBack;
                        // A null read-back leaves ret false, so a failed read counts the same as a
                        // mismatch.
                        readBack = device.ReadPage(0);
                        if (readBack != null)
                        {
                            ret = true;
                            // Only the first data[0].Count bytes are compared, so any extra bytes
                            // in the read-back page are ignored.
                            for(int i = 0;  i < data[0].Count; i++)
                            {
                                if(data[0][i] != readBack[i])
                                {
                                    ret = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }
		/// <summary>
		/// Runs synchronously and reports through ControllerManager messages instead of a return
		/// value. It returns early on a CRC mismatch in the hex data, a missing calibration file,
		/// or an SRAM read failure after calibration. flashDataRaw is modified in place by the
		/// flash-settings merge and, when verify is set, by CalculateCrc.
		/// </summary>
		private void WriteFlash500(IDevice device, bool verify, bool isCommandPrompt, byte[] flashDataRaw, int flashDataCount)
        {

            // Stored on the instance so that handlers such as OnDeviceMemoryProgressChanged,
            // attached later, can tell command-line runs from GUI runs.
            _isCommandPrompt = isCommandPrompt;

            ControllerManager.SetProgressInfo("Reading NVR", isCommandPrompt);
            // The raw NVR bytes read here are what NvrWrite writes back after the erase. Any
            // calibration results are patched into this same array first.
            byte[] nvrDataRaw = device.Memory.ReadNvr(0);
            // keep the security option
            List<byte> savedLockBits = new List<byte>();
            // Lock bytes 0 to 8 are saved before any erase so they can be written back once the
            // NVR has been rewritten.
            for (int i = 0; i < 9; i++) savedLockBits.Add(device.ReadLockBit(i));

            bool calibrationRequired = false;
            sbyte customCalibrationValue = -128;
            // The CRC16 is recomputed from the raw bytes so IsNvrCrc16Valid can compare it with
            // the stored value.
            NVRData nvrData = (NVRData)nvrDataRaw;
            nvrData.CalculateCrc16();

            // The form is refreshed only in GUI mode and only while the ZW050x form exists and has
            // not been disposed.
            if (!isCommandPrompt && ControllerManager.ZW050xForm != null && !ControllerManager.ZW050xForm.IsDisposed)
            {
                ControllerManager.Actions.ZW050xFormActions.MapNVRData2Form(ControllerManager.ZW050xForm, nvrData);
            }

            // Calibration is needed when any stored calibration byte still holds its uncalibrated
            // marker (CCAL 128, TXCAL1 or TXCAL2 255) or when the NVR CRC does not check out.
            if (nvrData.CCAL == 128 || nvrData.TXCAL1 == 255 || nvrData.TXCAL2 == 255 || !IsNvrCrc16Valid(nvrDataRaw, nvrData))
            {
                calibrationRequired = true;
            }

            IFlashSettings flashSettings = null;
            if (isCommandPrompt)
            {
                // Command-line runs take every byte from the hex image. No form values are merged
                // in.
                flashSettings = null;  // flash from HEX only
            }
            else
            {
                // May still return null when the active form does not match the chip type. The
                // merge below is then skipped.
                flashSettings = GetUserFlashSettings((ChipTypes)device.ChipType);
            }
            if (flashSettings != null)
            {
                // Writes the user radio settings into the image at offset 0, so they become part
                // of the image and of the CRC computed next.
                flashSettings.StoreToBuffer(device.ChipType, 0x00, flashDataRaw);
            }
            bool isCrcOk;
            if (verify)
            {
                isCrcOk = false;
                // The returned array is the same flashDataRaw, now holding the computed CRC in its
                // last four bytes. isCrcOk is false only when the hex carried a non-blank CRC that
                // differs from the computed one.
                flashDataRaw = CalculateCrc(flashDataRaw, out isCrcOk);
                if (!isCrcOk)
                {
                    ControllerManager.ShowMessage("CRC value in hex file is not valid.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Calibration is skipped for chips already in auto-programming mode, even when the NVR
            // suggests it is needed.
            if (calibrationRequired && device.Flash.IsInAutoProgMode() == false)
            {
                // The settings path wins when it is set. Otherwise a hex file in the application's
                // startup folder is used.
                string hexPath = string.IsNullOrEmpty(ControllerManager.DocumentModel.Settings.CalibrationHexPath) ? Application.StartupPath + "\\ZW050x_calibration_en_JTCK_ref_auto.hex" : ControllerManager.DocumentModel.Settings.CalibrationHexPath;
                if (!string.IsNullOrEmpty(hexPath) && System.IO.File.Exists(hexPath))
                {
                    // The erase clears any existing application so the calibration image can run
                    // on its own. Flash is erased again before the final write.
                    device.Flash.Erase(true);
                    // The hex file is expanded to a full flash-size image padded with BLANK_VALUE.
                    // A null result skips calibration silently, and the NVR is kept as read.
                    byte[] calibrationData = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(hexPath, Constants.BLANK_VALUE), device.Flash.FlashSize, Constants.BLANK_VALUE);
                    if (calibrationData != null)
                    {
                        ControllerManager.SetProgressInfo("Writting Calibration HEX file", isCommandPrompt);
                        // The ZW050x path passes no flash settings when writing the calibration
                        // image. If this write fails, calibration is skipped with no message and
                        // programming continues.
                        if (device.Flash.Write(ControllerManager.DocumentModel.IsAsic, calibrationData, null, false))
                        {
                            // Calibration mode is switched on, programming mode is left for three
                            // seconds so the image can run and measure, then both are reversed.
                            // The 300 ms pause lets the chip settle before programming mode is
                            // re-entered.
                            device.Calibration(true);
                            device.SetProgrammingMode(false);
                            ControllerManager.SetProgressInfo("Calibrating....", isCommandPrompt);
                            Thread.Sleep(3000);
                            device.Calibration(false);
                            Thread.Sleep(300);
                            device.SetProgrammingMode(true);
                            // The calibration image leaves its results at the top of SRAM. Crystal
                            // is at 0x0FFF, TX1 at 0x0FFD and TX2 at 0x0FFE, which is why the
                            // buffer must be longer than 0x0FFF.
                            if (device.Memory.ReadSRAM())
                            {
                                if (device.Memory.Buffer != null && device.Memory.Buffer.Length > 0x0FFF)
                                {
                                    customCalibrationValue = (sbyte)device.Memory.Buffer[0x0FFF];
                                    bool isXtalCalibrationFailed = false;
                                    bool isTX1CalibrationFailed = false;
                                    bool isTX2CalibrationFailed = false;
                                    // A measured crystal value of 128 or a TX value of 255 is the
                                    // same marker used at the NVR check, and means that
                                    // measurement did not produce a result.
                                    if (device.Memory.Buffer[0x0FFF] == 128)
                                    {
                                        isXtalCalibrationFailed = true;
                                    }
                                    if (device.Memory.Buffer[0x0FFD] == 255)
                                    {
                                        isTX1CalibrationFailed = true;
                                    }
                                    if (device.Memory.Buffer[0x0FFE] == 255)
                                    {
                                        isTX2CalibrationFailed = true;
                                    }

                                    // Failures are reported but do not stop programming. Each
                                    // value that did succeed is still stored below.
                                    if (isXtalCalibrationFailed || isTX1CalibrationFailed || isTX2CalibrationFailed)
                                    {
                                        if (isCommandPrompt)
                                            ControllerManager.ShowMessage(String.Format("Calibration fail. \nCrystal Calibration Value: 0x{0}." + (isXtalCalibrationFailed ? " Not calibrated. Please check Calibration box connection." : "") + "\nTX1 Calibration Value: 0x{1}." + (isTX1CalibrationFailed ? " Not calibrated." : "") + "\nTX2 Calibration Value: 0x{2}." + (isTX2CalibrationFailed ? " Not calibrated." : ""), device.Memory.Buffer[0x0FFF].ToString("X2"), device.Memory.Buffer[0x0FFD].ToString("X2"), device.Memory.Buffer[0x0FFE].ToString("X2")), false, true);
                                        else
                                            ControllerManager.ShowMessage(String.Format("Calibration fail. \nCrystal Calibration Value: 0x{0}." + (isXtalCalibrationFailed ? " Not calibrated. Please check Calibration box connection." : "") + "\nTX1 Calibration Value: 0x{1}." + (isTX1CalibrationFailed ? " Not calibrated." : "") + "\nTX2 Calibration Value: 0x{2}." + (isTX2CalibrationFailed ? " Not calibrated." : ""), device.Memory.Buffer[0x0FFF].ToString("X2"), device.Memory.Buffer[0x0FFD].ToString("X2"), device.Memory.Buffer[0x0FFE].ToString("X2")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    // A crystal value already in the NVR is kept unless it is 128
                                    // or 255. The new measurement only fills an uncalibrated slot.
                                    if (!isXtalCalibrationFailed)
                                    {
                                        // Example: if NVR byte 17 is 0xFF and SRAM 0x0FFF holds
                                        // 0x12, byte 17 becomes 0x12 and byte 16 becomes 1.
                                        if (nvrDataRaw[17] == 128 || nvrDataRaw[17] == 255)
                                        {
                                            nvrDataRaw[17] = device.Memory.Buffer[0x0FFF];
                                            nvrDataRaw[16] = 1;
                                        }
                                    }
                                    // Save TX callibration vlaues
                                    if (!isTX1CalibrationFailed)
                                    {
                                        // TX values overwrite bytes 49 and 50 unconditionally.
                                        // Byte 16 is set to 1 whenever any value is stored.
                                        nvrDataRaw[49] = device.Memory.Buffer[0x0FFD];
                                        nvrDataRaw[16] = 1;
                                    }
                                    if (!isTX2CalibrationFailed)
                                    {
                                        nvrDataRaw[50] = device.Memory.Buffer[0x0FFE];
                                        nvrDataRaw[16] = 1;
                                    }
                                    // The CRC16 must be recomputed after patching, otherwise the
                                    // NVR written below would fail the CRC check on the next run.
                                    // Bytes 126 and 127 hold it.
                                    NVRData nvrTempData = (NVRData)nvrDataRaw;
                                    nvrTempData.CalculateCrc16();
                                    nvrDataRaw[126] = nvrTempData.CRC16[0];
                                    nvrDataRaw[127] = nvrTempData.CRC16[1];
                                }
								else
								{
                                    // Returns before any further erase, so the flash still holds
                                    // the calibration image and the NVR has not been rewritten.
                                    ControllerManager.ShowMessage("Invalid SRAM data.", true, isCommandPrompt, !isCommandPrompt);
                                    return;
								}
                            }
							else
							{
                                ControllerManager.ShowMessage("Can't read SRAM.", true, isCommandPrompt, !isCommandPrompt);
                                return;
							}
                        }
                    }
                }
                else
                {
                    // Returns without erasing. The calibration image is never written, and the
                    // chip is left as it was.
                    ControllerManager.ShowMessage(String.Format("Could not find calibration HEX file '{0}'.", hexPath), true, isCommandPrompt, !isCommandPrompt);
                    return;
                }
            }

            ControllerManager.SetProgressInfo(Resources.MsgWriteFlashProgress, isCommandPrompt);
            // This second erase removes the calibration image, or the previous application, before
            // the real image is written.
            device.Flash.Erase(true);
            // The progress handler is attached only for the main write and detached right after
            // it, so calibration writes report no progress.
            device.Flash.ProgressChanged += OnDeviceMemoryProgressChanged;

            // The NVR must be rewritten after the erase, because the erase can clear it. The array
            // holds either the original bytes or the calibration-patched ones.
            ControllerManager.Actions.ZW050xFormActions.NvrWrite(isCommandPrompt, nvrDataRaw, device);

            // restore the lockbits
            for (int i = 0; i < 9; i++) device.WriteLockBit(i, savedLockBits[i]);

            // Lock bytes are restored before this write, and the write receives the same flash
            // settings that were merged into the buffer.
            bool isWriteSuccessful = device.Flash.Write(ControllerManager.DocumentModel.IsAsic, flashDataRaw, flashSettings, false);

            device.Flash.ProgressChanged -= OnDeviceMemoryProgressChanged;
            // The state is read whether or not the write succeeded, so the failure message below
            // can include it in hex.
            byte crcCheckStatus = device.Flash.CheckState();
            string message = String.Format(" State: {0:X2}", crcCheckStatus);
            if (isWriteSuccessful && verify)
            {
                // A verify run asks the chip to compute its own CRC, waits 500 ms, and reads the
                // state again. The message then shows the state name as well as its hex value.
                device.Flash.RunCRCCheck();
                Thread.Sleep(500);
                crcCheckStatus = device.Flash.CheckState();
                message = String.Format(" State: {0} {1:X2}", (Constants.StateBits)crcCheckStatus, crcCheckStatus);
                // Success is decided by the chip's CRC-done state, not just by the write call. A
                // successful write with any other state becomes a failure.
                if (crcCheckStatus == (byte)Constants.StateBits.CrcDone)
                {
                    // write successful
                    ClearAutoProg1(device);
                    if (ControllerManager.DocumentModel.Settings.ResetChipAfterProgramming)
                    {
                        device.Reset();
                    }
                    if (!isCommandPrompt)
                        ControllerManager.ShowProgrammerStatus(Resources.MsgProgramROMDone);
                    ControllerManager.ShowMessage(Resources.MsgProgramROMDone, false, isCommandPrompt);
                }
                else
                {
                    // CRC check failed
                    isWriteSuccessful = false;
                }
            }
            else if (isWriteSuccessful && !verify)
            {
                // Without verify, no CRC check is started. This relies on the state read right
                // after the write already showing CrcDone.
                if (crcCheckStatus == (byte)Constants.StateBits.CrcDone)
                {
                    ClearAutoProg1(device);
                    if (ControllerManager.DocumentModel.Settings.ResetChipAfterProgramming)
                    {
                        device.Reset();
                    }
                    // write successful
                    if (!isCommandPrompt)
                        ControllerManager.ShowProgrammerStatus(Resources.MsgProgramROMDone);
                    ControllerManager.ShowMessage(Resources.MsgWriteROMDone + message, false, isCommandPrompt);
                }
                else
                {
                    // write failed
                    isWriteSuccessful = false;
                }
            }

            // One error message covers a failed write, a failed CRC state, or both, with the state
            // text appended.
            if (!isWriteSuccessful)
            {
                ControllerManager.ShowMessage(Resources.ErrorProgramROMFailed + message, true, isCommandPrompt);
            }
        }

        /// <summary>
        /// Read-modify-write of lock byte 8 that clears only bit 1 and leaves the other bits as
        /// read. Example: 0xFF becomes 0xFD.
        /// </summary>
        private void ClearAutoProg0(IDevice device)
        {
            byte lockByte = device.ReadLockBit(8);
            lockByte &= 0xFD;            // 1111 1101
            device.WriteLockBit(8, lockByte);
        }

        /// <summary>
        /// Same pattern as ClearAutoProg0, but clears bit 2. Example: 0xFF &amp; 0xFB gives 0xFB.
        /// WriteFlash500 calls it once the chip reports CrcDone.
        /// </summary>
        private void ClearAutoProg1(IDevice device)
        {
            byte lockByte = device.ReadLockBit(8);
            lockByte &= 0xFB;            // 1111 1011
            device.WriteLockBit(8, lockByte);
        }

        /// <summary>
        /// Overload for AutoProgDevice. Its ReadLockBit takes an extra argument of 1000, and
        /// otherwise it clears bit 1 exactly as the IDevice version does.
        /// </summary>
        private void ClearAutoProg0(AutoProgDevice device)
        {
            byte lockByte = device.ReadLockBit(8, 1000);
            lockByte &= 0xFD;            // 1111 1101
            device.WriteLockBit(8, lockByte);
        }

        /// <summary>
        /// AutoProgDevice counterpart of ClearAutoProg1, using the same extra ReadLockBit argument
        /// of 1000.
        /// </summary>
        private void ClearAutoProg1(AutoProgDevice device)
        {
            byte lockByte = device.ReadLockBit(8, 1000);
            lockByte &= 0xFB;            // 1111 1011
            device.WriteLockBit(8, lockByte);
        }

        /// <summary>
        /// Returns the OTP calibration byte at page offset 6 when it is non-zero. Otherwise it runs
        /// calibration from a HEX file loaded into SRAM and reads the result at 0x0FFF. 128 maps to
        /// -128. isFailed is set only when calibration failed.
        /// </summary>
        private sbyte PerformCalibration(bool isCommandPrompt, sbyte calibrationValue, IDevice device, out bool isFailed)
        {
            // isFailed is set only when the SRAM result is 128. Every other way out, including a
            // failed SRAM load or a null page, returns with it false.
            isFailed = false;
            ControllerManager.SetProgressInfo("Reading calibration value from OTP....", isCommandPrompt);
            device.SetProgrammingMode(false);
            // The caller's calibrationValue is kept only when page 0 has six bytes or fewer.
            // Otherwise OTP byte 6 replaces it.
            IFlashPage page = device.Flash.ReadPage(ControllerManager.DocumentModel.IsAsic, 0);
            if (page.Buffer.Length > 6)
            {
                calibrationValue = (sbyte)page.Buffer[6];
            }

            // Any non-zero OTP byte is returned as is and programming mode stays off. Only 0
            // triggers a calibration run.
            if (calibrationValue == 0)
            {
                ControllerManager.SetProgressInfo(Resources.MsgCalibrationProgress, isCommandPrompt);
                // If loading the hex into SRAM fails, the method returns 0 with isFailed false.
                // The caller cannot tell that from an OTP value of 0.
                if (ControllerManager.Actions.ZW040xFormActions.WriteHEXToSRAM(isCommandPrompt, device, string.IsNullOrEmpty(ControllerManager.DocumentModel.Settings.CalibrationHexPath) ? Application.StartupPath + "\\calibration.hex" : ControllerManager.DocumentModel.Settings.CalibrationHexPath, null))
                {
                    // The order matters: calibration is enabled in calibration mode, held for
                    // three seconds, then disabled. The device is back in programming and normal
                    // mode before SRAM is read.
                    device.SetProgrammingMode(true);
                    device.SetMode(WorkingModes.Calibration);
                    device.Calibration(true);
                    Thread.Sleep(3000);
                    device.Calibration(false);
                    device.SetProgrammingMode(false);
                    ControllerManager.ShowMessage("Calibration performed", false, isCommandPrompt, !isCommandPrompt);
                    device.SetProgrammingMode(true);
                    device.SetMode(WorkingModes.Normal);
                    // Finds which SRAM page holds address 0x0FFF and where the byte sits in it.
                    // Example: with a page size of 256 this gives page 15 and offset 255.
                    int page_num = (int)(0x0FFFu / Constants.SRAM_PAGE_SIZE);
                    byte[] sramPage = device.Memory.ReadSRAMPage(page_num);
                    // The multiplication is done in long, so the offset is 0x0FFF minus the page
                    // start and is always below the page size.
                    int page_offset = (int)(0x0FFF - (page_num * (long)Constants.SRAM_PAGE_SIZE));
                    if (sramPage != null && sramPage.Length > page_offset)
                    {
                        byte calibrationByte = sramPage[page_offset];
                        // 128 is the uncalibrated marker. Cast to sbyte it is also -128, so the
                        // value returned is the same either way, and only isFailed and the message
                        // tell the cases apart.
                        if (calibrationByte == 128)
                        {
                            calibrationValue = -128;
                            isFailed = true;
                            ControllerManager.ShowMessage("Calibration fail. Calibration Value: 0x80", false, isCommandPrompt, !isCommandPrompt);
                        }
                        else
                        {
                            calibrationValue = (sbyte)calibrationByte;
                        }
                    }
                }
            }
            // After a calibration run the device is left in programming mode. On the OTP path it
            // is left out of programming mode.
            return calibrationValue;
        }

        /// <summary>
        /// Works out a CRC-32 over all but the last four bytes and always writes it into those four
        /// bytes of flashDataRaw, which is changed and returned. isCrcOk stays true when the last
        /// four bytes were all blank. Otherwise it is true only if they equal the computed value.
        /// The array needs at least four bytes.
        /// </summary>
        private byte[] CalculateCrc(byte[] flashDataRaw, out bool isCrcOk)
        {
            // CRC32 calculation
            isCrcOk = true;
            // Working copy, so the bit reversal below does not disturb the image that is returned.
            byte[] flashCrc = new byte[flashDataRaw.Length];
            for (int i = 0; i < flashCrc.Length; i++) flashCrc[i] = flashDataRaw[i];
            byte[] flashOriginalCrc = new byte[4] { 0xFF, 0xFF, 0xFF, 0xFF };
            // A CRC is taken as present when any of the last four bytes is non-blank. Those bytes
            // are saved for the later comparison and blanked in the copy.
            if (flashDataRaw[flashDataRaw.Length - 4] != Constants.BLANK_VALUE || flashDataRaw[flashDataRaw.Length - 3] != Constants.BLANK_VALUE ||
                flashDataRaw[flashDataRaw.Length - 2] != Constants.BLANK_VALUE || flashDataRaw[flashDataRaw.Length - 1] != Constants.BLANK_VALUE)
            {
                flashOriginalCrc[0] = flashDataRaw[flashDataRaw.Length - 4];
                flashOriginalCrc[1] = flashDataRaw[flashDataRaw.Length - 3];
                flashOriginalCrc[2] = flashDataRaw[flashDataRaw.Length - 2];
                flashOriginalCrc[3] = flashDataRaw[flashDataRaw.Length - 1];
                flashCrc[flashCrc.Length - 4] = Constants.BLANK_VALUE;
                flashCrc[flashCrc.Length - 3] = Constants.BLANK_VALUE;
                flashCrc[flashCrc.Length - 2] = Constants.BLANK_VALUE;
                flashCrc[flashCrc.Length - 1] = Constants.BLANK_VALUE;
                isCrcOk = false;
            }
            // Every byte is bit-reversed before it goes through the table-driven loop. Together
            // with the reversal of the result below, this sets how the stored CRC is ordered.
            reverseBitsInBuf(flashCrc, 0, flashCrc.Length);
            UInt32[] crcTable = BuildCrc32Table();
            // The register starts at all ones, and no final XOR is applied after the loop. The
            // stored bytes come straight from the register.
            UInt32 crcReg = 0xFFFFFFFF;
            // The loop stops four bytes short of the end, so the CRC field never feeds into its
            // own value.
            for (int index = 0; index < flashCrc.Length - 4; index++)
            {
                // One table step per byte: the low byte of register XOR data picks a table entry,
                // and the register shifted right eight bits is XORed with it.
                crcReg = ((crcReg >> 8) & 0xFFFFFF) ^ crcTable[(crcReg ^ flashCrc[index]) & 0xFF];
            }
            // The register is stored low byte first into the last four positions.
            flashDataRaw[flashDataRaw.Length - 4] = (byte)(0xFF & (crcReg));
            flashDataRaw[flashDataRaw.Length - 3] = (byte)(0xFF & (crcReg >> 8));
            flashDataRaw[flashDataRaw.Length - 2] = (byte)(0xFF & (crcReg >> 16));
            flashDataRaw[flashDataRaw.Length - 1] = (byte)(0xFF & (crcReg >> 24));
            // Only the four CRC bytes are bit-reversed here, so the stored order matches the
            // reversed input used in the computation.
            reverseBitsInBuf(flashDataRaw, flashDataRaw.Length - 4, 4);
            // The comparison runs only when the hex carried its own CRC. A blank trailer simply
            // takes the computed value.
            if (isCrcOk == false)
            {
                if (flashOriginalCrc[0] == flashDataRaw[flashDataRaw.Length - 4] &&
                    flashOriginalCrc[1] == flashDataRaw[flashDataRaw.Length - 3] &&
                    flashOriginalCrc[2] == flashDataRaw[flashDataRaw.Length - 2] &&
                    flashOriginalCrc[3] == flashDataRaw[flashDataRaw.Length - 1])
                {
                    isCrcOk = true;
                }
            }

            return flashDataRaw;
        }

        /// <summary>
        /// Reverses the bit order of each byte in buf[offset .. offset+len) in place. It swaps
        /// nibbles, then bit pairs, then single bits. Example: 0x12 becomes 0x21, then 0x84, then
        /// 0x48.
        /// </summary>
        private void reverseBitsInBuf(byte[] buf, int offset, int len)
        	{
                    int index;
                    for (index = offset; index < len + offset; index++)
                    {
                        buf[index] = (byte)(((buf[index] << 4) & 0xF0) | ((buf[index] >> 4) & 0x0F));
                        buf[index] = (byte)(((buf[index] << 2) & 0xCC) | ((buf[index] >> 2) & 0x33));
                        buf[index] = (byte)(((buf[index] << 1) & 0xAA) | ((buf[index] >> 1) & 0x55));	
                    }
            	}

        /// <summary>
        /// Builds the 256-entry lookup for the reflected CRC-32 polynomial 0xEDB88320. Each entry
        /// is its index shifted right eight times, with the polynomial XORed in whenever the bit
        /// shifted out is 1. Entry 0 stays 0.
        /// </summary>
        private UInt32[] BuildCrc32Table()
            	{
            	    UInt32[] crc_table = new UInt32[256];
            	    UInt32 crc;
            	    UInt32 poly = 0xEDB88320;
            	    for (int i = 0; i < 256; i++)
            	    {
            	        crc = (UInt32)i;
            	        for (int j = 8; j > 0; j--)
            	        {
            	            if ((crc & 1) != 0)
            	            {
            	                crc = (crc >> 1) ^ poly;
            	            }
                            else
            	            {
            	               crc >>= 1;
            	            }
            	        }
            	        crc_table[i] = crc;
            	    }
            	    return crc_table;
            	}

        /// <summary>
        /// Returns null unless an active view exists and its form type matches the chip type. Each
        /// matching branch creates fresh settings and copies the filled text boxes into them.
        /// </summary>
        internal IFlashSettings GetUserFlashSettings(ChipTypes chipType)
        {
            IFlashSettings flashSettings = null;

            if (ControllerManager.ActiveView != null)
            {
                // ZW0101 reads frequency from radio buttons, 1 for US and 0 for EU, and leaves the
                // default when neither is checked. It reads power and match values without Invoke.
                if (chipType == ChipTypes.ZW0101 && ControllerManager.ActiveView is ZW010xForm)
                {
                    flashSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                    ZW010xForm view = (ControllerManager.ActiveView as ZW010xForm);
                    if (view.UsRadioButton.Checked) flashSettings.Frequency = 0x01;
                    if (view.EuRadioButton.Checked) flashSettings.Frequency = 0x00;
                    // Text boxes are parsed as hex with Byte.Parse. Example: "1F" gives 31. Empty
                    // boxes keep the settings default, and text that is not hex, or is larger than
                    // FF, throws.
                    if (view.LowTxPowerTextBox.Text != "") flashSettings.LowPower = Byte.Parse(view.LowTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerTextBox.Text != "") flashSettings.NormalPower = Byte.Parse(view.NormalTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.RxMatchTextBox.Text != "") flashSettings.RxMatch = Byte.Parse(view.RxMatchTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.TxMatchTextBox.Text != "") flashSettings.TxMatch = Byte.Parse(view.TxMatchTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                }
                else if (chipType == ChipTypes.ZW0201 && ControllerManager.ActiveView is ZW020xForm)
                {
                    flashSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                    ZW020xForm view = (ControllerManager.ActiveView as ZW020xForm);
                    // The boxes are parsed inside Invoke on the form's thread, then parsed again
                    // directly. Both passes assign the same fields, so the second pass sets the
                    // final values.
                    view.Invoke(new EventHandler(delegate
                    {
                        if (view.LowTxPowerTextBox.Text != "") flashSettings.LowPower = Byte.Parse(view.LowTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.NormalTxPowerTextBox.Text != "") flashSettings.NormalPower = Byte.Parse(view.NormalTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    }));
                    if (view.LowTxPowerTextBox.Text != "") flashSettings.LowPower = Byte.Parse(view.LowTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerTextBox.Text != "") flashSettings.NormalPower = Byte.Parse(view.NormalTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);

                }
                else if (chipType == ChipTypes.ZW0301 && ControllerManager.ActiveView is ZW030xForm)
                {
                    flashSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                    ZW030xForm view = (ControllerManager.ActiveView as ZW030xForm);
                    view.Invoke(new EventHandler(delegate
                    {
                        if (view.LowTxPowerTextBox.Text != "") flashSettings.LowPower = Byte.Parse(view.LowTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.NormalTxPowerTextBox.Text != "") flashSettings.NormalPower = Byte.Parse(view.NormalTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    }));
                    if (view.LowTxPowerTextBox.Text != "") flashSettings.LowPower = Byte.Parse(view.LowTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerTextBox.Text != "") flashSettings.NormalPower = Byte.Parse(view.NormalTxPowerTextBox.Text, System.Globalization.NumberStyles.HexNumber);
                }
                else if (chipType == ChipTypes.ZW0401 && ControllerManager.ActiveView is ZW040xForm)
                {
                    // ZW0401 uses separate low and normal power values for channels 0 to 2 and
                    // reads them without Invoke.
                    flashSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                    ZW040xForm view = (ControllerManager.ActiveView as ZW040xForm);
                    

                    if (view.LowTxPowerCh0TextBox.Text != "") flashSettings.LowPowerCh0 = Byte.Parse(view.LowTxPowerCh0TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerCh0TextBox.Text != "") flashSettings.NormalPowerCh0 = Byte.Parse(view.NormalTxPowerCh0TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.LowTxPowerCh1TextBox.Text != "") flashSettings.LowPowerCh1 = Byte.Parse(view.LowTxPowerCh1TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerCh1TextBox.Text != "") flashSettings.NormalPowerCh1 = Byte.Parse(view.NormalTxPowerCh1TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.LowTxPowerCh2TextBox.Text != "") flashSettings.LowPowerCh2 = Byte.Parse(view.LowTxPowerCh2TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerCh2TextBox.Text != "") flashSettings.NormalPowerCh2 = Byte.Parse(view.NormalTxPowerCh2TextBox.Text, System.Globalization.NumberStyles.HexNumber);                    
                }
                else if (chipType == ChipTypes.ZW0500 && ControllerManager.ActiveView is ZW050xForm)
                {
                    // ZW0500 reads the same six per-channel values as ZW0401, first through Invoke
                    // and then again directly.
                    flashSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                    ZW050xForm view = (ControllerManager.ActiveView as ZW050xForm);
                    view.Invoke(new EventHandler(delegate
                    {
                        if (view.LowTxPowerCh0TextBox.Text != "") flashSettings.LowPowerCh0 = Byte.Parse(view.LowTxPowerCh0TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.NormalTxPowerCh0TextBox.Text != "") flashSettings.NormalPowerCh0 = Byte.Parse(view.NormalTxPowerCh0TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.LowTxPowerCh1TextBox.Text != "") flashSettings.LowPowerCh1 = Byte.Parse(view.LowTxPowerCh1TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.NormalTxPowerCh1TextBox.Text != "") flashSettings.NormalPowerCh1 = Byte.Parse(view.NormalTxPowerCh1TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.LowTxPowerCh2TextBox.Text != "") flashSettings.LowPowerCh2 = Byte.Parse(view.LowTxPowerCh2TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                        if (view.NormalTxPowerCh2TextBox.Text != "") flashSettings.NormalPowerCh2 = Byte.Parse(view.NormalTxPowerCh2TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    }));
                    if (view.LowTxPowerCh0TextBox.Text != "") flashSettings.LowPowerCh0 = Byte.Parse(view.LowTxPowerCh0TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerCh0TextBox.Text != "") flashSettings.NormalPowerCh0 = Byte.Parse(view.NormalTxPowerCh0TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.LowTxPowerCh1TextBox.Text != "") flashSettings.LowPowerCh1 = Byte.Parse(view.LowTxPowerCh1TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerCh1TextBox.Text != "") flashSettings.NormalPowerCh1 = Byte.Parse(view.NormalTxPowerCh1TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.LowTxPowerCh2TextBox.Text != "") flashSettings.LowPowerCh2 = Byte.Parse(view.LowTxPowerCh2TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                    if (view.NormalTxPowerCh2TextBox.Text != "") flashSettings.NormalPowerCh2 = Byte.Parse(view.NormalTxPowerCh2TextBox.Text, System.Globalization.NumberStyles.HexNumber);
                }
            }
            

            return flashSettings;
        }
        

        /// <summary>
        /// Builds a sentence fragment: the resource prefix, a family name taken from the masked
        /// type bits, an optional model suffix from the full value, and ". ". NONE returns an empty
        /// string.
        /// </summary>
        private string NVMChipTypeToString(NVMTypes NVMChipType)
        {
            string text = "";
            if (NVMChipType != NVMTypes.NONE)
            {
                text += Resources.MsgNVMChipType;
                // Only the type bits pick the family name. Values whose masked bits match no case
                // read as "Unknown".
                switch (NVMChipType & NVMTypes.MASK_TYPE)
                {
                    case NVMTypes.SPEEPROM:
                        text += "Serial EEPROM";
                        break;
                    case NVMTypes.SPFLASH:
                        text += "Serial Flash";
                        break;
                    case NVMTypes.INVALID:
                        text += "Invalid";
                        break;
                    default:
                        text += "Unknown";
                        break;
                }

                // Model suffixes are added only for the three SPFLASHM values. Any value not
                // listed adds nothing, since there is no default case.
                switch (NVMChipType)
                {
                    case NVMTypes.NONE:
                    case NVMTypes.NONDISCOVERABLE:
                    case NVMTypes.SPEEPROM:
                    case NVMTypes.SPFLASH:
                        break;
                    case NVMTypes.SPFLASHM10:
                        text += " Numonyx M25PE10";
                        break;
                    case NVMTypes.SPFLASHM20:
                        text += " Numonyx M25PE20";
                        break;

                    case NVMTypes.SPFLASHM40:
                        text += " Numonyx M25PE40";
                        break;

                }
                text += ". ";

            }

            return text;
        }

        /// <summary>
        /// Runs only when a port has been selected, and only for the
        /// SerialPortApplicationProgrammingInterface setting. Every other interface gets a
        /// not-implemented message.
        /// </summary>
        public void OnEEPROMEraseClick(object sender, EventArgs e)
        {        
            if (ControllerManager.DocumentModel.PortInfo != null)
            {                
                int progInterface = ControllerManager.GetProgrammingInterface();         

                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    // The erase runs through ControllerManager.DoAction with the erase progress
                    // text, and false is passed to EEPROMErase.
                    ControllerManager.DoAction((obj, eArgs) => EEPROMErase(false), Resources.MsgEraseEEPROMProgress, false, 0);
                }
                else
                {
                    ControllerManager.ShowMessage("External NVM Erase is not implemented for UART/USB programming interfaces", true);

                }

            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }
    }
}
