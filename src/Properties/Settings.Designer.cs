namespace Pridevex.ZWave.Programmer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<!--DockPanel configuration" +
            " file. Author: Alex Sample, all rights reserved.-->\r\n<!--!!! AUTOMATICALLY GENE" +
            "RATED FILE. DO NOT MODIFY !!!-->\r\n<DockPanel FormatVersion=\"1.0\" DockLeftPortion=" +
            "\"0.25\" DockRightPortion=\"0.279336734693878\" DockTopPortion=\"0.25\" DockBottomPort" +
            "ion=\"0.424573055028463\" ActiveDocumentPane=\"4\" ActivePane=\"4\">\r\n  <Contents Co" +
            "unt=\"3\">\r\n    <Content ID=\"0\" PersistString=\"WeifenLuo.WinFormsUI.Docking.Doc" +
            "kContent\" AutoHidePortion=\"0.25\" IsHidden=\"True\" IsFloat=\"False\" />\r\n    <Conten" +
            "t ID=\"1\" PersistString=\"WeifenLuo.WinFormsUI.Docking.DockContent\" AutoHidePortion" +
            "=\"0.25\" IsHidden=\"True\" IsFloat=\"False\" />\r\n    <Content ID=\"2\" PersistString=" +
            "\"Pridevex.ZWave.Programmer.UI.ZW050xForm\" AutoHidePortion=\"0.25\" IsHidden=\"False\" I" +
            "sFloat=\"False\" />\r\n  </Contents>\r\n  <Panes Count=\"5\">\r\n    <Pane ID=\"0\" DockS" +
            "tate=\"Float\" ActiveContent=\"-1\">\r\n      <Contents Count=\"1\">\r\n        <Conten" +
            "t ID=\"0\" RefID=\"1\" />\r\n      </Contents>\r\n    </Pane>\r\n    <Pane ID=\"1\" DockSt" +
            "ate=\"Float\" ActiveContent=\"-1\">\r\n      <Contents Count=\"1\">\r\n        <Content " +
            "ID=\"0\" RefID=\"0\" />\r\n      </Contents>\r\n    </Pane>\r\n    <Pane ID=\"2\" DockSta" +
            "te=\"DockRight\" ActiveContent=\"-1\">\r\n      <Contents Count=\"1\">\r\n        <Conte" +
            "nt ID=\"0\" RefID=\"1\" />\r\n      </Contents>\r\n    </Pane>\r\n    <Pane ID=\"3\" DockSt" +
            "ate=\"DockRight\" ActiveContent=\"-1\">\r\n      <Contents Count=\"1\">\r\n        <Conte" +
            "nt ID=\"0\" RefID=\"0\" />\r\n      </Contents>\r\n    </Pane>\r\n    <Pane ID=\"4\" DockSt" +
            "ate=\"Document\" ActiveContent=\"2\">\r\n      <Contents Count=\"1\">\r\n        <Cont" +
            "ent ID=\"0\" RefID=\"2\" />\r\n      </Contents>\r\n    </Pane>\r\n  </Panes>\r\n  <DockWin" +
            "dows>\r\n    <DockWindow ID=\"0\" DockState=\"Document\" ZOrderIndex=\"0\">\r\n      <Nes" +
            "tedPanes Count=\"1\">\r\n        <Pane ID=\"0\" RefID=\"4\" PrevPane=\"-1\" Alignment=\"Ri" +
            "ght\" Proportion=\"0.5\" />\r\n      </NestedPanes>\r\n    </DockWindow>\r\n    <DockWindo" +
            "w ID=\"1\" DockState=\"DockLeft\" ZOrderIndex=\"3\">\r\n      <NestedPanes Count=\"0\" />\r" +
            "\n    </DockWindow>\r\n    <DockWindow ID=\"2\" DockState=\"DockRight\" ZOrderIndex=\"1\">" +
            "\r\n      <NestedPanes Count=\"2\">\r\n        <Pane ID=\"0\" RefID=\"2\" PrevPane=\"-1\" A" +
            "lignment=\"Bottom\" Proportion=\"0.5\" />\r\n        <Pane ID=\"1\" RefID=\"3\" PrevPane=\"" +
            "2\" Alignment=\"Bottom\" Proportion=\"0.5\" />\r\n      </NestedPanes>\r\n    </DockWindo" +
            "w>\r\n    <DockWindow ID=\"3\" DockState=\"DockTop\" ZOrderIndex=\"4\">\r\n      <NestedPa" +
            "nes Count=\"0\" />\r\n    </DockWindow>\r\n    <DockWindow ID=\"4\" DockState=\"DockBotto" +
            "m\" ZOrderIndex=\"2\">\r\n      <NestedPanes Count=\"0\" />\r\n    </DockWindow>\r\n  </Dock" +
            "Windows>\r\n  <FloatWindows Count=\"2\">\r\n    <FloatWindow ID=\"0\" Bounds=\"1296, 512," +
            " 300, 300\" ZOrderIndex=\"0\">\r\n      <NestedPanes Count=\"1\">\r\n        <Pane ID=\"0\"" +
            " RefID=\"0\" PrevPane=\"-1\" Alignment=\"Right\" Proportion=\"0.5\" />\r\n      </NestedPanes" +
            ">\r\n    </FloatWindow>\r\n    <FloatWindow ID=\"1\" Bounds=\"980, 551, 300, 300\" ZOrderIndex" +
            "=\"1\">\r\n      <NestedPanes Count=\"1\">\r\n        <Pane ID=\"0\" RefID=\"1\" PrevPane=\"-1" +
            "\" Alignment=\"Right\" Proportion=\"0.5\" />\r\n      </NestedPanes>\r\n    </FloatWindow>\r" +
            "\n  </FloatWindows>\r\n</DockPanel>")]
        public string DefaultLayout {
            get {
                return ((string)(this["DefaultLayout"]));
            }
            set {
                this["DefaultLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserLayout {
            get {
                return ((string)(this["UserLayout"]));
            }
            set {
                this["UserLayout"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("600")]
        public int FormWidth {
            get {
                return ((int)(this["FormWidth"]));
            }
            set {
                this["FormWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int FormHeight {
            get {
                return ((int)(this["FormHeight"]));
            }
            set {
                this["FormHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState FormState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["FormState"]));
            }
            set {
                this["FormState"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("COM25")]
        public string LastUsedDevice {
            get {
                return ((string)(this["LastUsedDevice"]));
            }
            set {
                this["LastUsedDevice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DetectTargetOnStartup {
            get {
                return ((bool)(this["DetectTargetOnStartup"]));
            }
            set {
                this["DetectTargetOnStartup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShowHexFilesPath {
            get {
                return ((bool)(this["ShowHexFilesPath"]));
            }
            set {
                this["ShowHexFilesPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WriteFlashOnFileChange {
            get {
                return ((bool)(this["WriteFlashOnFileChange"]));
            }
            set {
                this["WriteFlashOnFileChange"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW010xFlashHexFileName {
            get {
                return ((string)(this["ZW010xFlashHexFileName"]));
            }
            set {
                this["ZW010xFlashHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW020xFlashHexFileName {
            get {
                return ((string)(this["ZW020xFlashHexFileName"]));
            }
            set {
                this["ZW020xFlashHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW030xFlashHexFileName {
            get {
                return ((string)(this["ZW030xFlashHexFileName"]));
            }
            set {
                this["ZW030xFlashHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW010xEepromHexFileName {
            get {
                return ((string)(this["ZW010xEepromHexFileName"]));
            }
            set {
                this["ZW010xEepromHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW020xEepromHexFileName {
            get {
                return ((string)(this["ZW020xEepromHexFileName"]));
            }
            set {
                this["ZW020xEepromHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW030xEepromHexFileName {
            get {
                return ((string)(this["ZW030xEepromHexFileName"]));
            }
            set {
                this["ZW030xEepromHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZW010xAutoIncrementHomeId {
            get {
                return ((bool)(this["ZW010xAutoIncrementHomeId"]));
            }
            set {
                this["ZW010xAutoIncrementHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZW020xAutoIncrementHomeId {
            get {
                return ((bool)(this["ZW020xAutoIncrementHomeId"]));
            }
            set {
                this["ZW020xAutoIncrementHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZW030xAutoIncrementHomeId {
            get {
                return ((bool)(this["ZW030xAutoIncrementHomeId"]));
            }
            set {
                this["ZW030xAutoIncrementHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW010xAutoIncrementLastHomeId {
            get {
                return ((string)(this["ZW010xAutoIncrementLastHomeId"]));
            }
            set {
                this["ZW010xAutoIncrementLastHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW020xAutoIncrementLastHomeId {
            get {
                return ((string)(this["ZW020xAutoIncrementLastHomeId"]));
            }
            set {
                this["ZW020xAutoIncrementLastHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW030xAutoIncrementLastHomeId {
            get {
                return ((string)(this["ZW030xAutoIncrementLastHomeId"]));
            }
            set {
                this["ZW030xAutoIncrementLastHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW010xAutoIncrementStartHomeId {
            get {
                return ((string)(this["ZW010xAutoIncrementStartHomeId"]));
            }
            set {
                this["ZW010xAutoIncrementStartHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW020xAutoIncrementStartHomeId {
            get {
                return ((string)(this["ZW020xAutoIncrementStartHomeId"]));
            }
            set {
                this["ZW020xAutoIncrementStartHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW030xAutoIncrementStartHomeId {
            get {
                return ((string)(this["ZW030xAutoIncrementStartHomeId"]));
            }
            set {
                this["ZW030xAutoIncrementStartHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW010xAutoIncrementEndHomeId {
            get {
                return ((string)(this["ZW010xAutoIncrementEndHomeId"]));
            }
            set {
                this["ZW010xAutoIncrementEndHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW020xAutoIncrementEndHomeId {
            get {
                return ((string)(this["ZW020xAutoIncrementEndHomeId"]));
            }
            set {
                this["ZW020xAutoIncrementEndHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW030xAutoIncrementEndHomeId {
            get {
                return ((string)(this["ZW030xAutoIncrementEndHomeId"]));
            }
            set {
                this["ZW030xAutoIncrementEndHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InterfaceFilter {
            get {
                return ((string)(this["InterfaceFilter"]));
            }
            set {
                this["InterfaceFilter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xEepromHexFileName {
            get {
                return ((string)(this["ZW040xEepromHexFileName"]));
            }
            set {
                this["ZW040xEepromHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xFlashHexFileName {
            get {
                return ((string)(this["ZW040xFlashHexFileName"]));
            }
            set {
                this["ZW040xFlashHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xSramHexFileName {
            get {
                return ((string)(this["ZW040xSramHexFileName"]));
            }
            set {
                this["ZW040xSramHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public byte SelectedChipType {
            get {
                return ((byte)(this["SelectedChipType"]));
            }
            set {
                this["SelectedChipType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZW040xAutoIncrementHomeId {
            get {
                return ((bool)(this["ZW040xAutoIncrementHomeId"]));
            }
            set {
                this["ZW040xAutoIncrementHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xAutoIncrementLastHomeId {
            get {
                return ((string)(this["ZW040xAutoIncrementLastHomeId"]));
            }
            set {
                this["ZW040xAutoIncrementLastHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xAutoIncrementStartHomeId {
            get {
                return ((string)(this["ZW040xAutoIncrementStartHomeId"]));
            }
            set {
                this["ZW040xAutoIncrementStartHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xAutoIncrementEndHomeId {
            get {
                return ((string)(this["ZW040xAutoIncrementEndHomeId"]));
            }
            set {
                this["ZW040xAutoIncrementEndHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int ZW040xSramOperationMode {
            get {
                return ((int)(this["ZW040xSramOperationMode"]));
            }
            set {
                this["ZW040xSramOperationMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool HoldDeviceInReset {
            get {
                return ((bool)(this["HoldDeviceInReset"]));
            }
            set {
                this["HoldDeviceInReset"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseTestFrequencies {
            get {
                return ((bool)(this["UseTestFrequencies"]));
            }
            set {
                this["UseTestFrequencies"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WriteOnPcbButton {
            get {
                return ((bool)(this["WriteOnPcbButton"]));
            }
            set {
                this["WriteOnPcbButton"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZW040xMtpAutoErase {
            get {
                return ((bool)(this["ZW040xMtpAutoErase"]));
            }
            set {
                this["ZW040xMtpAutoErase"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW040xMtpHexFileName {
            get {
                return ((string)(this["ZW040xMtpHexFileName"]));
            }
            set {
                this["ZW040xMtpHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CalibrationHexPath {
            get {
                return ((string)(this["CalibrationHexPath"]));
            }
            set {
                this["CalibrationHexPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW050xAutoIncrementStartHomeId {
            get {
                return ((string)(this["ZW050xAutoIncrementStartHomeId"]));
            }
            set {
                this["ZW050xAutoIncrementStartHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW050xAutoIncrementEndHomeId {
            get {
                return ((string)(this["ZW050xAutoIncrementEndHomeId"]));
            }
            set {
                this["ZW050xAutoIncrementEndHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZW050xMtpAutoErase {
            get {
                return ((bool)(this["ZW050xMtpAutoErase"]));
            }
            set {
                this["ZW050xMtpAutoErase"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ZW050xAutoIncrementHomeId {
            get {
                return ((bool)(this["ZW050xAutoIncrementHomeId"]));
            }
            set {
                this["ZW050xAutoIncrementHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16384")]
        public int EEPROMSize {
            get {
                return ((int)(this["EEPROMSize"]));
            }
            set {
                this["EEPROMSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW050xFlashHexFileName {
            get {
                return ((string)(this["ZW050xFlashHexFileName"]));
            }
            set {
                this["ZW050xFlashHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW050xEepromHexFileName {
            get {
                return ((string)(this["ZW050xEepromHexFileName"]));
            }
            set {
                this["ZW050xEepromHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW050xAutoIncrementLastHomeId {
            get {
                return ((string)(this["ZW050xAutoIncrementLastHomeId"]));
            }
            set {
                this["ZW050xAutoIncrementLastHomeId"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ZW050xSramHexFileName {
            get {
                return ((string)(this["ZW050xSramHexFileName"]));
            }
            set {
                this["ZW050xSramHexFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ResetChipAfterProgramming {
            get {
                return ((bool)(this["ResetChipAfterProgramming"]));
            }
            set {
                this["ResetChipAfterProgramming"] = value;
            }
        }
    }
}
