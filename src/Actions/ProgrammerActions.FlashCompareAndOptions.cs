/*
 * Compares a chip's flash with a source Intel HEX file and reads or writes the chip's RF options,
 * both from the GUI and from the command prompt. FlashCompare opens the device and puts it into
 * programming mode. It reads the flash and loads the HEX image, then has a fresh device object's
 * Flash.Compare collect the differing blocks. ShowCompareResults turns those blocks into a console
 * report that shows only the bytes that differ. The click handlers pick a FlashReadOptions or
 * FlashWriteOptions overload by the selected programming interface and run it through
 * ControllerManager.DoAction. UpdateUserFlashSettings pushes settings back into the chip-specific
 * form on its UI thread.
 */
namespace Pridevex.ZWave.Programmer.Actions
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Pridevex.Framework;
    using Pridevex.ZWave.Devices;
    using Pridevex.ZWave.Enums;
    using Pridevex.ZWave.Programmer;
    using Pridevex.ZWave.Programmer.Classes;
    using Pridevex.ZWave.Programmer.Controllers;
    using Pridevex.ZWave.Programmer.Properties;
    using Pridevex.ZWave.Programmer.UI;

    public partial class ProgrammerActions : BaseAction
    {
        /// <summary>
        /// Builds one console report from the compare output. Each entry maps a block index to a
        /// pair of buffers: index 0 holds the chip's content and index 1 the HEX file's. For every
        /// block the report prints masked Intel HEX records for both sides. When the block is the
        /// chip type's RF option block, the decoded RF values of both sides are also collected in a
        /// separate builder.
        /// </summary>
        private void ShowCompareResults(SortedList<int, List<byte[]>> diffs, ChipTypes chipType)
        {
            // A null or empty diff list shows nothing at all, not even an empty report, so a
            // successful compare writes no console text here.
            if ((diffs != null) && (diffs.Count > 0))
            {
                // The hasRfOptionsDiff is set only when the RF option page is among the diffs. The decoded RF
                // summary is then placed at the very top of the console output.
                bool hasRfOptionsDiff = false;
                StringBuilder builder = new StringBuilder();
                StringBuilder rfOptionsBuilder = new StringBuilder();
                foreach (KeyValuePair<int, List<byte[]>> pair in diffs)
                {
                    // ZW010x is the only chip type whose summary also prints Rx Match and Tx
                    // Match. Its block test sits inside the chip check, so a ZW010x never falls
                    // through to the later branches.
                    if (chipType == ChipTypes.ZW010x)
                    {
                        if (pair.Key == (Constants.PAGES_IN_FLASH - 1))
                        {
                            hasRfOptionsDiff = true;
                            // Start address of the last flash page: the total size minus one page.
                            // For example, a 32768-byte flash in 16 pages gives 32768 - 2048 =
                            // 30720. ParseBuffer gets this address along with the block's bytes.
                            uint sourceIndex = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                            IFlashSettings chipSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                            IFlashSettings fileSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                            // Two separate settings objects are parsed so the chip side and the
                            // file side can be printed next to each other without one overwriting
                            // the other.
                            chipSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                            fileSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                            rfOptionsBuilder.AppendLine("RF options are different:");
                            rfOptionsBuilder.AppendLine("(Flash content)");
                            rfOptionsBuilder.AppendLine("----------------------------------------");
                            rfOptionsBuilder.AppendLine("Normal TX Power: 0x" + chipSettings.NormalPower.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Low Tx Power: 0x" + chipSettings.LowPower.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Rx Match: 0x" + chipSettings.RxMatch.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Tx Match: 0x" + chipSettings.TxMatch.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Frequency: 0x" + chipSettings.Frequency.ToString("X2"));
                            rfOptionsBuilder.AppendLine("");
                            rfOptionsBuilder.AppendLine("(Source HEX file)");
                            rfOptionsBuilder.AppendLine("----------------------------------------");
                            rfOptionsBuilder.AppendLine("Normal TX Power: 0x" + fileSettings.NormalPower.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Low Tx Power: 0x" + fileSettings.LowPower.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Rx Match: 0x" + fileSettings.RxMatch.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Tx Match: 0x" + fileSettings.TxMatch.ToString("X2"));
                            rfOptionsBuilder.AppendLine("Frequency: 0x" + fileSettings.Frequency.ToString("X2"));
                            rfOptionsBuilder.AppendLine("");
                            rfOptionsBuilder.AppendLine("");
                        }
                    }
                    else if ((chipType == ChipTypes.ZW020x) && (pair.Key == (Constants.PAGES_IN_FLASH - 1)))
                    {
                        hasRfOptionsDiff = true;
                        uint sourceIndex = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                        IFlashSettings chipSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings fileSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        chipSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                        fileSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                        rfOptionsBuilder.AppendLine("RF options are different:");
                        rfOptionsBuilder.AppendLine("(Flash content)");
                        rfOptionsBuilder.AppendLine("----------------------------------------");
                        rfOptionsBuilder.AppendLine("Normal TX Power: 0x" + chipSettings.NormalPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Low Tx Power: 0x" + chipSettings.LowPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Frequency: 0x" + chipSettings.Frequency.ToString("X2"));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("(Source HEX file)");
                        rfOptionsBuilder.AppendLine("----------------------------------------");
                        rfOptionsBuilder.AppendLine("Normal TX Power: 0x" + fileSettings.NormalPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Low Tx Power: 0x" + fileSettings.LowPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Frequency: 0x" + fileSettings.Frequency.ToString("X2"));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("");
                    }
                    else if ((chipType == ChipTypes.ZW030x) && (pair.Key == (Constants.PAGES_IN_FLASH - 1)))
                    {
                        hasRfOptionsDiff = true;
                        uint sourceIndex = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                        IFlashSettings chipSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings fileSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        chipSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                        fileSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                        rfOptionsBuilder.AppendLine("RF options are different:");
                        rfOptionsBuilder.AppendLine("(Flash content)");
                        rfOptionsBuilder.AppendLine("----------------------------------------");
                        rfOptionsBuilder.AppendLine("Normal TX Power: 0x" + chipSettings.NormalPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Low Tx Power: 0x" + chipSettings.LowPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Frequency: 0x" + chipSettings.Frequency.ToString("X2"));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("(Source HEX file)");
                        rfOptionsBuilder.AppendLine("----------------------------------------");
                        rfOptionsBuilder.AppendLine("Normal TX Power: 0x" + fileSettings.NormalPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Low Tx Power: 0x" + fileSettings.LowPower.ToString("X2"));
                        rfOptionsBuilder.AppendLine("Frequency: 0x" + fileSettings.Frequency.ToString("X2"));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("");
                    }
                    else if ((chipType == ChipTypes.ZW040x) && (pair.Key == (Constants.PAGES_IN_FLASH - 1)))
                    {
                        hasRfOptionsDiff = true;
                        uint sourceIndex = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                        IFlashSettings chipSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings fileSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        chipSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                        fileSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                        rfOptionsBuilder.AppendLine("RF options are different:");
                        rfOptionsBuilder.AppendLine("(Flash content)");
                        rfOptionsBuilder.AppendLine("           Normal TX Power | Low Tx Power");
                        rfOptionsBuilder.AppendLine("-------------------------------------------");
                        rfOptionsBuilder.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", chipSettings.NormalPowerCh0.ToString("X2"), chipSettings.LowPowerCh0.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", chipSettings.NormalPowerCh1.ToString("X2"), chipSettings.LowPowerCh1.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", chipSettings.NormalPowerCh2.ToString("X2"), chipSettings.LowPowerCh2.ToString("X2")));
                        rfOptionsBuilder.AppendLine("Calibration Value: 0x" + chipSettings.CalibrationValue.ToString("X2"));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("(Source HEX file)");
                        rfOptionsBuilder.AppendLine("           Normal TX Power | Low Tx Power");
                        rfOptionsBuilder.AppendLine("-------------------------------------------");
                        rfOptionsBuilder.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", fileSettings.NormalPowerCh0.ToString("X2"), fileSettings.LowPowerCh0.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", fileSettings.NormalPowerCh1.ToString("X2"), fileSettings.LowPowerCh1.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", fileSettings.NormalPowerCh2.ToString("X2"), fileSettings.LowPowerCh2.ToString("X2")));
                        rfOptionsBuilder.AppendLine("Calibration Value: 0x" + fileSettings.CalibrationValue.ToString("X2"));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("");
                    }
                    else if ((chipType == ChipTypes.ZW050x) && (pair.Key == 15))
                    {
                        hasRfOptionsDiff = true;
                        uint sourceIndex = 30720;
                        IFlashSettings chipSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings fileSettings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        chipSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                        fileSettings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                        rfOptionsBuilder.AppendLine("RF options are different:");
                        rfOptionsBuilder.AppendLine("(Flash content)");
                        rfOptionsBuilder.AppendLine("           Normal TX Power | Low Tx Power");
                        rfOptionsBuilder.AppendLine("-------------------------------------------");
                        rfOptionsBuilder.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", chipSettings.NormalPowerCh0.ToString("X2"), chipSettings.LowPowerCh0.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", chipSettings.NormalPowerCh1.ToString("X2"), chipSettings.LowPowerCh1.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", chipSettings.NormalPowerCh2.ToString("X2"), chipSettings.LowPowerCh2.ToString("X2")));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("(Source HEX file)");
                        rfOptionsBuilder.AppendLine("           Normal TX Power | Low Tx Power");
                        rfOptionsBuilder.AppendLine("-------------------------------------------");
                        rfOptionsBuilder.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", fileSettings.NormalPowerCh0.ToString("X2"), fileSettings.LowPowerCh0.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", fileSettings.NormalPowerCh1.ToString("X2"), fileSettings.LowPowerCh1.ToString("X2")));
                        rfOptionsBuilder.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", fileSettings.NormalPowerCh2.ToString("X2"), fileSettings.LowPowerCh2.ToString("X2")));
                        rfOptionsBuilder.AppendLine("");
                        rfOptionsBuilder.AppendLine("");
                    }
                    // The SortedList gives ascending keys, so the report lists blocks in address
                    // order. Each block gets a heading line, whether or not it is the RF block.
                    builder.AppendLine("Sector (Flash content): " + pair.Key.ToString());
                    // Each diff key is the index of its block, so the block starts at the key
                    // times the block length (key 15 of a ZW050x gives 30720, as above). Both dumps
                    // use the same start address, so their hex record lines match one for one.
                    int address = pair.Key * pair.Value[0].Length;
                    string chipHex = HexFileHelper.WriteIntelHexFile(pair.Value[0], address, address + pair.Value[0].Length, 0x10, Constants.BLANK_VALUE, true);
                    string fileHex = HexFileHelper.WriteIntelHexFile(pair.Value[1], address, address + pair.Value[1].Length, 0x10, Constants.BLANK_VALUE, true);
                    // Splitting on each newline character can leave empty entries, for example
                    // between a carriage return and a line feed. Those are equal on both sides, so
                    // they are blanked below and dropped by the output filters.
                    string[] chipRecords = chipHex.Split(Environment.NewLine.ToCharArray());
                    string[] fileRecords = fileHex.Split(Environment.NewLine.ToCharArray());
                    for (int i = 0; i < chipRecords.Length; i++)
                    {
                        // Records that match exactly are cleared to empty strings so that only
                        // changed records are printed.
                        if (chipRecords[i] != fileRecords[i])
                        {
                            string maskedChipRecord = "";
                            string maskedFileRecord = "";
                            // Walks the record two characters (one hex byte) at a time, starting
                            // after the leading colon. It stops before the last character, so
                            // reading index j + 1 stays inside the string. The output keeps the
                            // record's header and checksum and replaces unchanged data bytes with
                            // dots. For example, data 1234 on the chip and 1299 in the file become
                            // ..34 and ..99, between the unchanged header and each side's own
                            // checksum.
                            for (int j = 1; j < (chipRecords[i].Length - 1); j += 2)
                            {
                                // Positions 1 to 8 are the record's byte count, 16-bit address and
                                // record type, which are always printed so each line can still be
                                // located.
                                if (j < 9)
                                {
                                    maskedChipRecord = maskedChipRecord + chipRecords[i][j].ToString() + chipRecords[i][j + 1].ToString();
                                    maskedFileRecord = maskedFileRecord + fileRecords[i][j].ToString() + fileRecords[i][j + 1].ToString();
                                }
                                else if (j > (chipRecords[i].Length - 3))
                                {
                                    maskedChipRecord = maskedChipRecord + chipRecords[i][j].ToString() + chipRecords[i][j + 1].ToString();
                                    maskedFileRecord = maskedFileRecord + fileRecords[i][j].ToString() + fileRecords[i][j + 1].ToString();
                                }
                                else if ((chipRecords[i][j] == fileRecords[i][j]) && (chipRecords[i][j + 1] == fileRecords[i][j + 1]))
                                {
                                    maskedChipRecord = maskedChipRecord + "..";
                                    maskedFileRecord = maskedFileRecord + "..";
                                }
                                else
                                {
                                    maskedChipRecord = maskedChipRecord + chipRecords[i][j].ToString() + chipRecords[i][j + 1].ToString();
                                    maskedFileRecord = maskedFileRecord + fileRecords[i][j].ToString() + fileRecords[i][j + 1].ToString();
                                }
                            }
                            // The colon skipped by the loop is put back so each masked line still
                            // starts like an Intel HEX record.
                            chipRecords[i] = ":" + maskedChipRecord;
                            fileRecords[i] = ":" + maskedFileRecord;
                        }
                        else
                        {
                            chipRecords[i] = "";
                            fileRecords[i] = "";
                        }
                    }
                    // Only records left non-blank by the masking step are written, first for the
                    // chip content and then, below, for the file content.
                    for (int k = 0; k < chipRecords.Length; k++)
                    {
                        if (!string.IsNullOrEmpty(chipRecords[k].Trim()))
                        {
                            builder.AppendLine(chipRecords[k]);
                        }
                    }
                    builder.AppendLine("");
                    builder.AppendLine("Sector (Source HEX file content): " + pair.Key.ToString());
                    for (int m = 0; m < fileRecords.Length; m++)
                    {
                        if (!string.IsNullOrEmpty(fileRecords[m].Trim()))
                        {
                            builder.AppendLine(fileRecords[m]);
                        }
                    }
                    builder.AppendLine("");
                }
                // Every diff appends at least a sector heading, so this title is added whenever
                // the method gets this far.
                if (builder.Length > 0)
                {
                    builder.Insert(0, "Compare results\n-------------------------------------------\n");
                }
                // The RF summary is inserted at position 0 after the title was, so it ends up
                // above the title. Reversing the two inserts would put the title first.
                if (hasRfOptionsDiff)
                {
                    builder.Insert(0, rfOptionsBuilder.ToString());
                }
                // The whole report goes out in a single console call after all blocks are
                // processed.
                ControllerManager.ShowConsoleInfo(builder.ToString());
            }
        }

        /// <summary>
        /// Compares the connected chip's flash with a HEX file and reports the result. In
        /// command-prompt mode the file comes from fileName and the RF settings are read from the
        /// chip. Otherwise both come from the document model and the chip-specific form. The device
        /// is opened here and closed in the finally block on every path.
        /// </summary>
        public void FlashCompare(bool isCommandPrompt, string fileName)
        {
            if (isCommandPrompt)
            {
                // The progress message is shown only for the command prompt; the GUI path is
                // started through DoAction, which shows its own progress text.
                ControllerManager.ShowMessage(Resources.MsgCompareFlashProgress, false, isCommandPrompt);
            }
            bool flashEquals = false;
            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                // If programming mode cannot be entered, nothing is read and only the error
                // message is shown.
                if (device.SetProgrammingMode(true))
                {
                    // The signature is read first so that the compatibility check and the later
                    // ChipType reads work on the connected chip.
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        // When the device has no active LED, the whole compare block is skipped,
                        // including the final success or failure message.
                        IDeviceLed led = device.Leds.GetByType(LedTypes.ActiveLed);
                        if (led != null)
                        {
                            led.SetState(true);
                            // The complete flash is read into device.Flash before the file is
                            // loaded; Compare later takes that object as the chip side.
                            device.Flash.Read(ControllerManager.DocumentModel.IsAsic);
                            string flashHexFilePath;
                            IFlashSettings settings;
                            if (isCommandPrompt)
                            {
                                flashHexFilePath = fileName;
                                try
                                {
                                    // If the chip's RF options cannot be read, settings becomes
                                    // null and the compare still runs, with null passed on to
                                    // Compare.
                                    settings = device.Flash.ReadRfOptions();
                                }
                                catch
                                {
                                    settings = null;
                                }
                            }
                            else
                            {
                                // Writes an empty string to the console before the compare in the
                                // GUI path.
                                ControllerManager.ShowConsoleInfo("");
                                flashHexFilePath = ControllerManager.DocumentModel.GetFlashHexFilePath((ChipTypes) device.ChipType);
                                settings = this.GetUserFlashSettings((ChipTypes) device.ChipType);
                            }
                            if (!string.IsNullOrEmpty(flashHexFilePath) && File.Exists(flashHexFilePath))
                            {
                                // The parsed HEX records are laid into a buffer of the chip's
                                // flash size, with blank values where the file has no data. A null
                                // result skips the compare and leaves flashEquals false.
                                byte[] bytes = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(flashHexFilePath, Constants.BLANK_VALUE), device.Flash.FlashSize, Constants.BLANK_VALUE);
                                if (bytes != null)
                                {
                                    // For chip type 5 the image first gets the RF options and then
                                    // goes through CalculateCrc, as Program writes it, so the
                                    // comparison is made against the data that would actually be
                                    // programmed. The success flag it returns is not used.
                                    if (device.ChipType == ChipTypes.ZW050x)
                                    {
                                        bool isCrcOk;
                                        if (settings != null)
                                            settings.StoreToBuffer(device.ChipType, 0, bytes);
                                        bytes = this.CalculateCrc(bytes, out isCrcOk);
                                    }
                                    // A separate device object with the same chip type does the
                                    // comparing, and the chip's flash data is passed in as
                                    // device.Flash.
                                    IDevice compareDevice = ControllerManager.ZWaveManager.ApplicationLayer.CreateDevice();
                                    compareDevice.ChipType = device.ChipType;
                                    SortedList<int, List<byte[]>> diffs = null;
                                    // Compare returns whether the two images match and fills diffs
                                    // through the ref argument with the differing blocks.
                                    flashEquals = compareDevice.Flash.Compare(ControllerManager.DocumentModel.IsAsic, device.Flash, settings, bytes, ref diffs);
                                    // The detailed report is shown before the overall success or
                                    // failure message.
                                    this.ShowCompareResults(diffs, (ChipTypes) device.ChipType);
                                }
                            }
                            else if (string.IsNullOrEmpty(flashHexFilePath))
                            {
                                ControllerManager.ShowMessage("Hex file is not selected.", true, isCommandPrompt);
                            }
                            else
                            {
                                ControllerManager.ShowMessage(string.Format("{0} does not exists.", flashHexFilePath), true, isCommandPrompt);
                            }
                            led.SetState(false);
                            // flashEquals becomes true only through a matching Compare call. A
                            // missing file or a null image therefore also ends with the failure
                            // message.
                            if (flashEquals)
                            {
                                ControllerManager.ShowMessage(Resources.MsgCompareFlashSuccesful, false, isCommandPrompt);
                            }
                            else
                            {
                                ControllerManager.ShowMessage(Resources.MsgCompareFlashFailed, true, isCommandPrompt);
                            }
                        }
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }
                    // With HoldDeviceInReset set, the chip is left in programming mode after the
                    // compare.
                    if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                        device.SetProgrammingMode(false);
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
                }
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantCompareFlash, true, isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
        }

        /// <summary>
        /// Starts reading the RF options through the selected programming interface. The serial
        /// port application interface uses the overload without port details. The Serial API
        /// interface passes the port info and the interface code. Without a selected port, only a
        /// message is shown.
        /// </summary>
        public void OnFlashReadOptionsClick(object sender, EventArgs e)
        {
            IFlashSettings flashSettings = null;
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate (object sender1, EventArgs ee) {
                        this.FlashReadOptions(false);
                    }, Resources.MsgReadFlashOptionsProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction((object sender1, EventArgs ee) => {
                        this.FlashReadOptions(false, ControllerManager.DocumentModel.PortInfo, progInterface);
                    }, Resources.MsgReadFlashOptionsProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        /// <summary>
        /// Starts writing the RF options the same way as the read handler. Null is passed for the
        /// settings because in GUI mode the write methods take them from the chip-specific form.
        /// </summary>
        public void OnFlashWriteOptionsClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == (int)ProgInterface.SerialPortApplicationProgrammingInterface)
                {
                    ControllerManager.DoAction(delegate (object sender1, EventArgs ee) {
                        this.FlashWriteOptions(false, null);
                    }, Resources.MsgWriteFlashOptionsProgress, false);
                }
                else if (progInterface == (int)ProgInterface.SerialApiProgrammingInterface)
                {
                    ControllerManager.DoAction((object sender1, EventArgs ee) => {
                        this.FlashWriteOptions(false, null, ControllerManager.DocumentModel.PortInfo, progInterface);
                    }, Resources.MsgWriteFlashOptionsProgress, false);
                }
                else if (progInterface == (int)ProgInterface.I2cApplicationProgrammingInterface)
                {
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        /// <summary>
        /// Writes RF options through an AutoProgDevice built from the given interface code and port
        /// info, rather than the device that ControllerManager opens. The resulting status is
        /// turned into a user message after the device has been closed.
        /// </summary>
        public void FlashWriteOptions(bool isCommandPrompt, IFlashSettings flashSettings, Win32PnPEntityClass portInfo, int progInterface)
        {
            // The status changes only when the write call returns. If the write is not reached,
            // the switch below still runs with this initial value.
            WriteRfOptionsStatuses status = WriteRfOptionsStatuses.StatusNothingToUpdate;
            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgWriteFlashOptionsProgress, false, isCommandPrompt);
            }
            AutoProgDevice device = new AutoProgDevice(progInterface, portInfo, ControllerManager);
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
												// For ZW040x the method returns inside the try
												// block. The finally block still closes the device,
												// but the status switch is not reached.
												if (device.ChipType == ChipTypes.ZW040x)
												{
													ControllerManager.ShowMessage("Chip: ZW040x. Set options is not supported.", true, isCommandPrompt);
													return;
												}
                        IFlashSettings settings = null;
                        // The command prompt supplies the settings from its caller; the GUI reads
                        // them from the form for the detected chip type.
                        if (isCommandPrompt)
                        {
                            settings = flashSettings;
                        }
                        else
                        {
                            settings = this.GetUserFlashSettings((ChipTypes) device.ChipType);
                        }
                        status = device.FlashWriteRfOptions(settings);
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                            device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
                }
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteFlashOptions, true, isCommandPrompt);
            }
            finally
            {
                // This overload closes the AutoProgDevice itself, while the other overload closes
                // through ControllerManager.DeviceClose.
                device.Close();
            }
            // Maps each write status to its resource message, flagged as an error for the failure
            // statuses. There is no default case, so any status not listed here produces no
            // message.
            switch (status)
            {
                case WriteRfOptionsStatuses.StatusErrorReadApplicationRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantReadAppRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorReadGeneralRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantReadGeneralRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorWriteApplicationRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteAppRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorWriteGeneralRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteGeneralRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusNoError:
                    ControllerManager.ShowMessage(Resources.MsgWriteRfSettingsNoErrors, false, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusNothingToUpdate:
                    ControllerManager.ShowMessage(Resources.MsgWriteRfSettingsNone, false, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorFrequencyNotSelected:
                    ControllerManager.ShowMessage(Resources.ErrorRfFrequencyNotSelected, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorUndefinedRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorUndefinedRfSettings, true, isCommandPrompt);
                    return;
            }
        }

        /// <summary>
        /// Writes RF options through the device opened by ControllerManager. It follows the same
        /// steps, ZW040x refusal and status-to-message mapping as the AutoProgDevice overload.
        /// </summary>
        public void FlashWriteOptions(bool isCommandPrompt, IFlashSettings flashSettings)
        {
            WriteRfOptionsStatuses status = WriteRfOptionsStatuses.StatusNothingToUpdate;
            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgWriteFlashOptionsProgress, false, isCommandPrompt);
            }
            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
												if (device.ChipType == ChipTypes.ZW040x)
												{
													ControllerManager.ShowMessage("Chip: ZW040x. Set options is not supported.", true, isCommandPrompt);
													return;
												}
                        IFlashSettings settings = null;
                        if (isCommandPrompt)
                        {
                            settings = flashSettings;
                        }
                        else
                        {
                            settings = this.GetUserFlashSettings((ChipTypes) device.ChipType);
                        }
                        // Here the write goes through the device's Flash object, whereas the other
                        // overload calls FlashWriteRfOptions on the AutoProgDevice directly.
                        status = device.Flash.WriteRfOptions(settings);
                        if (!ControllerManager.DocumentModel.Settings.HoldDeviceInReset)
                            device.SetProgrammingMode(false);
                    }
                    else
                    {
                        ControllerManager.ShowMessage(Resources.MsgIncorrectChipType, true, isCommandPrompt);
                    }
                }
                else
                {
                    ControllerManager.ShowMessage(Resources.ErrorCantSetProgrammingMode, true, isCommandPrompt);
                }
            }
            catch
            {
                ControllerManager.ShowMessage(Resources.ErrorCantWriteFlashOptions, true, isCommandPrompt);
            }
            finally
            {
                ControllerManager.DeviceClose();
            }
            switch (status)
            {
                case WriteRfOptionsStatuses.StatusErrorReadApplicationRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantReadAppRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorReadGeneralRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantReadGeneralRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorWriteApplicationRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteAppRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorWriteGeneralRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorCantWriteGeneralRfSettings, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusNoError:
                    ControllerManager.ShowMessage(Resources.MsgWriteRfSettingsNoErrors, false, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusNothingToUpdate:
                    ControllerManager.ShowMessage(Resources.MsgWriteRfSettingsNone, false, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorFrequencyNotSelected:
                    ControllerManager.ShowMessage(Resources.ErrorRfFrequencyNotSelected, true, isCommandPrompt);
                    return;

                case WriteRfOptionsStatuses.StatusErrorUndefinedRfSettings:
                    ControllerManager.ShowMessage(Resources.ErrorUndefinedRfSettings, true, isCommandPrompt);
                    return;
            }
        }

        /// <summary>
        /// Shows the given settings in the options window of the active view, but only when that
        /// view is the form type for chipType. Otherwise, or with no active view, nothing happens.
        /// </summary>
        public void UpdateUserFlashSettings(ChipTypes chipType, IFlashSettings flashSettings)
        {
            if (ControllerManager.ActiveView != null)
            {
                if ((chipType == ChipTypes.ZW010x) && (ControllerManager.ActiveView is ZW010xForm))
                {
                    ZW010xForm form = ControllerManager.ActiveView as ZW010xForm;
                    // BeginInvoke queues the binding on the thread that owns the form and returns
                    // without waiting, so the form is updated after this method has returned.
                    form.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW020x) && (ControllerManager.ActiveView is ZW020xForm))
                {
                    ZW020xForm form = ControllerManager.ActiveView as ZW020xForm;
                    form.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW030x) && (ControllerManager.ActiveView is ZW030xForm))
                {
                    ZW030xForm form = ControllerManager.ActiveView as ZW030xForm;
                    form.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW040x) && (ControllerManager.ActiveView is ZW040xForm))
                {
                    ZW040xForm form = ControllerManager.ActiveView as ZW040xForm;
                    form.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW050x) && (ControllerManager.ActiveView is ZW050xForm))
                {
                    ZW050xForm form = ControllerManager.ActiveView as ZW050xForm;
                    form.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
            }
        }
    }
}
