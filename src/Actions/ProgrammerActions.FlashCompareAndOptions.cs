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
        /// Shows, in the console, the blocks where the chip's flash and the hex file differ, with a
        /// decoded RF settings section for the RF option page. A null or empty diff list prints
        /// nothing.
        /// </summary>
        private void ShowCompareResults(SortedList<int, List<byte[]>> diffs, ChipTypes chipType)
        {
            if ((diffs != null) && (diffs.Count > 0))
            {
                // The flag is set only when the RF option page is among the diffs. The decoded RF
                // summary is then placed at the very top of the console output.
                bool flag = false;
                StringBuilder builder = new StringBuilder();
                StringBuilder builder2 = new StringBuilder();
                foreach (KeyValuePair<int, List<byte[]>> pair in diffs)
                {
                    if (chipType == ChipTypes.ZW010x)
                    {
                        if (pair.Key == (Constants.PAGES_IN_FLASH - 1))
                        {
                            flag = true;
                            // The address is the start of the last flash page, which is FLASH_SIZE
                            // - FLASH_SIZE / PAGES_IN_FLASH. For example, a 32768-byte flash split
                            // into 64 pages gives 32768 - 512 = 32256.
                            uint sourceIndex = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                            IFlashSettings settings = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                            IFlashSettings settings2 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                            // Value[0] holds the bytes read from the chip and Value[1] holds the
                            // bytes from the hex file, matching the "Flash content" and "Source
                            // HEX file" labels. Every entry must hold at least two buffers.
                            settings.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                            settings2.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                            builder2.AppendLine("RF options are different:");
                            builder2.AppendLine("(Flash content)");
                            builder2.AppendLine("----------------------------------------");
                            builder2.AppendLine("Normal TX Power: 0x" + settings.NormalPower.ToString("X2"));
                            builder2.AppendLine("Low Tx Power: 0x" + settings.LowPower.ToString("X2"));
                            builder2.AppendLine("Rx Match: 0x" + settings.RxMatch.ToString("X2"));
                            builder2.AppendLine("Tx Match: 0x" + settings.TxMatch.ToString("X2"));
                            builder2.AppendLine("Frequency: 0x" + settings.Frequency.ToString("X2"));
                            builder2.AppendLine("");
                            builder2.AppendLine("(Source HEX file)");
                            builder2.AppendLine("----------------------------------------");
                            builder2.AppendLine("Normal TX Power: 0x" + settings2.NormalPower.ToString("X2"));
                            builder2.AppendLine("Low Tx Power: 0x" + settings2.LowPower.ToString("X2"));
                            builder2.AppendLine("Rx Match: 0x" + settings2.RxMatch.ToString("X2"));
                            builder2.AppendLine("Tx Match: 0x" + settings2.TxMatch.ToString("X2"));
                            builder2.AppendLine("Frequency: 0x" + settings2.Frequency.ToString("X2"));
                            builder2.AppendLine("");
                            builder2.AppendLine("");
                        }
                    }
                    else if ((chipType == ChipTypes.ZW020x) && (pair.Key == (Constants.PAGES_IN_FLASH - 1)))
                    {
                        flag = true;
                        uint num2 = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                        IFlashSettings settings3 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings settings4 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        settings3.ParseBuffer((byte) chipType, num2, pair.Value[0]);
                        settings4.ParseBuffer((byte) chipType, num2, pair.Value[1]);
                        builder2.AppendLine("RF options are different:");
                        builder2.AppendLine("(Flash content)");
                        builder2.AppendLine("----------------------------------------");
                        builder2.AppendLine("Normal TX Power: 0x" + settings3.NormalPower.ToString("X2"));
                        builder2.AppendLine("Low Tx Power: 0x" + settings3.LowPower.ToString("X2"));
                        builder2.AppendLine("Frequency: 0x" + settings3.Frequency.ToString("X2"));
                        builder2.AppendLine("");
                        builder2.AppendLine("(Source HEX file)");
                        builder2.AppendLine("----------------------------------------");
                        builder2.AppendLine("Normal TX Power: 0x" + settings4.NormalPower.ToString("X2"));
                        builder2.AppendLine("Low Tx Power: 0x" + settings4.LowPower.ToString("X2"));
                        builder2.AppendLine("Frequency: 0x" + settings4.Frequency.ToString("X2"));
                        builder2.AppendLine("");
                        builder2.AppendLine("");
                    }
                    else if ((chipType == ChipTypes.ZW030x) && (pair.Key == (Constants.PAGES_IN_FLASH - 1)))
                    {
                        flag = true;
                        uint num3 = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                        IFlashSettings settings5 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings settings6 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        settings5.ParseBuffer((byte) chipType, num3, pair.Value[0]);
                        settings6.ParseBuffer((byte) chipType, num3, pair.Value[1]);
                        builder2.AppendLine("RF options are different:");
                        builder2.AppendLine("(Flash content)");
                        builder2.AppendLine("----------------------------------------");
                        builder2.AppendLine("Normal TX Power: 0x" + settings5.NormalPower.ToString("X2"));
                        builder2.AppendLine("Low Tx Power: 0x" + settings5.LowPower.ToString("X2"));
                        builder2.AppendLine("Frequency: 0x" + settings5.Frequency.ToString("X2"));
                        builder2.AppendLine("");
                        builder2.AppendLine("(Source HEX file)");
                        builder2.AppendLine("----------------------------------------");
                        builder2.AppendLine("Normal TX Power: 0x" + settings6.NormalPower.ToString("X2"));
                        builder2.AppendLine("Low Tx Power: 0x" + settings6.LowPower.ToString("X2"));
                        builder2.AppendLine("Frequency: 0x" + settings6.Frequency.ToString("X2"));
                        builder2.AppendLine("");
                        builder2.AppendLine("");
                    }
                    else if ((chipType == ChipTypes.ZW040x) && (pair.Key == (Constants.PAGES_IN_FLASH - 1)))
                    {
                        flag = true;
                        uint sourceIndex = ((uint) Constants.FLASH_SIZE) - (((uint) Constants.FLASH_SIZE) / ((uint) Constants.PAGES_IN_FLASH));
                        IFlashSettings settings7 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings settings8 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        settings7.ParseBuffer((byte) chipType, sourceIndex, pair.Value[0]);
                        settings8.ParseBuffer((byte) chipType, sourceIndex, pair.Value[1]);
                        builder2.AppendLine("RF options are different:");
                        builder2.AppendLine("(Flash content)");
                        // ZW040x and ZW050x keep TX power per channel, so they are shown as a
                        // table for channels 0 to 2 instead of single values.
                        builder2.AppendLine("           Normal TX Power | Low Tx Power");
                        builder2.AppendLine("-------------------------------------------");
                        builder2.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", settings7.NormalPowerCh0.ToString("X2"), settings7.LowPowerCh0.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", settings7.NormalPowerCh1.ToString("X2"), settings7.LowPowerCh1.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", settings7.NormalPowerCh2.ToString("X2"), settings7.LowPowerCh2.ToString("X2")));
                        builder2.AppendLine("Calibration Value: 0x" + settings7.CalibrationValue.ToString("X2"));
                        builder2.AppendLine("");
                        builder2.AppendLine("(Source HEX file)");
                        builder2.AppendLine("           Normal TX Power | Low Tx Power");
                        builder2.AppendLine("-------------------------------------------");
                        builder2.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", settings8.NormalPowerCh0.ToString("X2"), settings8.LowPowerCh0.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", settings8.NormalPowerCh1.ToString("X2"), settings8.LowPowerCh1.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", settings8.NormalPowerCh2.ToString("X2"), settings8.LowPowerCh2.ToString("X2")));
                        builder2.AppendLine("Calibration Value: 0x" + settings8.CalibrationValue.ToString("X2"));
                        builder2.AppendLine("");
                        builder2.AppendLine("");
                    }
                    else if ((chipType == ChipTypes.ZW050x) && (pair.Key == 15))
                    {
                        // For ZW050x the RF options are taken from block 15, parsed at the fixed
                        // address 30720. The other chips instead use the last page, starting at
                        // FLASH_SIZE minus one page.
                        flag = true;
                        uint num5 = 30720;
                        IFlashSettings settings9 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        IFlashSettings settings10 = ControllerManager.ZWaveManager.ApplicationLayer.CreateFlashSettings();
                        settings9.ParseBuffer((byte) chipType, num5, pair.Value[0]);
                        settings10.ParseBuffer((byte) chipType, num5, pair.Value[1]);
                        builder2.AppendLine("RF options are different:");
                        builder2.AppendLine("(Flash content)");
                        builder2.AppendLine("           Normal TX Power | Low Tx Power");
                        builder2.AppendLine("-------------------------------------------");
                        builder2.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", settings9.NormalPowerCh0.ToString("X2"), settings9.LowPowerCh0.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", settings9.NormalPowerCh1.ToString("X2"), settings9.LowPowerCh1.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", settings9.NormalPowerCh2.ToString("X2"), settings9.LowPowerCh2.ToString("X2")));
                        builder2.AppendLine("");
                        builder2.AppendLine("(Source HEX file)");
                        builder2.AppendLine("           Normal TX Power | Low Tx Power");
                        builder2.AppendLine("-------------------------------------------");
                        builder2.AppendLine(string.Format("Channel 0:     0x{0}          0x{1}", settings10.NormalPowerCh0.ToString("X2"), settings10.LowPowerCh0.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 1:     0x{0}          0x{1}", settings10.NormalPowerCh1.ToString("X2"), settings10.LowPowerCh1.ToString("X2")));
                        builder2.AppendLine(string.Format("Channel 2:     0x{0}          0x{1}", settings10.NormalPowerCh2.ToString("X2"), settings10.LowPowerCh2.ToString("X2")));
                        builder2.AppendLine("");
                        builder2.AppendLine("");
                    }
                    builder.AppendLine("Sector (Flash content): " + pair.Key.ToString());
                    // Each diff key is the index of its block, so the block starts at the key
                    // times the block length (key 15 of a ZW050x gives 30720, as above). Both dumps
                    // use the same start address, so their hex record lines match one for one.
                    int address = pair.Key * pair.Value[0].Length;
                    string str = HexFileHelper.WriteIntelHexFile(pair.Value[0], address, address + pair.Value[0].Length, 0x10, Constants.BLANK_VALUE, true);
                    string str2 = HexFileHelper.WriteIntelHexFile(pair.Value[1], address, address + pair.Value[1].Length, 0x10, Constants.BLANK_VALUE, true);
                    // Splitting on both CR and LF gives an empty entry between each CR and LF
                    // pair. Those entries are equal in both arrays, so they become empty and are
                    // dropped when printed.
                    string[] strArray = str.Split(Environment.NewLine.ToCharArray());
                    string[] strArray2 = str2.Split(Environment.NewLine.ToCharArray());
                    // This loop assumes the second dump has at least as many lines as the first.
                    // That holds only when both buffers of a pair have the same length.
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        if (strArray[i] != strArray2[i])
                        {
                            string str3 = "";
                            string str4 = "";
                            // The loop steps over the two hex digits of each byte after the
                            // leading colon. Bytes starting before index 9 are the byte count,
                            // address and record type, and the last byte is the checksum. These
                            // are always printed, so only data bytes that match are masked as
                            // "..".
                            for (int j = 1; j < (strArray[i].Length - 1); j += 2)
                            {
                                if (j < 9)
                                {
                                    str3 = str3 + strArray[i][j].ToString() + strArray[i][j + 1].ToString();
                                    str4 = str4 + strArray2[i][j].ToString() + strArray2[i][j + 1].ToString();
                                }
                                else if (j > (strArray[i].Length - 3))
                                {
                                    str3 = str3 + strArray[i][j].ToString() + strArray[i][j + 1].ToString();
                                    str4 = str4 + strArray2[i][j].ToString() + strArray2[i][j + 1].ToString();
                                }
                                else if ((strArray[i][j] == strArray2[i][j]) && (strArray[i][j + 1] == strArray2[i][j + 1]))
                                {
                                    str3 = str3 + "..";
                                    str4 = str4 + "..";
                                }
                                else
                                {
                                    str3 = str3 + strArray[i][j].ToString() + strArray[i][j + 1].ToString();
                                    str4 = str4 + strArray2[i][j].ToString() + strArray2[i][j + 1].ToString();
                                }
                            }
                            // A differing record is rebuilt with its header and checksum kept and
                            // equal data bytes masked. Records that are identical are blanked out
                            // and skipped when printed, so only changed lines appear.
                            strArray[i] = ":" + str3;
                            strArray2[i] = ":" + str4;
                        }
                        else
                        {
                            strArray[i] = "";
                            strArray2[i] = "";
                        }
                    }
                    for (int k = 0; k < strArray.Length; k++)
                    {
                        if (!string.IsNullOrEmpty(strArray[k].Trim()))
                        {
                            builder.AppendLine(strArray[k]);
                        }
                    }
                    builder.AppendLine("");
                    builder.AppendLine("Sector (Source HEX file content): " + pair.Key.ToString());
                    for (int m = 0; m < strArray2.Length; m++)
                    {
                        if (!string.IsNullOrEmpty(strArray2[m].Trim()))
                        {
                            builder.AppendLine(strArray2[m]);
                        }
                    }
                    builder.AppendLine("");
                }
                // The header is inserted before the RF summary is prepended, so the RF block ends
                // up above the "Compare results" heading.
                if (builder.Length > 0)
                {
                    builder.Insert(0, "Compare results\n-------------------------------------------\n");
                }
                if (flag)
                {
                    builder.Insert(0, builder2.ToString());
                }
                ControllerManager.ShowConsoleInfo(builder.ToString());
            }
        }

        /// <summary>
        /// Compares the chip's flash with a hex file. From the command prompt the file comes from
        /// fileName and the RF options are read from the chip. From the UI, both the file path and
        /// the options come from the document model and the options window.
        /// </summary>
        public void FlashCompare(bool isCommandPrompt, string fileName)
        {
            if (isCommandPrompt)
            {
                ControllerManager.ShowMessage(Resources.MsgCompareFlashProgress, false, isCommandPrompt);
            }
            bool flashEquals = false;
            IDevice device = ControllerManager.DeviceOpen();
            try
            {
                if (device.SetProgrammingMode(true))
                {
                    device.ReadSignatureBits();
                    if (ControllerManager.Actions.CommonActions.CheckDeviceChipTypeCompatibility(device))
                    {
                        IDeviceLed byType = device.Leds.GetByType(LedTypes.ActiveLed);
                        if (byType != null)
                        {
                            byType.SetState(true);
                            // The whole flash is read before the file is checked, so the reference
                            // data is in place for the Compare call below.
                            device.Flash.Read(ControllerManager.DocumentModel.IsAsic);
                            string flashHexFilePath;
                            IFlashSettings settings;
                            if (isCommandPrompt)
                            {
                                flashHexFilePath = fileName;
                                // If reading the RF options from the chip fails, the settings
                                // become null and the comparison still runs without them.
                                try
                                {
                                    settings = device.Flash.ReadRfOptions();
                                }
                                catch
                                {
                                    settings = null;
                                }
                            }
                            else
                            {
                                ControllerManager.ShowConsoleInfo("");
                                flashHexFilePath = ControllerManager.DocumentModel.GetFlashHexFilePath((ChipTypes) device.ChipType);
                                settings = this.GetUserFlashSettings((ChipTypes) device.ChipType);
                            }
                            if (!string.IsNullOrEmpty(flashHexFilePath) && File.Exists(flashHexFilePath))
                            {
                                // The hex image is expanded to the full flash size, and any gaps
                                // are filled with BLANK_VALUE so that it lines up byte for byte
                                // with the flash that was read.
                                byte[] bytes = HexFileHelper.GetBytes(HexFileHelper.ReadIntelHexFile(flashHexFilePath, Constants.BLANK_VALUE), device.Flash.FlashSize, Constants.BLANK_VALUE);
                                if (bytes != null)
                                {
                                    // For chip type 5 the image first gets the RF options and then
                                    // goes through CalculateCrc, as Program writes it, so the
                                    // comparison is made against the data that would actually be
                                    // programmed. The success flag it returns is not used.
                                    if (device.ChipType == 5)
                                    {
                                        bool flag3;
                                        flag3 = false;
                                        if (settings != null)
                                            settings.StoreToBuffer(device.ChipType, 0, bytes);
                                        bytes = this.CalculateCrc(bytes, out flag3);
                                    }
                                    // A fresh device object of the same chip type does the
                                    // comparison, with the flash that was read passed in as the
                                    // reference. Diffs is filled by reference.
                                    IDevice device2 = ControllerManager.ZWaveManager.ApplicationLayer.CreateDevice();
                                    device2.ChipType = device.ChipType;
                                    SortedList<int, List<byte[]>> diffs = null;
                                    flashEquals = device2.Flash.Compare(ControllerManager.DocumentModel.IsAsic, device.Flash, settings, bytes, ref diffs);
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
                            // The LED is switched off and the result is reported even when no file
                            // was compared. In that case flashEquals stays false, so a missing
                            // file is reported as a failed compare.
                            byType.SetState(false);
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
        /// Interface 0 uses the device opened through ControllerManager, and interface 1 uses the
        /// selected port directly. Interface 2 does nothing, and flashSettings is never used.
        /// </summary>
        public void OnFlashReadOptionsClick(object sender, EventArgs e)
        {
            IFlashSettings flashSettings = null;
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == 0)
                {
                    ControllerManager.DoAction(delegate (object sender1, EventArgs ee) {
                        this.FlashReadOptions(false);
                    }, Resources.MsgReadFlashOptionsProgress, false);
                }
                else if (progInterface == 1)
                {
                    ControllerManager.DoAction((object sender1, EventArgs ee) => {
                        this.FlashReadOptions(false, ControllerManager.DocumentModel.PortInfo, progInterface);
                    }, Resources.MsgReadFlashOptionsProgress, false);
                }
                else if (progInterface == 2)
                {
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        public void OnFlashWriteOptionsClick(object sender, EventArgs e)
        {
            if (ControllerManager.DocumentModel.PortInfo != null)
            {
                int progInterface = ControllerManager.GetProgrammingInterface();
                if (progInterface == 0)
                {
                    ControllerManager.DoAction(delegate (object sender1, EventArgs ee) {
                        this.FlashWriteOptions(false, null);
                    }, Resources.MsgWriteFlashOptionsProgress, false);
                }
                else if (progInterface == 1)
                {
                    ControllerManager.DoAction((object sender1, EventArgs ee) => {
                        this.FlashWriteOptions(false, null, ControllerManager.DocumentModel.PortInfo, progInterface);
                    }, Resources.MsgWriteFlashOptionsProgress, false);
                }
                else if (progInterface == 2)
                {
                }
            }
            else
            {
                ControllerManager.ShowMessage(Resources.MsgInterfaceNotSelected, true);
            }
        }

        /// <summary>
        /// This overload talks to the chip through an AutoProgDevice built from the given port and
        /// interface. Otherwise it follows the same steps as the overload below.
        /// </summary>
        public void FlashWriteOptions(bool isCommandPrompt, IFlashSettings flashSettings, Win32PnPEntityClass portInfo, int progInterface)
        {
            // The status starts as NothingToUpdate. After an early return, a chip mismatch or an
            // exception, no write status is reported past the messages already shown.
            WriteRfOptionsStatuses statusNothingToUpdate = WriteRfOptionsStatuses.StatusNothingToUpdate;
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
												// Writing options is refused for chip type 4.
												// Because the return happens inside the try block,
												// the finally block still closes the device, and the
												// status switch is skipped.
												if (device.ChipType == 4)
												{
													ControllerManager.ShowMessage("Chip: ZW040x. Set options is not supported.", true, isCommandPrompt);
													return;
												}
                        IFlashSettings settings = null;
                        // From the command prompt the caller's settings are used, which may be
                        // null. From the UI they come from the options window for the detected
                        // chip.
                        if (isCommandPrompt)
                        {
                            settings = flashSettings;
                        }
                        else
                        {
                            settings = this.GetUserFlashSettings((ChipTypes) device.ChipType);
                        }
                        statusNothingToUpdate = device.FlashWriteRfOptions(settings);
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
                device.Close();
            }
            // The status is shown only after the device has been closed, so the message always
            // comes after the port is released.
            switch (statusNothingToUpdate)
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
        /// Writes RF options through the device opened by ControllerManager.DeviceOpen, which is
        /// interface 0. The statuses and messages are the same as in the port-based overload.
        /// </summary>
        public void FlashWriteOptions(bool isCommandPrompt, IFlashSettings flashSettings)
        {
            WriteRfOptionsStatuses statusNothingToUpdate = WriteRfOptionsStatuses.StatusNothingToUpdate;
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
												if (device.ChipType == 4)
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
                        statusNothingToUpdate = device.Flash.WriteRfOptions(settings);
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
            switch (statusNothingToUpdate)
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
        /// Updates the options window only when the active view is the form for this chip type.
        /// Otherwise the call does nothing.
        /// </summary>
        public void UpdateUserFlashSettings(ChipTypes chipType, IFlashSettings flashSettings)
        {
            if (ControllerManager.ActiveView != null)
            {
                if ((chipType == ChipTypes.ZW010x) && (ControllerManager.ActiveView is ZW010xForm))
                {
                    ZW010xForm form = ControllerManager.ActiveView as ZW010xForm;
                    // The binding is posted with BeginInvoke because this can be called from the
                    // worker thread of DoAction, and form controls must be updated on their own UI
                    // thread.
                    form.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW020x) && (ControllerManager.ActiveView is ZW020xForm))
                {
                    ZW020xForm form2 = ControllerManager.ActiveView as ZW020xForm;
                    form2.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form2.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW030x) && (ControllerManager.ActiveView is ZW030xForm))
                {
                    ZW030xForm form3 = ControllerManager.ActiveView as ZW030xForm;
                    form3.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form3.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW040x) && (ControllerManager.ActiveView is ZW040xForm))
                {
                    ZW040xForm form4 = ControllerManager.ActiveView as ZW040xForm;
                    form4.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form4.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
                else if ((chipType == ChipTypes.ZW050x) && (ControllerManager.ActiveView is ZW050xForm))
                {
                    ZW050xForm form5 = ControllerManager.ActiveView as ZW050xForm;
                    form5.BeginInvoke(new EventHandler(delegate (object sender, EventArgs e) {
                        form5.BindFlashSettingsForOptionsWindow(flashSettings);
                    }));
                }
            }
        }
    }
}
