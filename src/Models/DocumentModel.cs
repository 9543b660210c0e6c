// The document of the application: the selected programming interface, the detected chip and the
// hex file of each chip family and memory, kept in the Settings of the same name.
namespace Pridevex.ZWave.Programmer.Models
{
    using System;
    using System.Configuration;
    using System.IO;

    using Pridevex.Framework;
    using Pridevex.ZWave.Enums;

    /// <summary>
    /// State shared by the views and the actions.
    /// </summary>
    public class DocumentModel
    {
        private static readonly string[] families = { "ZW010x", "ZW020x", "ZW030x", "ZW040x", "ZW050x" };
        private static readonly string[] memories = { "Flash", "Eeprom", "Sram", "Mtp" };
        private Win32PnPEntityClass portInfo;

        /// <summary>
        /// Constructor of the class. Settings.Designer.cs lacks some family/memory names (such as
        /// ZW050xMtpHexFileName); they are added to the settings here, before any value is loaded,
        /// so they are saved with the rest. The ControllerManager creates the model before it reads
        /// any setting.
        /// </summary>
        public DocumentModel()
        {
            foreach (string family in families)
            {
                foreach (string memory in memories)
                {
                    string name = family + memory + "HexFileName";
                    if (Settings.Properties[name] == null)
                    {
                        SettingsProperty property = new SettingsProperty(name);
                        property.PropertyType = typeof(string);
                        property.DefaultValue = "";
                        property.SerializeAs = SettingsSerializeAs.String;
                        property.Provider = Settings.Providers["LocalFileSettingsProvider"];
                        property.Attributes.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
                        Settings.Properties.Add(property);
                    }
                }
            }
            SelectedChipType = Settings.SelectedChipType;
        }

        /// <summary>
        /// Raised whenever a hex file name or the programming interface changes.
        /// </summary>
        public event EventHandler<EventArgs> DocumentModelStateChanged;

        /// <summary>
        /// The application settings.
        /// </summary>
        internal Properties.Settings Settings
        {
            get { return Properties.Settings.Default; }
        }

        /// <summary>
        /// The selected programming interface (null when none is selected); its port name is kept
        /// in Settings.LastUsedDevice.
        /// </summary>
        public Win32PnPEntityClass PortInfo
        {
            get { return portInfo; }
            set
            {
                portInfo = value;
                if (value != null)
                    Settings.LastUsedDevice = value.PortName;
                OnDocumentModelStateChanged();
            }
        }

        /// <summary>
        /// The target is an ASIC (passed to the flash calls).
        /// </summary>
        public bool IsAsic
        {
            get { return true; }
        }

        /// <summary>
        /// Chip family found by the last detection (starts from Settings.SelectedChipType).
        /// </summary>
        public ChipTypes SelectedChipType { get; set; }

        /// <summary>
        /// True while a job runs because the programming button of the board was pressed.
        /// </summary>
        public bool DeviceProgramButtonPressed { get; set; }

        #region Hex file names

        public string GetFlashHexFileName(ChipTypes chipType) { return GetHexFileName(chipType, "Flash"); }
        public string GetFlashHexFilePath(ChipTypes chipType) { return GetHexFilePath(chipType, "Flash"); }
        public void SetFlashHexFileName(ChipTypes chipType, string fileName) { SetHexFileName(chipType, "Flash", fileName); }
        public bool FlashHexFileSelected(ChipTypes chipType) { return HexFileSelected(chipType, "Flash"); }

        public string GetEepromHexFileName(ChipTypes chipType) { return GetHexFileName(chipType, "Eeprom"); }
        public string GetEepromHexFilePath(ChipTypes chipType) { return GetHexFilePath(chipType, "Eeprom"); }
        public void SetEepromHexFileName(ChipTypes chipType, string fileName) { SetHexFileName(chipType, "Eeprom", fileName); }
        public bool EepromHexFileSelected(ChipTypes chipType) { return HexFileSelected(chipType, "Eeprom"); }

        public string GetSramHexFileName(ChipTypes chipType) { return GetHexFileName(chipType, "Sram"); }
        public string GetSramHexFilePath(ChipTypes chipType) { return GetHexFilePath(chipType, "Sram"); }
        public void SetSramHexFileName(ChipTypes chipType, string fileName) { SetHexFileName(chipType, "Sram", fileName); }
        public bool SramHexFileSelected(ChipTypes chipType) { return HexFileSelected(chipType, "Sram"); }

        public string GetMtpHexFileName(ChipTypes chipType) { return GetHexFileName(chipType, "Mtp"); }
        public string GetMtpHexFilePath(ChipTypes chipType) { return GetHexFilePath(chipType, "Mtp"); }
        public void SetMtpHexFileName(ChipTypes chipType, string fileName) { SetHexFileName(chipType, "Mtp", fileName); }
        public bool MtpHexFileSelected(ChipTypes chipType) { return HexFileSelected(chipType, "Mtp"); }

        /// <summary>
        /// The file as the windows show it: the full path when ShowHexFilesPath, else its name.
        /// </summary>
        private string GetHexFileName(ChipTypes chipType, string memory)
        {
            string path = GetHexFilePath(chipType, memory);
            return Settings.ShowHexFilesPath || string.IsNullOrEmpty(path) ? path : Path.GetFileName(path);
        }

        private string GetHexFilePath(ChipTypes chipType, string memory)
        {
            return (string)Settings[chipType.ToString() + memory + "HexFileName"];
        }

        /// <summary>
        /// Keeps the file; null or "" (a cancelled file dialog) keeps the previous one.
        /// </summary>
        private void SetHexFileName(ChipTypes chipType, string memory, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return;
            Settings[chipType.ToString() + memory + "HexFileName"] = fileName;
            OnDocumentModelStateChanged();
        }

        private bool HexFileSelected(ChipTypes chipType, string memory)
        {
            string path = GetHexFilePath(chipType, memory);
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        #endregion

        private void OnDocumentModelStateChanged()
        {
            EventHandler<EventArgs> handler = DocumentModelStateChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
