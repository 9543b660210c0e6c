#pragma warning disable 1591

namespace Pridevex.ZWave.Programmer.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pridevex.ZWave.Programmer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CaptionZWaveProgrammer {
            get {
                return ResourceManager.GetString("CaptionZWaveProgrammer", resourceCulture);
            }
        }
        
        internal static string ErrorCantCompareEEPROM {
            get {
                return ResourceManager.GetString("ErrorCantCompareEEPROM", resourceCulture);
            }
        }
        
        internal static string ErrorCantCompareFlash {
            get {
                return ResourceManager.GetString("ErrorCantCompareFlash", resourceCulture);
            }
        }

        internal static string ErrorCantCompareMtp {
            get {
                return ResourceManager.GetString("ErrorCantCompareMtp", resourceCulture);
            }
        }        

        internal static string ErrorCantCompareSRAM {
            get {
                return ResourceManager.GetString("ErrorCantCompareSRAM", resourceCulture);
            }
        }
        
        internal static string ErrorCantDectDeviceSignature {
            get {
                return ResourceManager.GetString("ErrorCantDectDeviceSignature", resourceCulture);
            }
        }
        
        internal static string ErrorCantDetectDevice {
            get {
                return ResourceManager.GetString("ErrorCantDetectDevice", resourceCulture);
            }
        }
        
        internal static string ErrorCantEraseEEPROM {
            get {
                return ResourceManager.GetString("ErrorCantEraseEEPROM", resourceCulture);
            }
        }
        
        internal static string ErrorCantEraseFlash {
            get {
                return ResourceManager.GetString("ErrorCantEraseFlash", resourceCulture);
            }
        }

        internal static string ErrorCantEraseMtp {
            get {
                return ResourceManager.GetString("ErrorCantEraseMtp", resourceCulture);
            }
        }

        internal static string ErrorCantGetFirmwareVersion {
            get {
                return ResourceManager.GetString("ErrorCantGetFirmwareVersion", resourceCulture);
            }
        }

        internal static string ErrorCantInitEEPROM {
            get {
                return ResourceManager.GetString("ErrorCantInitEEPROM", resourceCulture);
            }
        }

        internal static string ErrorCantInitMtp {
            get {
                return ResourceManager.GetString("ErrorCantInitMtp", resourceCulture);
            }
        }

        internal static string ErrorCantLockBitsRead {
            get {
                return ResourceManager.GetString("ErrorCantLockBitsRead", resourceCulture);
            }
        }

        internal static string ErrorCantLockBitsSet {
            get {
                return ResourceManager.GetString("ErrorCantLockBitsSet", resourceCulture);
            }
        }

        internal static string ErrorCantProgramMtp {
            get {
                return ResourceManager.GetString("ErrorCantProgramMtp", resourceCulture);
            }
        }

        internal static string ErrorCantReadAppRfSettings {
            get {
                return ResourceManager.GetString("ErrorCantReadAppRfSettings", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadEEPROM {
            get {
                return ResourceManager.GetString("ErrorCantReadEEPROM", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadEEPROMOptions {
            get {
                return ResourceManager.GetString("ErrorCantReadEEPROMOptions", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadFlash {
            get {
                return ResourceManager.GetString("ErrorCantReadFlash", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadFlashOptions {
            get {
                return ResourceManager.GetString("ErrorCantReadFlashOptions", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadGeneralRfSettings {
            get {
                return ResourceManager.GetString("ErrorCantReadGeneralRfSettings", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadHomeId {
            get {
                return ResourceManager.GetString("ErrorCantReadHomeId", resourceCulture);
            }
        }

        internal static string ErrorCantReadMtp {
            get {
                return ResourceManager.GetString("ErrorCantReadMtp", resourceCulture);
            }
        }

        internal static string ErrorCantReadNvr {
            get {
                return ResourceManager.GetString("ErrorCantReadNvr", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadSram {
            get {
                return ResourceManager.GetString("ErrorCantReadSram", resourceCulture);
            }
        }
        
        internal static string ErrorCantReadSramOptions {
            get {
                return ResourceManager.GetString("ErrorCantReadSramOptions", resourceCulture);
            }
        }
        
        internal static string ErrorCantResetZWaveModule {
            get {
                return ResourceManager.GetString("ErrorCantResetZWaveModule", resourceCulture);
            }
        }
        
        internal static string ErrorCantSetBootLoaderMode {
            get {
                return ResourceManager.GetString("ErrorCantSetBootLoaderMode", resourceCulture);
            }
        }
        
        internal static string ErrorCantSetChipWorkingMode {
            get {
                return ResourceManager.GetString("ErrorCantSetChipWorkingMode", resourceCulture);
            }
        }
        
        internal static string ErrorCantSetProgrammingMode {
            get {
                return ResourceManager.GetString("ErrorCantSetProgrammingMode", resourceCulture);
            }
        }
        
        internal static string ErrorCantUpgradeFirmware {
            get {
                return ResourceManager.GetString("ErrorCantUpgradeFirmware", resourceCulture);
            }
        }

        internal static string ErrorCantWriteAppRfSettings {
            get {
                return ResourceManager.GetString("ErrorCantWriteAppRfSettings", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteEEPROM {
            get {
                return ResourceManager.GetString("ErrorCantWriteEEPROM", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteFlash {
            get {
                return ResourceManager.GetString("ErrorCantWriteFlash", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteFlashOptions {
            get {
                return ResourceManager.GetString("ErrorCantWriteFlashOptions", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteGeneralRfSettings {
            get {
                return ResourceManager.GetString("ErrorCantWriteGeneralRfSettings", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteHomeId {
            get {
                return ResourceManager.GetString("ErrorCantWriteHomeId", resourceCulture);
            }
        }

        internal static string ErrorCantWriteNvr {
            get {
                return ResourceManager.GetString("ErrorCantWriteNvr", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteSram {
            get {
                return ResourceManager.GetString("ErrorCantWriteSram", resourceCulture);
            }
        }
        
        internal static string ErrorCantWriteSramOptions {
            get {
                return ResourceManager.GetString("ErrorCantWriteSramOptions", resourceCulture);
            }
        }
        
        internal static string ErrorCompareEepromFailed {
            get {
                return ResourceManager.GetString("ErrorCompareEepromFailed", resourceCulture);
            }
        }

        internal static string ErrorCompareMtpFailed {
            get {
                return ResourceManager.GetString("ErrorCompareMtpFailed", resourceCulture);
            }
        }

        internal static string ErrorCompareSRAMFailed {
            get {
                return ResourceManager.GetString("ErrorCompareSRAMFailed", resourceCulture);
            }
        }
        
        internal static string ErrorEEPROMHexFileNotSpecified {
            get {
                return ResourceManager.GetString("ErrorEEPROMHexFileNotSpecified", resourceCulture);
            }
        }
        
        internal static string ErrorFirmwareIsOutOfDate {
            get {
                return ResourceManager.GetString("ErrorFirmwareIsOutOfDate", resourceCulture);
            }
        }
        
        internal static string ErrorFlashHexFileNotSpecified {
            get {
                return ResourceManager.GetString("ErrorFlashHexFileNotSpecified", resourceCulture);
            }
        }
        
        internal static string ErrorHexFileDataOutOfRange {
            get {
                return ResourceManager.GetString("ErrorHexFileDataOutOfRange", resourceCulture);
            }
        }
        
        internal static string ErrorHexFileNotValid {
            get {
                return ResourceManager.GetString("ErrorHexFileNotValid", resourceCulture);
            }
        }
        
        internal static string ErrorHexFileReadingFailed {
            get {
                return ResourceManager.GetString("ErrorHexFileReadingFailed", resourceCulture);
            }
        }
        
        internal static string ErrorInvalidEndHomeId {
            get {
                return ResourceManager.GetString("ErrorInvalidEndHomeId", resourceCulture);
            }
        }

        internal static string ErrorMtpHexFileNotSpecified {
            get {
                return ResourceManager.GetString("ErrorMtpHexFileNotSpecified", resourceCulture);
            }
        }

        internal static string ErrorProgramMtpFailed {
            get {
                return ResourceManager.GetString("ErrorProgramMtpFailed", resourceCulture);
            }
        }

        internal static string ErrorProgramROMFailed {
            get {
                return ResourceManager.GetString("ErrorProgramROMFailed", resourceCulture);
            }
        }
        
        internal static string ErrorRfFrequencyNotSelected {
            get {
                return ResourceManager.GetString("ErrorRfFrequencyNotSelected", resourceCulture);
            }
        }
        
        internal static string ErrorStartEndHomeIdEmpty {
            get {
                return ResourceManager.GetString("ErrorStartEndHomeIdEmpty", resourceCulture);
            }
        }
        
        internal static string ErrorUndefinedRfSettings {
            get {
                return ResourceManager.GetString("ErrorUndefinedRfSettings", resourceCulture);
            }
        }
        
        internal static string MsgAutoIncrementHomeIdFromStart {
            get {
                return ResourceManager.GetString("MsgAutoIncrementHomeIdFromStart", resourceCulture);
            }
        }
        
        internal static string MsgCalibrationProgress {
            get {
                return ResourceManager.GetString("MsgCalibrationProgress", resourceCulture);
            }
        }
        
        internal static string MsgCompareEEPROMProgress {
            get {
                return ResourceManager.GetString("MsgCompareEEPROMProgress", resourceCulture);
            }
        }
        
        internal static string MsgCompareEepromSuccesful {
            get {
                return ResourceManager.GetString("MsgCompareEepromSuccesful", resourceCulture);
            }
        }
        
        internal static string MsgCompareFlashFailed {
            get {
                return ResourceManager.GetString("MsgCompareFlashFailed", resourceCulture);
            }
        }
        
        internal static string MsgCompareFlashProgress {
            get {
                return ResourceManager.GetString("MsgCompareFlashProgress", resourceCulture);
            }
        }
        
        internal static string MsgCompareFlashSuccesful {
            get {
                return ResourceManager.GetString("MsgCompareFlashSuccesful", resourceCulture);
            }
        }

        internal static string MsgCompareMtpSuccesful {
            get {
                return ResourceManager.GetString("MsgCompareMtpSuccesful", resourceCulture);
            }
        }

        internal static string MsgCompareSramProgress {
            get {
                return ResourceManager.GetString("MsgCompareSramProgress", resourceCulture);
            }
        }
        
        internal static string MsgCompareSRAMSuccesful {
            get {
                return ResourceManager.GetString("MsgCompareSRAMSuccesful", resourceCulture);
            }
        }
        
        internal static string MsgDetectDeviceProgress {
            get {
                return ResourceManager.GetString("MsgDetectDeviceProgress", resourceCulture);
            }
        }
        
        internal static string MsgEraseEEPROMProgress {
            get {
                return ResourceManager.GetString("MsgEraseEEPROMProgress", resourceCulture);
            }
        }
        
        internal static string MsgEraseFlashProgress {
            get {
                return ResourceManager.GetString("MsgEraseFlashProgress", resourceCulture);
            }
        }

        internal static string MsgEraseMtpProgress {
            get {
                return ResourceManager.GetString("MsgEraseMtpProgress", resourceCulture);
            }
        }
        
        internal static string MsgEraseROMDone {
            get {
                return ResourceManager.GetString("MsgEraseROMDone", resourceCulture);
            }
        }
        
        internal static string MsgFinished {
            get {
                return ResourceManager.GetString("MsgFinished", resourceCulture);
            }
        }
        
        internal static string MsgFirmwareUpdateConfirmation {
            get {
                return ResourceManager.GetString("MsgFirmwareUpdateConfirmation", resourceCulture);
            }
        }
        
        internal static string MsgFirmwareUpgradedSuccesful {
            get {
                return ResourceManager.GetString("MsgFirmwareUpgradedSuccesful", resourceCulture);
            }
        }
        
        internal static string MsgFirmwareUpgradeNotNeeded {
            get {
                return ResourceManager.GetString("MsgFirmwareUpgradeNotNeeded", resourceCulture);
            }
        }
        
        internal static string MsgFirmwareVersionLabel {
            get {
                return ResourceManager.GetString("MsgFirmwareVersionLabel", resourceCulture);
            }
        }
        
        internal static string MsgGetFirmwareVersionProgress {
            get {
                return ResourceManager.GetString("MsgGetFirmwareVersionProgress", resourceCulture);
            }
        }
        
        internal static string MsgIncorrectChipType {
            get {
                return ResourceManager.GetString("MsgIncorrectChipType", resourceCulture);
            }
        }
        
        internal static string MsgIncorrectSerialPort {
            get {
                return ResourceManager.GetString("MsgIncorrectSerialPort", resourceCulture);
            }
        }
        
        internal static string MsgInterfaceNotSelected {
            get {
                return ResourceManager.GetString("MsgInterfaceNotSelected", resourceCulture);
            }
        }
        
        internal static string MsgLockBitsReadProgress {
            get {
                return ResourceManager.GetString("MsgLockBitsReadProgress", resourceCulture);
            }
        }
        
        internal static string MsgLockBitsSetProgress {
            get {
                return ResourceManager.GetString("MsgLockBitsSetProgress", resourceCulture);
            }
        }

        internal static string MsgMtpAutoEraseNote {
            get {
                return ResourceManager.GetString("MsgMtpAutoEraseNote", resourceCulture);
            }
        }

        internal static string MsgMtpEraseFinished {
            get {
                return ResourceManager.GetString("MsgMtpEraseFinished", resourceCulture);
            }
        }

        internal static string MsgMtpProgramFinished {
            get {
                return ResourceManager.GetString("MsgMtpProgramFinished", resourceCulture);
            }
        }

        internal static string MsgMtpReadFinished {
            get {
                return ResourceManager.GetString("MsgMtpReadFinished", resourceCulture);
            }
        }

        internal static string MsgNoCommInterfaces {
            get {
                return ResourceManager.GetString("MsgNoCommInterfaces", resourceCulture);
            }
        }
        
        internal static string MsgNVMChipType {
            get {
                return ResourceManager.GetString("MsgNVMChipType", resourceCulture);
            }
        }
        
        internal static string MsgNVMEraseFinished {
            get {
                return ResourceManager.GetString("MsgNVMEraseFinished", resourceCulture);
            }
        }
        
        internal static string MsgNVMReadFinished {
            get {
                return ResourceManager.GetString("MsgNVMReadFinished", resourceCulture);
            }
        }
        
        internal static string MsgNVMWriteFinished {
            get {
                return ResourceManager.GetString("MsgNVMWriteFinished", resourceCulture);
            }
        }
        
        internal static string MsgParameterNotSpecified {
            get {
                return ResourceManager.GetString("MsgParameterNotSpecified", resourceCulture);
            }
        }
        
        internal static string MsgProgramFlashProgress {
            get {
                return ResourceManager.GetString("MsgProgramFlashProgress", resourceCulture);
            }
        }

        internal static string MsgProgramMtpProgress {
            get {
                return ResourceManager.GetString("MsgProgramMtpProgress", resourceCulture);
            }
        }

        internal static string MsgProgramROMDone {
            get {
                return ResourceManager.GetString("MsgProgramROMDone", resourceCulture);
            }
        }
              
        internal static string MsgReadEEPROMOptionsProgress {
            get {
                return ResourceManager.GetString("MsgReadEEPROMOptionsProgress", resourceCulture);
            }
        }
        
        internal static string MsgReadEEPROMProgress {
            get {
                return ResourceManager.GetString("MsgReadEEPROMProgress", resourceCulture);
            }
        }
        
        internal static string MsgReadFlashOptionsProgress {
            get {
                return ResourceManager.GetString("MsgReadFlashOptionsProgress", resourceCulture);
            }
        }
        
        internal static string MsgReadFlashProgress {
            get {
                return ResourceManager.GetString("MsgReadFlashProgress", resourceCulture);
            }
        }
        
        internal static string MsgReadHomeIdProgress {
            get {
                return ResourceManager.GetString("MsgReadHomeIdProgress", resourceCulture);
            }
        }

        internal static string MsgReadMtpProgress {
            get {
                return ResourceManager.GetString("MsgReadMtpProgress", resourceCulture);
            }
        }
        

        internal static string MsgReadNvrProgress {
            get {
                return ResourceManager.GetString("MsgReadNvrProgress", resourceCulture);
            }
        }
        
        internal static string MsgReadROMDone {
            get {
                return ResourceManager.GetString("MsgReadROMDone", resourceCulture);
            }
        }
        
        internal static string MsgReadSramOptionsProgress {
            get {
                return ResourceManager.GetString("MsgReadSramOptionsProgress", resourceCulture);
            }
        }
        
        internal static string MsgReadSramProgress {
            get {
                return ResourceManager.GetString("MsgReadSramProgress", resourceCulture);
            }
        }
        
        internal static string MsgResetZWaveModuleProgress {
            get {
                return ResourceManager.GetString("MsgResetZWaveModuleProgress", resourceCulture);
            }
        }
        
        internal static string MsgStatusDetectedDevice {
            get {
                return ResourceManager.GetString("MsgStatusDetectedDevice", resourceCulture);
            }
        }
        
        internal static string MsgStatusLabel {
            get {
                return ResourceManager.GetString("MsgStatusLabel", resourceCulture);
            }
        }
        
        internal static string MsgUpgradeFirmwareCheckProgress {
            get {
                return ResourceManager.GetString("MsgUpgradeFirmwareCheckProgress", resourceCulture);
            }
        }
        
        internal static string MsgUpgradeFirmwareProgress {
            get {
                return ResourceManager.GetString("MsgUpgradeFirmwareProgress", resourceCulture);
            }
        }
        
        internal static string MsgWriteEEPROMProgress {
            get {
                return ResourceManager.GetString("MsgWriteEEPROMProgress", resourceCulture);
            }
        }
        
        internal static string MsgWriteFlashAlreadyProgrammed {
            get {
                return ResourceManager.GetString("MsgWriteFlashAlreadyProgrammed", resourceCulture);
            }
        }
        
        internal static string MsgWriteFlashAlreadyProgrammedIsOverwrite {
            get {
                return ResourceManager.GetString("MsgWriteFlashAlreadyProgrammedIsOverwrite", resourceCulture);
            }
        }
        
        internal static string MsgWriteFlashAreYouSureToProgram {
            get {
                return ResourceManager.GetString("MsgWriteFlashAreYouSureToProgram", resourceCulture);
            }
        }
        
        internal static string MsgWriteFlashOptionsProgress {
            get {
                return ResourceManager.GetString("MsgWriteFlashOptionsProgress", resourceCulture);
            }
        }
        
        internal static string MsgWriteFlashProgress {
            get {
                return ResourceManager.GetString("MsgWriteFlashProgress", resourceCulture);
            }
        }
        
        internal static string MsgWriteHomeIdProgress {
            get {
                return ResourceManager.GetString("MsgWriteHomeIdProgress", resourceCulture);
            }
        }

        internal static string MsgWriteNvrProgress {
            get {
                return ResourceManager.GetString("MsgWriteNvrProgress", resourceCulture);
            }
        }

        internal static string MsgWriteRfSettingsNoErrors {
            get {
                return ResourceManager.GetString("MsgWriteRfSettingsNoErrors", resourceCulture);
            }
        }
        
        internal static string MsgWriteRfSettingsNone {
            get {
                return ResourceManager.GetString("MsgWriteRfSettingsNone", resourceCulture);
            }
        }
        
        internal static string MsgWriteROMDone {
            get {
                return ResourceManager.GetString("MsgWriteROMDone", resourceCulture);
            }
        }
        
        internal static string MsgWriteSramOptionsProgress {
            get {
                return ResourceManager.GetString("MsgWriteSramOptionsProgress", resourceCulture);
            }
        }
        
        internal static string MsgWriteSramProgress {
            get {
                return ResourceManager.GetString("MsgWriteSramProgress", resourceCulture);
            }
        }
        
        internal static string usb_loader_part1 {
            get {
                return ResourceManager.GetString("usb_loader_part1", resourceCulture);
            }
        }
        
        internal static string usb_loader_part2 {
            get {
                return ResourceManager.GetString("usb_loader_part2", resourceCulture);
            }
        }
        
        internal static byte[] ZW050x_USB_VCP_US {
            get {
                object obj = ResourceManager.GetObject("ZW050x_USB_VCP_US", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string ZWaveProgrammer_FW {
            get {
                return ResourceManager.GetString("ZWaveProgrammer_FW", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
