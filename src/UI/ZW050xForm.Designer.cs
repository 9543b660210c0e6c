// Designer part of the ZW050x window: control layout and the fields the actions use.
namespace Pridevex.ZWave.Programmer.UI
{
    partial class ZW050xForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.FlashGroupBox = new System.Windows.Forms.GroupBox();
            this.FlashHexFileLabel = new System.Windows.Forms.Label();
            this.FlashHexFileNameTextBox = new System.Windows.Forms.TextBox();
            this.FlashBrowseHexFileButton = new System.Windows.Forms.Button();
            this.FlashEraseButton = new System.Windows.Forms.Button();
            this.FlashReadButton = new System.Windows.Forms.Button();
            this.FlashWriteButton = new System.Windows.Forms.Button();
            this.FlashProgramButton = new System.Windows.Forms.Button();
            this.FlashCompareButton = new System.Windows.Forms.Button();
            this.CrcCheckButton = new System.Windows.Forms.Button();
            this.FlashReadOptionsButton = new System.Windows.Forms.Button();
            this.FlashWriteOptionsButton = new System.Windows.Forms.Button();
            this.CalibrateAndProgramButton = new System.Windows.Forms.Button();
            this.EepromGroupBox = new System.Windows.Forms.GroupBox();
            this.EepromHexFileLabel = new System.Windows.Forms.Label();
            this.EepromHexFileNameTextBox = new System.Windows.Forms.TextBox();
            this.EepromBrowseHexFileButton = new System.Windows.Forms.Button();
            this.EepromEraseButton = new System.Windows.Forms.Button();
            this.EepromReadButton = new System.Windows.Forms.Button();
            this.EepromProgramButton = new System.Windows.Forms.Button();
            this.EepromCompareButton = new System.Windows.Forms.Button();
            this.SramGroupBox = new System.Windows.Forms.GroupBox();
            this.SramHexFileLabel = new System.Windows.Forms.Label();
            this.SramHexFileNameTextBox = new System.Windows.Forms.TextBox();
            this.SramBrowseHexFileButton = new System.Windows.Forms.Button();
            this.SramReadButton = new System.Windows.Forms.Button();
            this.SramWriteButton = new System.Windows.Forms.Button();
            this.SramCompareButton = new System.Windows.Forms.Button();
            this.SramWriteAndRunModeButton = new System.Windows.Forms.Button();
            this.SramWriteAndExecOutOfSramButton = new System.Windows.Forms.Button();
            this.SramWriteOptionsButton = new System.Windows.Forms.Button();
            this.InterfaceGroupBox = new System.Windows.Forms.GroupBox();
            this.SpiRadioButton = new System.Windows.Forms.RadioButton();
            this.UartRadioButton = new System.Windows.Forms.RadioButton();
            this.I2cRadioButton = new System.Windows.Forms.RadioButton();
            this.MtpGroupBox = new System.Windows.Forms.GroupBox();
            this.MtpHexFileLabel = new System.Windows.Forms.Label();
            this.MtpHexFileNameTextBox = new System.Windows.Forms.TextBox();
            this.MtpBrowseHexFileButton = new System.Windows.Forms.Button();
            this.MtpReadButton = new System.Windows.Forms.Button();
            this.MtpEraseButton = new System.Windows.Forms.Button();
            this.MtpProgramButton = new System.Windows.Forms.Button();
            this.MtpCompareButton = new System.Windows.Forms.Button();
            this.MtpAutoEraseCheckBox = new System.Windows.Forms.CheckBox();
            this.LockBitsGroupBox = new System.Windows.Forms.GroupBox();
            this.ProtectSectorLabel = new System.Windows.Forms.Label();
            this.ProtectSectorTextBox = new System.Windows.Forms.TextBox();
            this.ReadBackProtectionCheckBox = new System.Windows.Forms.CheckBox();
            this.Autoprog0CheckBox = new System.Windows.Forms.CheckBox();
            this.Autoprog1CheckBox = new System.Windows.Forms.CheckBox();
            this.LockBitsReadButton = new System.Windows.Forms.Button();
            this.LockBitsSetButton = new System.Windows.Forms.Button();
            this.LockBitsSetAPMButton = new System.Windows.Forms.Button();
            this.HomeIdGroupBox = new System.Windows.Forms.GroupBox();
            this.CurrentHomeIdLabel = new System.Windows.Forms.Label();
            this.CurrentHomeIdTextBox = new System.Windows.Forms.TextBox();
            this.ReadHomeIdLabel = new System.Windows.Forms.Label();
            this.ReadHomeIdTextBox = new System.Windows.Forms.TextBox();
            this.AutoIncrementHomeIdCheckBox = new System.Windows.Forms.CheckBox();
            this.StartHomeIdLabel = new System.Windows.Forms.Label();
            this.StartHomeIdTextBox = new System.Windows.Forms.TextBox();
            this.EndHomeIdLabel = new System.Windows.Forms.Label();
            this.EndHomeIdTextBox = new System.Windows.Forms.TextBox();
            this.ReadHomeIdButton = new System.Windows.Forms.Button();
            this.ChangeHomeIdButton = new System.Windows.Forms.Button();
            this.NvrGroupBox = new System.Windows.Forms.GroupBox();
            this.RevLabel = new System.Windows.Forms.Label();
            this.RevTextBox = new System.Windows.Forms.TextBox();
            this.CcalLabel = new System.Windows.Forms.Label();
            this.CcalTextBox = new System.Windows.Forms.TextBox();
            this.PinsLabel = new System.Windows.Forms.Label();
            this.PinsTextBox = new System.Windows.Forms.TextBox();
            this.NvmcsLabel = new System.Windows.Forms.Label();
            this.NvmcsTextBox = new System.Windows.Forms.TextBox();
            this.SawcLabel = new System.Windows.Forms.Label();
            this.SawcTextBox = new System.Windows.Forms.TextBox();
            this.SawbLabel = new System.Windows.Forms.Label();
            this.SawbTextBox = new System.Windows.Forms.TextBox();
            this.NvmtLabel = new System.Windows.Forms.Label();
            this.NvmtTextBox = new System.Windows.Forms.TextBox();
            this.NvmsLabel = new System.Windows.Forms.Label();
            this.NvmsTextBox = new System.Windows.Forms.TextBox();
            this.NvmpLabel = new System.Windows.Forms.Label();
            this.NvmpTextBox = new System.Windows.Forms.TextBox();
            this.UuidLabel = new System.Windows.Forms.Label();
            this.UuidTextBox = new System.Windows.Forms.TextBox();
            this.IdVenLabel = new System.Windows.Forms.Label();
            this.IdVenTextBox = new System.Windows.Forms.TextBox();
            this.IdProdLabel = new System.Windows.Forms.Label();
            this.IdProdTextBox = new System.Windows.Forms.TextBox();
            this.Txcal1Label = new System.Windows.Forms.Label();
            this.Txcal1TextBox = new System.Windows.Forms.TextBox();
            this.Txcal2Label = new System.Windows.Forms.Label();
            this.Txcal2TextBox = new System.Windows.Forms.TextBox();
            this.Crc16Label = new System.Windows.Forms.Label();
            this.Crc16TextBox = new System.Windows.Forms.TextBox();
            this.NvrReadButton = new System.Windows.Forms.Button();
            this.NvrWriteButton = new System.Windows.Forms.Button();
            this.RfOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.NormalTxPowerHeaderLabel = new System.Windows.Forms.Label();
            this.LowTxPowerHeaderLabel = new System.Windows.Forms.Label();
            this.Channel0Label = new System.Windows.Forms.Label();
            this.NormalTxPowerCh0TextBox = new System.Windows.Forms.TextBox();
            this.LowTxPowerCh0TextBox = new System.Windows.Forms.TextBox();
            this.Channel1Label = new System.Windows.Forms.Label();
            this.NormalTxPowerCh1TextBox = new System.Windows.Forms.TextBox();
            this.LowTxPowerCh1TextBox = new System.Windows.Forms.TextBox();
            this.Channel2Label = new System.Windows.Forms.Label();
            this.NormalTxPowerCh2TextBox = new System.Windows.Forms.TextBox();
            this.LowTxPowerCh2TextBox = new System.Windows.Forms.TextBox();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.FlashGroupBox.SuspendLayout();
            this.EepromGroupBox.SuspendLayout();
            this.SramGroupBox.SuspendLayout();
            this.InterfaceGroupBox.SuspendLayout();
            this.MtpGroupBox.SuspendLayout();
            this.LockBitsGroupBox.SuspendLayout();
            this.HomeIdGroupBox.SuspendLayout();
            this.NvrGroupBox.SuspendLayout();
            this.RfOptionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.FlashGroupBox);
            this.tabPage1.Controls.Add(this.EepromGroupBox);
            this.tabPage1.Controls.Add(this.SramGroupBox);
            this.tabPage1.Controls.Add(this.InterfaceGroupBox);
            this.tabPage1.Controls.Add(this.MtpGroupBox);
            this.tabPage1.Controls.Add(this.LockBitsGroupBox);
            this.tabPage1.Controls.Add(this.HomeIdGroupBox);
            this.tabPage1.Controls.Add(this.NvrGroupBox);
            this.tabPage1.Controls.Add(this.RfOptionsGroupBox);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Programming";
            // 
            // FlashGroupBox
            // 
            this.FlashGroupBox.Controls.Add(this.FlashHexFileLabel);
            this.FlashGroupBox.Controls.Add(this.FlashHexFileNameTextBox);
            this.FlashGroupBox.Controls.Add(this.FlashBrowseHexFileButton);
            this.FlashGroupBox.Controls.Add(this.FlashEraseButton);
            this.FlashGroupBox.Controls.Add(this.FlashReadButton);
            this.FlashGroupBox.Controls.Add(this.FlashWriteButton);
            this.FlashGroupBox.Controls.Add(this.FlashProgramButton);
            this.FlashGroupBox.Controls.Add(this.FlashCompareButton);
            this.FlashGroupBox.Controls.Add(this.CrcCheckButton);
            this.FlashGroupBox.Controls.Add(this.FlashReadOptionsButton);
            this.FlashGroupBox.Controls.Add(this.FlashWriteOptionsButton);
            this.FlashGroupBox.Controls.Add(this.CalibrateAndProgramButton);
            this.FlashGroupBox.Location = new System.Drawing.Point(6, 6);
            this.FlashGroupBox.Name = "FlashGroupBox";
            this.FlashGroupBox.Size = new System.Drawing.Size(296, 172);
            this.FlashGroupBox.TabIndex = 0;
            this.FlashGroupBox.TabStop = false;
            this.FlashGroupBox.Text = "Flash";
            // 
            // FlashHexFileLabel
            // 
            this.FlashHexFileLabel.AutoSize = true;
            this.FlashHexFileLabel.Location = new System.Drawing.Point(10, 25);
            this.FlashHexFileLabel.Name = "FlashHexFileLabel";
            this.FlashHexFileLabel.TabIndex = 0;
            this.FlashHexFileLabel.Text = "Hex file:";
            // 
            // FlashHexFileNameTextBox
            // 
            this.FlashHexFileNameTextBox.Location = new System.Drawing.Point(62, 22);
            this.FlashHexFileNameTextBox.Name = "FlashHexFileNameTextBox";
            this.FlashHexFileNameTextBox.Size = new System.Drawing.Size(148, 20);
            this.FlashHexFileNameTextBox.TabIndex = 1;
            // 
            // FlashBrowseHexFileButton
            // 
            this.FlashBrowseHexFileButton.Location = new System.Drawing.Point(216, 20);
            this.FlashBrowseHexFileButton.Name = "FlashBrowseHexFileButton";
            this.FlashBrowseHexFileButton.Size = new System.Drawing.Size(70, 25);
            this.FlashBrowseHexFileButton.TabIndex = 2;
            this.FlashBrowseHexFileButton.Text = "Browse...";
            // 
            // FlashEraseButton
            // 
            this.FlashEraseButton.Location = new System.Drawing.Point(10, 50);
            this.FlashEraseButton.Name = "FlashEraseButton";
            this.FlashEraseButton.Size = new System.Drawing.Size(88, 25);
            this.FlashEraseButton.TabIndex = 3;
            this.FlashEraseButton.Text = "Erase";
            // 
            // FlashReadButton
            // 
            this.FlashReadButton.Location = new System.Drawing.Point(104, 50);
            this.FlashReadButton.Name = "FlashReadButton";
            this.FlashReadButton.Size = new System.Drawing.Size(88, 25);
            this.FlashReadButton.TabIndex = 4;
            this.FlashReadButton.Text = "Read";
            // 
            // FlashWriteButton
            // 
            this.FlashWriteButton.Location = new System.Drawing.Point(198, 50);
            this.FlashWriteButton.Name = "FlashWriteButton";
            this.FlashWriteButton.Size = new System.Drawing.Size(88, 25);
            this.FlashWriteButton.TabIndex = 5;
            this.FlashWriteButton.Text = "Write";
            // 
            // FlashProgramButton
            // 
            this.FlashProgramButton.Location = new System.Drawing.Point(10, 80);
            this.FlashProgramButton.Name = "FlashProgramButton";
            this.FlashProgramButton.Size = new System.Drawing.Size(88, 25);
            this.FlashProgramButton.TabIndex = 6;
            this.FlashProgramButton.Text = "Program";
            // 
            // FlashCompareButton
            // 
            this.FlashCompareButton.Location = new System.Drawing.Point(104, 80);
            this.FlashCompareButton.Name = "FlashCompareButton";
            this.FlashCompareButton.Size = new System.Drawing.Size(88, 25);
            this.FlashCompareButton.TabIndex = 7;
            this.FlashCompareButton.Text = "Compare";
            // 
            // CrcCheckButton
            // 
            this.CrcCheckButton.Location = new System.Drawing.Point(198, 80);
            this.CrcCheckButton.Name = "CrcCheckButton";
            this.CrcCheckButton.Size = new System.Drawing.Size(88, 25);
            this.CrcCheckButton.TabIndex = 8;
            this.CrcCheckButton.Text = "CRC check";
            // 
            // FlashReadOptionsButton
            // 
            this.FlashReadOptionsButton.Location = new System.Drawing.Point(10, 110);
            this.FlashReadOptionsButton.Name = "FlashReadOptionsButton";
            this.FlashReadOptionsButton.Size = new System.Drawing.Size(135, 25);
            this.FlashReadOptionsButton.TabIndex = 9;
            this.FlashReadOptionsButton.Text = "Read options";
            // 
            // FlashWriteOptionsButton
            // 
            this.FlashWriteOptionsButton.Location = new System.Drawing.Point(151, 110);
            this.FlashWriteOptionsButton.Name = "FlashWriteOptionsButton";
            this.FlashWriteOptionsButton.Size = new System.Drawing.Size(135, 25);
            this.FlashWriteOptionsButton.TabIndex = 10;
            this.FlashWriteOptionsButton.Text = "Write options";
            // 
            // CalibrateAndProgramButton
            // 
            this.CalibrateAndProgramButton.Location = new System.Drawing.Point(10, 140);
            this.CalibrateAndProgramButton.Name = "CalibrateAndProgramButton";
            this.CalibrateAndProgramButton.Size = new System.Drawing.Size(182, 25);
            this.CalibrateAndProgramButton.TabIndex = 11;
            this.CalibrateAndProgramButton.Text = "Calibrate and program";
            // 
            // EepromGroupBox
            // 
            this.EepromGroupBox.Controls.Add(this.EepromHexFileLabel);
            this.EepromGroupBox.Controls.Add(this.EepromHexFileNameTextBox);
            this.EepromGroupBox.Controls.Add(this.EepromBrowseHexFileButton);
            this.EepromGroupBox.Controls.Add(this.EepromEraseButton);
            this.EepromGroupBox.Controls.Add(this.EepromReadButton);
            this.EepromGroupBox.Controls.Add(this.EepromProgramButton);
            this.EepromGroupBox.Controls.Add(this.EepromCompareButton);
            this.EepromGroupBox.Location = new System.Drawing.Point(6, 186);
            this.EepromGroupBox.Name = "EepromGroupBox";
            this.EepromGroupBox.Size = new System.Drawing.Size(296, 112);
            this.EepromGroupBox.TabIndex = 1;
            this.EepromGroupBox.TabStop = false;
            this.EepromGroupBox.Text = "EEPROM";
            // 
            // EepromHexFileLabel
            // 
            this.EepromHexFileLabel.AutoSize = true;
            this.EepromHexFileLabel.Location = new System.Drawing.Point(10, 25);
            this.EepromHexFileLabel.Name = "EepromHexFileLabel";
            this.EepromHexFileLabel.TabIndex = 0;
            this.EepromHexFileLabel.Text = "Hex file:";
            // 
            // EepromHexFileNameTextBox
            // 
            this.EepromHexFileNameTextBox.Location = new System.Drawing.Point(62, 22);
            this.EepromHexFileNameTextBox.Name = "EepromHexFileNameTextBox";
            this.EepromHexFileNameTextBox.Size = new System.Drawing.Size(148, 20);
            this.EepromHexFileNameTextBox.TabIndex = 1;
            // 
            // EepromBrowseHexFileButton
            // 
            this.EepromBrowseHexFileButton.Location = new System.Drawing.Point(216, 20);
            this.EepromBrowseHexFileButton.Name = "EepromBrowseHexFileButton";
            this.EepromBrowseHexFileButton.Size = new System.Drawing.Size(70, 25);
            this.EepromBrowseHexFileButton.TabIndex = 2;
            this.EepromBrowseHexFileButton.Text = "Browse...";
            // 
            // EepromEraseButton
            // 
            this.EepromEraseButton.Location = new System.Drawing.Point(10, 50);
            this.EepromEraseButton.Name = "EepromEraseButton";
            this.EepromEraseButton.Size = new System.Drawing.Size(88, 25);
            this.EepromEraseButton.TabIndex = 3;
            this.EepromEraseButton.Text = "Erase";
            // 
            // EepromReadButton
            // 
            this.EepromReadButton.Location = new System.Drawing.Point(104, 50);
            this.EepromReadButton.Name = "EepromReadButton";
            this.EepromReadButton.Size = new System.Drawing.Size(88, 25);
            this.EepromReadButton.TabIndex = 4;
            this.EepromReadButton.Text = "Read";
            // 
            // EepromProgramButton
            // 
            this.EepromProgramButton.Location = new System.Drawing.Point(198, 50);
            this.EepromProgramButton.Name = "EepromProgramButton";
            this.EepromProgramButton.Size = new System.Drawing.Size(88, 25);
            this.EepromProgramButton.TabIndex = 5;
            this.EepromProgramButton.Text = "Program";
            // 
            // EepromCompareButton
            // 
            this.EepromCompareButton.Location = new System.Drawing.Point(10, 80);
            this.EepromCompareButton.Name = "EepromCompareButton";
            this.EepromCompareButton.Size = new System.Drawing.Size(88, 25);
            this.EepromCompareButton.TabIndex = 6;
            this.EepromCompareButton.Text = "Compare";
            // 
            // SramGroupBox
            // 
            this.SramGroupBox.Controls.Add(this.SramHexFileLabel);
            this.SramGroupBox.Controls.Add(this.SramHexFileNameTextBox);
            this.SramGroupBox.Controls.Add(this.SramBrowseHexFileButton);
            this.SramGroupBox.Controls.Add(this.SramReadButton);
            this.SramGroupBox.Controls.Add(this.SramWriteButton);
            this.SramGroupBox.Controls.Add(this.SramCompareButton);
            this.SramGroupBox.Controls.Add(this.SramWriteAndRunModeButton);
            this.SramGroupBox.Controls.Add(this.SramWriteAndExecOutOfSramButton);
            this.SramGroupBox.Controls.Add(this.SramWriteOptionsButton);
            this.SramGroupBox.Location = new System.Drawing.Point(6, 306);
            this.SramGroupBox.Name = "SramGroupBox";
            this.SramGroupBox.Size = new System.Drawing.Size(296, 172);
            this.SramGroupBox.TabIndex = 2;
            this.SramGroupBox.TabStop = false;
            this.SramGroupBox.Text = "SRAM";
            // 
            // SramHexFileLabel
            // 
            this.SramHexFileLabel.AutoSize = true;
            this.SramHexFileLabel.Location = new System.Drawing.Point(10, 25);
            this.SramHexFileLabel.Name = "SramHexFileLabel";
            this.SramHexFileLabel.TabIndex = 0;
            this.SramHexFileLabel.Text = "Hex file:";
            // 
            // SramHexFileNameTextBox
            // 
            this.SramHexFileNameTextBox.Location = new System.Drawing.Point(62, 22);
            this.SramHexFileNameTextBox.Name = "SramHexFileNameTextBox";
            this.SramHexFileNameTextBox.Size = new System.Drawing.Size(148, 20);
            this.SramHexFileNameTextBox.TabIndex = 1;
            // 
            // SramBrowseHexFileButton
            // 
            this.SramBrowseHexFileButton.Location = new System.Drawing.Point(216, 20);
            this.SramBrowseHexFileButton.Name = "SramBrowseHexFileButton";
            this.SramBrowseHexFileButton.Size = new System.Drawing.Size(70, 25);
            this.SramBrowseHexFileButton.TabIndex = 2;
            this.SramBrowseHexFileButton.Text = "Browse...";
            // 
            // SramReadButton
            // 
            this.SramReadButton.Location = new System.Drawing.Point(10, 50);
            this.SramReadButton.Name = "SramReadButton";
            this.SramReadButton.Size = new System.Drawing.Size(88, 25);
            this.SramReadButton.TabIndex = 3;
            this.SramReadButton.Text = "Read";
            // 
            // SramWriteButton
            // 
            this.SramWriteButton.Location = new System.Drawing.Point(104, 50);
            this.SramWriteButton.Name = "SramWriteButton";
            this.SramWriteButton.Size = new System.Drawing.Size(88, 25);
            this.SramWriteButton.TabIndex = 4;
            this.SramWriteButton.Text = "Write";
            // 
            // SramCompareButton
            // 
            this.SramCompareButton.Location = new System.Drawing.Point(198, 50);
            this.SramCompareButton.Name = "SramCompareButton";
            this.SramCompareButton.Size = new System.Drawing.Size(88, 25);
            this.SramCompareButton.TabIndex = 5;
            this.SramCompareButton.Text = "Compare";
            // 
            // SramWriteAndRunModeButton
            // 
            this.SramWriteAndRunModeButton.Location = new System.Drawing.Point(10, 80);
            this.SramWriteAndRunModeButton.Name = "SramWriteAndRunModeButton";
            this.SramWriteAndRunModeButton.Size = new System.Drawing.Size(182, 25);
            this.SramWriteAndRunModeButton.TabIndex = 6;
            this.SramWriteAndRunModeButton.Text = "Write and run mode";
            // 
            // SramWriteAndExecOutOfSramButton
            // 
            this.SramWriteAndExecOutOfSramButton.Location = new System.Drawing.Point(10, 110);
            this.SramWriteAndExecOutOfSramButton.Name = "SramWriteAndExecOutOfSramButton";
            this.SramWriteAndExecOutOfSramButton.Size = new System.Drawing.Size(182, 25);
            this.SramWriteAndExecOutOfSramButton.TabIndex = 7;
            this.SramWriteAndExecOutOfSramButton.Text = "Write and exec out of SRAM";
            // 
            // SramWriteOptionsButton
            // 
            this.SramWriteOptionsButton.Location = new System.Drawing.Point(10, 140);
            this.SramWriteOptionsButton.Name = "SramWriteOptionsButton";
            this.SramWriteOptionsButton.Size = new System.Drawing.Size(182, 25);
            this.SramWriteOptionsButton.TabIndex = 8;
            this.SramWriteOptionsButton.Text = "Write options";
            // 
            // InterfaceGroupBox
            // 
            this.InterfaceGroupBox.Controls.Add(this.SpiRadioButton);
            this.InterfaceGroupBox.Controls.Add(this.UartRadioButton);
            this.InterfaceGroupBox.Controls.Add(this.I2cRadioButton);
            this.InterfaceGroupBox.Location = new System.Drawing.Point(6, 486);
            this.InterfaceGroupBox.Name = "InterfaceGroupBox";
            this.InterfaceGroupBox.Size = new System.Drawing.Size(296, 50);
            this.InterfaceGroupBox.TabIndex = 3;
            this.InterfaceGroupBox.TabStop = false;
            this.InterfaceGroupBox.Text = "Programming interface";
            // 
            // SpiRadioButton
            // 
            this.SpiRadioButton.Location = new System.Drawing.Point(10, 20);
            this.SpiRadioButton.Name = "SpiRadioButton";
            this.SpiRadioButton.Checked = true;
            this.SpiRadioButton.TabStop = true;
            this.SpiRadioButton.Size = new System.Drawing.Size(80, 20);
            this.SpiRadioButton.TabIndex = 0;
            this.SpiRadioButton.Text = "SPI";
            // 
            // UartRadioButton
            // 
            this.UartRadioButton.Location = new System.Drawing.Point(100, 20);
            this.UartRadioButton.Name = "UartRadioButton";
            this.UartRadioButton.Size = new System.Drawing.Size(80, 20);
            this.UartRadioButton.TabIndex = 1;
            this.UartRadioButton.Text = "UART";
            // 
            // I2cRadioButton
            // 
            this.I2cRadioButton.Location = new System.Drawing.Point(190, 20);
            this.I2cRadioButton.Name = "I2cRadioButton";
            this.I2cRadioButton.Size = new System.Drawing.Size(80, 20);
            this.I2cRadioButton.TabIndex = 2;
            this.I2cRadioButton.Text = "I2C";
            // 
            // MtpGroupBox
            // 
            this.MtpGroupBox.Controls.Add(this.MtpHexFileLabel);
            this.MtpGroupBox.Controls.Add(this.MtpHexFileNameTextBox);
            this.MtpGroupBox.Controls.Add(this.MtpBrowseHexFileButton);
            this.MtpGroupBox.Controls.Add(this.MtpReadButton);
            this.MtpGroupBox.Controls.Add(this.MtpEraseButton);
            this.MtpGroupBox.Controls.Add(this.MtpProgramButton);
            this.MtpGroupBox.Controls.Add(this.MtpCompareButton);
            this.MtpGroupBox.Controls.Add(this.MtpAutoEraseCheckBox);
            this.MtpGroupBox.Location = new System.Drawing.Point(310, 6);
            this.MtpGroupBox.Name = "MtpGroupBox";
            this.MtpGroupBox.Size = new System.Drawing.Size(296, 136);
            this.MtpGroupBox.TabIndex = 4;
            this.MtpGroupBox.TabStop = false;
            this.MtpGroupBox.Text = "MTP";
            // 
            // MtpHexFileLabel
            // 
            this.MtpHexFileLabel.AutoSize = true;
            this.MtpHexFileLabel.Location = new System.Drawing.Point(10, 25);
            this.MtpHexFileLabel.Name = "MtpHexFileLabel";
            this.MtpHexFileLabel.TabIndex = 0;
            this.MtpHexFileLabel.Text = "Hex file:";
            // 
            // MtpHexFileNameTextBox
            // 
            this.MtpHexFileNameTextBox.Location = new System.Drawing.Point(62, 22);
            this.MtpHexFileNameTextBox.Name = "MtpHexFileNameTextBox";
            this.MtpHexFileNameTextBox.Size = new System.Drawing.Size(148, 20);
            this.MtpHexFileNameTextBox.TabIndex = 1;
            // 
            // MtpBrowseHexFileButton
            // 
            this.MtpBrowseHexFileButton.Location = new System.Drawing.Point(216, 20);
            this.MtpBrowseHexFileButton.Name = "MtpBrowseHexFileButton";
            this.MtpBrowseHexFileButton.Size = new System.Drawing.Size(70, 25);
            this.MtpBrowseHexFileButton.TabIndex = 2;
            this.MtpBrowseHexFileButton.Text = "Browse...";
            // 
            // MtpReadButton
            // 
            this.MtpReadButton.Location = new System.Drawing.Point(10, 50);
            this.MtpReadButton.Name = "MtpReadButton";
            this.MtpReadButton.Size = new System.Drawing.Size(88, 25);
            this.MtpReadButton.TabIndex = 3;
            this.MtpReadButton.Text = "Read";
            // 
            // MtpEraseButton
            // 
            this.MtpEraseButton.Location = new System.Drawing.Point(104, 50);
            this.MtpEraseButton.Name = "MtpEraseButton";
            this.MtpEraseButton.Size = new System.Drawing.Size(88, 25);
            this.MtpEraseButton.TabIndex = 4;
            this.MtpEraseButton.Text = "Erase";
            // 
            // MtpProgramButton
            // 
            this.MtpProgramButton.Location = new System.Drawing.Point(198, 50);
            this.MtpProgramButton.Name = "MtpProgramButton";
            this.MtpProgramButton.Size = new System.Drawing.Size(88, 25);
            this.MtpProgramButton.TabIndex = 5;
            this.MtpProgramButton.Text = "Program";
            // 
            // MtpCompareButton
            // 
            this.MtpCompareButton.Location = new System.Drawing.Point(10, 80);
            this.MtpCompareButton.Name = "MtpCompareButton";
            this.MtpCompareButton.Size = new System.Drawing.Size(88, 25);
            this.MtpCompareButton.TabIndex = 6;
            this.MtpCompareButton.Text = "Compare";
            // 
            // MtpAutoEraseCheckBox
            // 
            this.MtpAutoEraseCheckBox.Location = new System.Drawing.Point(10, 110);
            this.MtpAutoEraseCheckBox.Name = "MtpAutoEraseCheckBox";
            this.MtpAutoEraseCheckBox.Size = new System.Drawing.Size(276, 20);
            this.MtpAutoEraseCheckBox.TabIndex = 7;
            this.MtpAutoEraseCheckBox.Text = "Auto erase MTP before SRAM write";
            // 
            // LockBitsGroupBox
            // 
            this.LockBitsGroupBox.Controls.Add(this.ProtectSectorLabel);
            this.LockBitsGroupBox.Controls.Add(this.ProtectSectorTextBox);
            this.LockBitsGroupBox.Controls.Add(this.ReadBackProtectionCheckBox);
            this.LockBitsGroupBox.Controls.Add(this.Autoprog0CheckBox);
            this.LockBitsGroupBox.Controls.Add(this.Autoprog1CheckBox);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsReadButton);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsSetButton);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsSetAPMButton);
            this.LockBitsGroupBox.Location = new System.Drawing.Point(310, 150);
            this.LockBitsGroupBox.Name = "LockBitsGroupBox";
            this.LockBitsGroupBox.Size = new System.Drawing.Size(296, 140);
            this.LockBitsGroupBox.TabIndex = 5;
            this.LockBitsGroupBox.TabStop = false;
            this.LockBitsGroupBox.Text = "Lock bits";
            // 
            // ProtectSectorLabel
            // 
            this.ProtectSectorLabel.AutoSize = true;
            this.ProtectSectorLabel.Location = new System.Drawing.Point(10, 25);
            this.ProtectSectorLabel.Name = "ProtectSectorLabel";
            this.ProtectSectorLabel.TabIndex = 0;
            this.ProtectSectorLabel.Text = "Protected sectors:";
            // 
            // ProtectSectorTextBox
            // 
            this.ProtectSectorTextBox.Location = new System.Drawing.Point(115, 22);
            this.ProtectSectorTextBox.Name = "ProtectSectorTextBox";
            this.ProtectSectorTextBox.Size = new System.Drawing.Size(171, 20);
            this.ProtectSectorTextBox.TabIndex = 1;
            // 
            // ReadBackProtectionCheckBox
            // 
            this.ReadBackProtectionCheckBox.Location = new System.Drawing.Point(10, 48);
            this.ReadBackProtectionCheckBox.Name = "ReadBackProtectionCheckBox";
            this.ReadBackProtectionCheckBox.Size = new System.Drawing.Size(276, 20);
            this.ReadBackProtectionCheckBox.TabIndex = 2;
            this.ReadBackProtectionCheckBox.Text = "Read back protection";
            // 
            // Autoprog0CheckBox
            // 
            this.Autoprog0CheckBox.Location = new System.Drawing.Point(10, 70);
            this.Autoprog0CheckBox.Name = "Autoprog0CheckBox";
            this.Autoprog0CheckBox.Size = new System.Drawing.Size(130, 20);
            this.Autoprog0CheckBox.TabIndex = 3;
            this.Autoprog0CheckBox.Text = "Autoprog0";
            // 
            // Autoprog1CheckBox
            // 
            this.Autoprog1CheckBox.Location = new System.Drawing.Point(150, 70);
            this.Autoprog1CheckBox.Name = "Autoprog1CheckBox";
            this.Autoprog1CheckBox.Size = new System.Drawing.Size(130, 20);
            this.Autoprog1CheckBox.TabIndex = 4;
            this.Autoprog1CheckBox.Text = "Autoprog1";
            // 
            // LockBitsReadButton
            // 
            this.LockBitsReadButton.Location = new System.Drawing.Point(10, 100);
            this.LockBitsReadButton.Name = "LockBitsReadButton";
            this.LockBitsReadButton.Size = new System.Drawing.Size(88, 25);
            this.LockBitsReadButton.TabIndex = 5;
            this.LockBitsReadButton.Text = "Read";
            // 
            // LockBitsSetButton
            // 
            this.LockBitsSetButton.Location = new System.Drawing.Point(104, 100);
            this.LockBitsSetButton.Name = "LockBitsSetButton";
            this.LockBitsSetButton.Size = new System.Drawing.Size(88, 25);
            this.LockBitsSetButton.TabIndex = 6;
            this.LockBitsSetButton.Text = "Set";
            // 
            // LockBitsSetAPMButton
            // 
            this.LockBitsSetAPMButton.Location = new System.Drawing.Point(198, 100);
            this.LockBitsSetAPMButton.Name = "LockBitsSetAPMButton";
            this.LockBitsSetAPMButton.Size = new System.Drawing.Size(88, 25);
            this.LockBitsSetAPMButton.TabIndex = 7;
            this.LockBitsSetAPMButton.Text = "Set APM";
            // 
            // HomeIdGroupBox
            // 
            this.HomeIdGroupBox.Controls.Add(this.CurrentHomeIdLabel);
            this.HomeIdGroupBox.Controls.Add(this.CurrentHomeIdTextBox);
            this.HomeIdGroupBox.Controls.Add(this.ReadHomeIdLabel);
            this.HomeIdGroupBox.Controls.Add(this.ReadHomeIdTextBox);
            this.HomeIdGroupBox.Controls.Add(this.AutoIncrementHomeIdCheckBox);
            this.HomeIdGroupBox.Controls.Add(this.StartHomeIdLabel);
            this.HomeIdGroupBox.Controls.Add(this.StartHomeIdTextBox);
            this.HomeIdGroupBox.Controls.Add(this.EndHomeIdLabel);
            this.HomeIdGroupBox.Controls.Add(this.EndHomeIdTextBox);
            this.HomeIdGroupBox.Controls.Add(this.ReadHomeIdButton);
            this.HomeIdGroupBox.Controls.Add(this.ChangeHomeIdButton);
            this.HomeIdGroupBox.Location = new System.Drawing.Point(310, 298);
            this.HomeIdGroupBox.Name = "HomeIdGroupBox";
            this.HomeIdGroupBox.Size = new System.Drawing.Size(296, 166);
            this.HomeIdGroupBox.TabIndex = 6;
            this.HomeIdGroupBox.TabStop = false;
            this.HomeIdGroupBox.Text = "Home ID";
            // 
            // CurrentHomeIdLabel
            // 
            this.CurrentHomeIdLabel.AutoSize = true;
            this.CurrentHomeIdLabel.Location = new System.Drawing.Point(10, 25);
            this.CurrentHomeIdLabel.Name = "CurrentHomeIdLabel";
            this.CurrentHomeIdLabel.TabIndex = 0;
            this.CurrentHomeIdLabel.Text = "Current Home ID:";
            // 
            // CurrentHomeIdTextBox
            // 
            this.CurrentHomeIdTextBox.Location = new System.Drawing.Point(115, 22);
            this.CurrentHomeIdTextBox.Name = "CurrentHomeIdTextBox";
            this.CurrentHomeIdTextBox.Size = new System.Drawing.Size(90, 20);
            this.CurrentHomeIdTextBox.TabIndex = 1;
            // 
            // ReadHomeIdLabel
            // 
            this.ReadHomeIdLabel.AutoSize = true;
            this.ReadHomeIdLabel.Location = new System.Drawing.Point(10, 51);
            this.ReadHomeIdLabel.Name = "ReadHomeIdLabel";
            this.ReadHomeIdLabel.TabIndex = 2;
            this.ReadHomeIdLabel.Text = "Read Home ID:";
            // 
            // ReadHomeIdTextBox
            // 
            this.ReadHomeIdTextBox.Location = new System.Drawing.Point(115, 48);
            this.ReadHomeIdTextBox.Name = "ReadHomeIdTextBox";
            this.ReadHomeIdTextBox.ReadOnly = true;
            this.ReadHomeIdTextBox.Size = new System.Drawing.Size(90, 20);
            this.ReadHomeIdTextBox.TabIndex = 3;
            // 
            // AutoIncrementHomeIdCheckBox
            // 
            this.AutoIncrementHomeIdCheckBox.Location = new System.Drawing.Point(10, 74);
            this.AutoIncrementHomeIdCheckBox.Name = "AutoIncrementHomeIdCheckBox";
            this.AutoIncrementHomeIdCheckBox.Size = new System.Drawing.Size(276, 20);
            this.AutoIncrementHomeIdCheckBox.TabIndex = 4;
            this.AutoIncrementHomeIdCheckBox.Text = "Auto increment Home ID";
            // 
            // StartHomeIdLabel
            // 
            this.StartHomeIdLabel.AutoSize = true;
            this.StartHomeIdLabel.Location = new System.Drawing.Point(10, 103);
            this.StartHomeIdLabel.Name = "StartHomeIdLabel";
            this.StartHomeIdLabel.TabIndex = 5;
            this.StartHomeIdLabel.Text = "Start:";
            // 
            // StartHomeIdTextBox
            // 
            this.StartHomeIdTextBox.Location = new System.Drawing.Point(50, 100);
            this.StartHomeIdTextBox.Name = "StartHomeIdTextBox";
            this.StartHomeIdTextBox.Size = new System.Drawing.Size(80, 20);
            this.StartHomeIdTextBox.TabIndex = 6;
            // 
            // EndHomeIdLabel
            // 
            this.EndHomeIdLabel.AutoSize = true;
            this.EndHomeIdLabel.Location = new System.Drawing.Point(145, 103);
            this.EndHomeIdLabel.Name = "EndHomeIdLabel";
            this.EndHomeIdLabel.TabIndex = 7;
            this.EndHomeIdLabel.Text = "End:";
            // 
            // EndHomeIdTextBox
            // 
            this.EndHomeIdTextBox.Location = new System.Drawing.Point(180, 100);
            this.EndHomeIdTextBox.Name = "EndHomeIdTextBox";
            this.EndHomeIdTextBox.Size = new System.Drawing.Size(80, 20);
            this.EndHomeIdTextBox.TabIndex = 8;
            // 
            // ReadHomeIdButton
            // 
            this.ReadHomeIdButton.Location = new System.Drawing.Point(10, 130);
            this.ReadHomeIdButton.Name = "ReadHomeIdButton";
            this.ReadHomeIdButton.Size = new System.Drawing.Size(88, 25);
            this.ReadHomeIdButton.TabIndex = 9;
            this.ReadHomeIdButton.Text = "Read";
            // 
            // ChangeHomeIdButton
            // 
            this.ChangeHomeIdButton.Location = new System.Drawing.Point(104, 130);
            this.ChangeHomeIdButton.Name = "ChangeHomeIdButton";
            this.ChangeHomeIdButton.Size = new System.Drawing.Size(88, 25);
            this.ChangeHomeIdButton.TabIndex = 10;
            this.ChangeHomeIdButton.Text = "Change";
            // 
            // NvrGroupBox
            // 
            this.NvrGroupBox.Controls.Add(this.RevLabel);
            this.NvrGroupBox.Controls.Add(this.RevTextBox);
            this.NvrGroupBox.Controls.Add(this.CcalLabel);
            this.NvrGroupBox.Controls.Add(this.CcalTextBox);
            this.NvrGroupBox.Controls.Add(this.PinsLabel);
            this.NvrGroupBox.Controls.Add(this.PinsTextBox);
            this.NvrGroupBox.Controls.Add(this.NvmcsLabel);
            this.NvrGroupBox.Controls.Add(this.NvmcsTextBox);
            this.NvrGroupBox.Controls.Add(this.SawcLabel);
            this.NvrGroupBox.Controls.Add(this.SawcTextBox);
            this.NvrGroupBox.Controls.Add(this.SawbLabel);
            this.NvrGroupBox.Controls.Add(this.SawbTextBox);
            this.NvrGroupBox.Controls.Add(this.NvmtLabel);
            this.NvrGroupBox.Controls.Add(this.NvmtTextBox);
            this.NvrGroupBox.Controls.Add(this.NvmsLabel);
            this.NvrGroupBox.Controls.Add(this.NvmsTextBox);
            this.NvrGroupBox.Controls.Add(this.NvmpLabel);
            this.NvrGroupBox.Controls.Add(this.NvmpTextBox);
            this.NvrGroupBox.Controls.Add(this.UuidLabel);
            this.NvrGroupBox.Controls.Add(this.UuidTextBox);
            this.NvrGroupBox.Controls.Add(this.IdVenLabel);
            this.NvrGroupBox.Controls.Add(this.IdVenTextBox);
            this.NvrGroupBox.Controls.Add(this.IdProdLabel);
            this.NvrGroupBox.Controls.Add(this.IdProdTextBox);
            this.NvrGroupBox.Controls.Add(this.Txcal1Label);
            this.NvrGroupBox.Controls.Add(this.Txcal1TextBox);
            this.NvrGroupBox.Controls.Add(this.Txcal2Label);
            this.NvrGroupBox.Controls.Add(this.Txcal2TextBox);
            this.NvrGroupBox.Controls.Add(this.Crc16Label);
            this.NvrGroupBox.Controls.Add(this.Crc16TextBox);
            this.NvrGroupBox.Controls.Add(this.NvrReadButton);
            this.NvrGroupBox.Controls.Add(this.NvrWriteButton);
            this.NvrGroupBox.Location = new System.Drawing.Point(614, 6);
            this.NvrGroupBox.Name = "NvrGroupBox";
            this.NvrGroupBox.Size = new System.Drawing.Size(296, 412);
            this.NvrGroupBox.TabIndex = 7;
            this.NvrGroupBox.TabStop = false;
            this.NvrGroupBox.Text = "NVR";
            // 
            // RevLabel
            // 
            this.RevLabel.AutoSize = true;
            this.RevLabel.Location = new System.Drawing.Point(10, 23);
            this.RevLabel.Name = "RevLabel";
            this.RevLabel.TabIndex = 0;
            this.RevLabel.Text = "REV:";
            // 
            // RevTextBox
            // 
            this.RevTextBox.Location = new System.Drawing.Point(70, 20);
            this.RevTextBox.Name = "RevTextBox";
            this.RevTextBox.Size = new System.Drawing.Size(216, 20);
            this.RevTextBox.TabIndex = 1;
            // 
            // CcalLabel
            // 
            this.CcalLabel.AutoSize = true;
            this.CcalLabel.Location = new System.Drawing.Point(10, 47);
            this.CcalLabel.Name = "CcalLabel";
            this.CcalLabel.TabIndex = 2;
            this.CcalLabel.Text = "CCAL:";
            // 
            // CcalTextBox
            // 
            this.CcalTextBox.Location = new System.Drawing.Point(70, 44);
            this.CcalTextBox.Name = "CcalTextBox";
            this.CcalTextBox.Size = new System.Drawing.Size(216, 20);
            this.CcalTextBox.TabIndex = 3;
            // 
            // PinsLabel
            // 
            this.PinsLabel.AutoSize = true;
            this.PinsLabel.Location = new System.Drawing.Point(10, 71);
            this.PinsLabel.Name = "PinsLabel";
            this.PinsLabel.TabIndex = 4;
            this.PinsLabel.Text = "PINS:";
            // 
            // PinsTextBox
            // 
            this.PinsTextBox.Location = new System.Drawing.Point(70, 68);
            this.PinsTextBox.Name = "PinsTextBox";
            this.PinsTextBox.Size = new System.Drawing.Size(216, 20);
            this.PinsTextBox.TabIndex = 5;
            // 
            // NvmcsLabel
            // 
            this.NvmcsLabel.AutoSize = true;
            this.NvmcsLabel.Location = new System.Drawing.Point(10, 95);
            this.NvmcsLabel.Name = "NvmcsLabel";
            this.NvmcsLabel.TabIndex = 6;
            this.NvmcsLabel.Text = "NVMCS:";
            // 
            // NvmcsTextBox
            // 
            this.NvmcsTextBox.Location = new System.Drawing.Point(70, 92);
            this.NvmcsTextBox.Name = "NvmcsTextBox";
            this.NvmcsTextBox.Size = new System.Drawing.Size(216, 20);
            this.NvmcsTextBox.TabIndex = 7;
            // 
            // SawcLabel
            // 
            this.SawcLabel.AutoSize = true;
            this.SawcLabel.Location = new System.Drawing.Point(10, 119);
            this.SawcLabel.Name = "SawcLabel";
            this.SawcLabel.TabIndex = 8;
            this.SawcLabel.Text = "SAWC:";
            // 
            // SawcTextBox
            // 
            this.SawcTextBox.Location = new System.Drawing.Point(70, 116);
            this.SawcTextBox.Name = "SawcTextBox";
            this.SawcTextBox.Size = new System.Drawing.Size(216, 20);
            this.SawcTextBox.TabIndex = 9;
            // 
            // SawbLabel
            // 
            this.SawbLabel.AutoSize = true;
            this.SawbLabel.Location = new System.Drawing.Point(10, 143);
            this.SawbLabel.Name = "SawbLabel";
            this.SawbLabel.TabIndex = 10;
            this.SawbLabel.Text = "SAWB:";
            // 
            // SawbTextBox
            // 
            this.SawbTextBox.Location = new System.Drawing.Point(70, 140);
            this.SawbTextBox.Name = "SawbTextBox";
            this.SawbTextBox.Size = new System.Drawing.Size(216, 20);
            this.SawbTextBox.TabIndex = 11;
            // 
            // NvmtLabel
            // 
            this.NvmtLabel.AutoSize = true;
            this.NvmtLabel.Location = new System.Drawing.Point(10, 167);
            this.NvmtLabel.Name = "NvmtLabel";
            this.NvmtLabel.TabIndex = 12;
            this.NvmtLabel.Text = "NVMT:";
            // 
            // NvmtTextBox
            // 
            this.NvmtTextBox.Location = new System.Drawing.Point(70, 164);
            this.NvmtTextBox.Name = "NvmtTextBox";
            this.NvmtTextBox.Size = new System.Drawing.Size(216, 20);
            this.NvmtTextBox.TabIndex = 13;
            // 
            // NvmsLabel
            // 
            this.NvmsLabel.AutoSize = true;
            this.NvmsLabel.Location = new System.Drawing.Point(10, 191);
            this.NvmsLabel.Name = "NvmsLabel";
            this.NvmsLabel.TabIndex = 14;
            this.NvmsLabel.Text = "NVMS:";
            // 
            // NvmsTextBox
            // 
            this.NvmsTextBox.Location = new System.Drawing.Point(70, 188);
            this.NvmsTextBox.Name = "NvmsTextBox";
            this.NvmsTextBox.Size = new System.Drawing.Size(216, 20);
            this.NvmsTextBox.TabIndex = 15;
            // 
            // NvmpLabel
            // 
            this.NvmpLabel.AutoSize = true;
            this.NvmpLabel.Location = new System.Drawing.Point(10, 215);
            this.NvmpLabel.Name = "NvmpLabel";
            this.NvmpLabel.TabIndex = 16;
            this.NvmpLabel.Text = "NVMP:";
            // 
            // NvmpTextBox
            // 
            this.NvmpTextBox.Location = new System.Drawing.Point(70, 212);
            this.NvmpTextBox.Name = "NvmpTextBox";
            this.NvmpTextBox.Size = new System.Drawing.Size(216, 20);
            this.NvmpTextBox.TabIndex = 17;
            // 
            // UuidLabel
            // 
            this.UuidLabel.AutoSize = true;
            this.UuidLabel.Location = new System.Drawing.Point(10, 239);
            this.UuidLabel.Name = "UuidLabel";
            this.UuidLabel.TabIndex = 18;
            this.UuidLabel.Text = "UUID:";
            // 
            // UuidTextBox
            // 
            this.UuidTextBox.Location = new System.Drawing.Point(70, 236);
            this.UuidTextBox.Name = "UuidTextBox";
            this.UuidTextBox.Size = new System.Drawing.Size(216, 20);
            this.UuidTextBox.TabIndex = 19;
            // 
            // IdVenLabel
            // 
            this.IdVenLabel.AutoSize = true;
            this.IdVenLabel.Location = new System.Drawing.Point(10, 263);
            this.IdVenLabel.Name = "IdVenLabel";
            this.IdVenLabel.TabIndex = 20;
            this.IdVenLabel.Text = "IDVEN:";
            // 
            // IdVenTextBox
            // 
            this.IdVenTextBox.Location = new System.Drawing.Point(70, 260);
            this.IdVenTextBox.Name = "IdVenTextBox";
            this.IdVenTextBox.Size = new System.Drawing.Size(216, 20);
            this.IdVenTextBox.TabIndex = 21;
            // 
            // IdProdLabel
            // 
            this.IdProdLabel.AutoSize = true;
            this.IdProdLabel.Location = new System.Drawing.Point(10, 287);
            this.IdProdLabel.Name = "IdProdLabel";
            this.IdProdLabel.TabIndex = 22;
            this.IdProdLabel.Text = "IDPROD:";
            // 
            // IdProdTextBox
            // 
            this.IdProdTextBox.Location = new System.Drawing.Point(70, 284);
            this.IdProdTextBox.Name = "IdProdTextBox";
            this.IdProdTextBox.Size = new System.Drawing.Size(216, 20);
            this.IdProdTextBox.TabIndex = 23;
            // 
            // Txcal1Label
            // 
            this.Txcal1Label.AutoSize = true;
            this.Txcal1Label.Location = new System.Drawing.Point(10, 311);
            this.Txcal1Label.Name = "Txcal1Label";
            this.Txcal1Label.TabIndex = 24;
            this.Txcal1Label.Text = "TXCAL1:";
            // 
            // Txcal1TextBox
            // 
            this.Txcal1TextBox.Location = new System.Drawing.Point(70, 308);
            this.Txcal1TextBox.Name = "Txcal1TextBox";
            this.Txcal1TextBox.Size = new System.Drawing.Size(216, 20);
            this.Txcal1TextBox.TabIndex = 25;
            // 
            // Txcal2Label
            // 
            this.Txcal2Label.AutoSize = true;
            this.Txcal2Label.Location = new System.Drawing.Point(10, 335);
            this.Txcal2Label.Name = "Txcal2Label";
            this.Txcal2Label.TabIndex = 26;
            this.Txcal2Label.Text = "TXCAL2:";
            // 
            // Txcal2TextBox
            // 
            this.Txcal2TextBox.Location = new System.Drawing.Point(70, 332);
            this.Txcal2TextBox.Name = "Txcal2TextBox";
            this.Txcal2TextBox.Size = new System.Drawing.Size(216, 20);
            this.Txcal2TextBox.TabIndex = 27;
            // 
            // Crc16Label
            // 
            this.Crc16Label.AutoSize = true;
            this.Crc16Label.Location = new System.Drawing.Point(10, 359);
            this.Crc16Label.Name = "Crc16Label";
            this.Crc16Label.TabIndex = 28;
            this.Crc16Label.Text = "CRC16:";
            // 
            // Crc16TextBox
            // 
            this.Crc16TextBox.Location = new System.Drawing.Point(70, 356);
            this.Crc16TextBox.Name = "Crc16TextBox";
            this.Crc16TextBox.ReadOnly = true;
            this.Crc16TextBox.Size = new System.Drawing.Size(216, 20);
            this.Crc16TextBox.TabIndex = 29;
            // 
            // NvrReadButton
            // 
            this.NvrReadButton.Location = new System.Drawing.Point(10, 380);
            this.NvrReadButton.Name = "NvrReadButton";
            this.NvrReadButton.Size = new System.Drawing.Size(88, 25);
            this.NvrReadButton.TabIndex = 30;
            this.NvrReadButton.Text = "Read";
            // 
            // NvrWriteButton
            // 
            this.NvrWriteButton.Location = new System.Drawing.Point(104, 380);
            this.NvrWriteButton.Name = "NvrWriteButton";
            this.NvrWriteButton.Size = new System.Drawing.Size(88, 25);
            this.NvrWriteButton.TabIndex = 31;
            this.NvrWriteButton.Text = "Write";
            // 
            // RfOptionsGroupBox
            // 
            this.RfOptionsGroupBox.Controls.Add(this.NormalTxPowerHeaderLabel);
            this.RfOptionsGroupBox.Controls.Add(this.LowTxPowerHeaderLabel);
            this.RfOptionsGroupBox.Controls.Add(this.Channel0Label);
            this.RfOptionsGroupBox.Controls.Add(this.NormalTxPowerCh0TextBox);
            this.RfOptionsGroupBox.Controls.Add(this.LowTxPowerCh0TextBox);
            this.RfOptionsGroupBox.Controls.Add(this.Channel1Label);
            this.RfOptionsGroupBox.Controls.Add(this.NormalTxPowerCh1TextBox);
            this.RfOptionsGroupBox.Controls.Add(this.LowTxPowerCh1TextBox);
            this.RfOptionsGroupBox.Controls.Add(this.Channel2Label);
            this.RfOptionsGroupBox.Controls.Add(this.NormalTxPowerCh2TextBox);
            this.RfOptionsGroupBox.Controls.Add(this.LowTxPowerCh2TextBox);
            this.RfOptionsGroupBox.Location = new System.Drawing.Point(614, 426);
            this.RfOptionsGroupBox.Name = "RfOptionsGroupBox";
            this.RfOptionsGroupBox.Size = new System.Drawing.Size(296, 128);
            this.RfOptionsGroupBox.TabIndex = 8;
            this.RfOptionsGroupBox.TabStop = false;
            this.RfOptionsGroupBox.Text = "RF options";
            // 
            // NormalTxPowerHeaderLabel
            // 
            this.NormalTxPowerHeaderLabel.AutoSize = true;
            this.NormalTxPowerHeaderLabel.Location = new System.Drawing.Point(110, 25);
            this.NormalTxPowerHeaderLabel.Name = "NormalTxPowerHeaderLabel";
            this.NormalTxPowerHeaderLabel.TabIndex = 0;
            this.NormalTxPowerHeaderLabel.Text = "Normal TX (hex)";
            // 
            // LowTxPowerHeaderLabel
            // 
            this.LowTxPowerHeaderLabel.AutoSize = true;
            this.LowTxPowerHeaderLabel.Location = new System.Drawing.Point(210, 25);
            this.LowTxPowerHeaderLabel.Name = "LowTxPowerHeaderLabel";
            this.LowTxPowerHeaderLabel.TabIndex = 1;
            this.LowTxPowerHeaderLabel.Text = "Low TX (hex)";
            // 
            // Channel0Label
            // 
            this.Channel0Label.AutoSize = true;
            this.Channel0Label.Location = new System.Drawing.Point(10, 47);
            this.Channel0Label.Name = "Channel0Label";
            this.Channel0Label.TabIndex = 2;
            this.Channel0Label.Text = "Channel 0:";
            // 
            // NormalTxPowerCh0TextBox
            // 
            this.NormalTxPowerCh0TextBox.Location = new System.Drawing.Point(110, 44);
            this.NormalTxPowerCh0TextBox.Name = "NormalTxPowerCh0TextBox";
            this.NormalTxPowerCh0TextBox.Size = new System.Drawing.Size(60, 20);
            this.NormalTxPowerCh0TextBox.TabIndex = 3;
            // 
            // LowTxPowerCh0TextBox
            // 
            this.LowTxPowerCh0TextBox.Location = new System.Drawing.Point(210, 44);
            this.LowTxPowerCh0TextBox.Name = "LowTxPowerCh0TextBox";
            this.LowTxPowerCh0TextBox.Size = new System.Drawing.Size(60, 20);
            this.LowTxPowerCh0TextBox.TabIndex = 4;
            // 
            // Channel1Label
            // 
            this.Channel1Label.AutoSize = true;
            this.Channel1Label.Location = new System.Drawing.Point(10, 75);
            this.Channel1Label.Name = "Channel1Label";
            this.Channel1Label.TabIndex = 5;
            this.Channel1Label.Text = "Channel 1:";
            // 
            // NormalTxPowerCh1TextBox
            // 
            this.NormalTxPowerCh1TextBox.Location = new System.Drawing.Point(110, 72);
            this.NormalTxPowerCh1TextBox.Name = "NormalTxPowerCh1TextBox";
            this.NormalTxPowerCh1TextBox.Size = new System.Drawing.Size(60, 20);
            this.NormalTxPowerCh1TextBox.TabIndex = 6;
            // 
            // LowTxPowerCh1TextBox
            // 
            this.LowTxPowerCh1TextBox.Location = new System.Drawing.Point(210, 72);
            this.LowTxPowerCh1TextBox.Name = "LowTxPowerCh1TextBox";
            this.LowTxPowerCh1TextBox.Size = new System.Drawing.Size(60, 20);
            this.LowTxPowerCh1TextBox.TabIndex = 7;
            // 
            // Channel2Label
            // 
            this.Channel2Label.AutoSize = true;
            this.Channel2Label.Location = new System.Drawing.Point(10, 103);
            this.Channel2Label.Name = "Channel2Label";
            this.Channel2Label.TabIndex = 8;
            this.Channel2Label.Text = "Channel 2:";
            // 
            // NormalTxPowerCh2TextBox
            // 
            this.NormalTxPowerCh2TextBox.Location = new System.Drawing.Point(110, 100);
            this.NormalTxPowerCh2TextBox.Name = "NormalTxPowerCh2TextBox";
            this.NormalTxPowerCh2TextBox.Size = new System.Drawing.Size(60, 20);
            this.NormalTxPowerCh2TextBox.TabIndex = 9;
            // 
            // LowTxPowerCh2TextBox
            // 
            this.LowTxPowerCh2TextBox.Location = new System.Drawing.Point(210, 100);
            this.LowTxPowerCh2TextBox.Name = "LowTxPowerCh2TextBox";
            this.LowTxPowerCh2TextBox.Size = new System.Drawing.Size(60, 20);
            this.LowTxPowerCh2TextBox.TabIndex = 10;
            // 
            // ZW050xForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(930, 580);
            this.KeyPreview = true;
            this.Text = "ZW050x";
            this.Controls.Add(this.tabControl);
            this.Name = "ZW050xForm";
            this.RfOptionsGroupBox.ResumeLayout(false);
            this.RfOptionsGroupBox.PerformLayout();
            this.NvrGroupBox.ResumeLayout(false);
            this.NvrGroupBox.PerformLayout();
            this.HomeIdGroupBox.ResumeLayout(false);
            this.HomeIdGroupBox.PerformLayout();
            this.LockBitsGroupBox.ResumeLayout(false);
            this.LockBitsGroupBox.PerformLayout();
            this.MtpGroupBox.ResumeLayout(false);
            this.MtpGroupBox.PerformLayout();
            this.InterfaceGroupBox.ResumeLayout(false);
            this.InterfaceGroupBox.PerformLayout();
            this.SramGroupBox.ResumeLayout(false);
            this.SramGroupBox.PerformLayout();
            this.EepromGroupBox.ResumeLayout(false);
            this.EepromGroupBox.PerformLayout();
            this.FlashGroupBox.ResumeLayout(false);
            this.FlashGroupBox.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox FlashGroupBox;
        private System.Windows.Forms.Label FlashHexFileLabel;
        public System.Windows.Forms.TextBox FlashHexFileNameTextBox;
        public System.Windows.Forms.Button FlashBrowseHexFileButton;
        public System.Windows.Forms.Button FlashEraseButton;
        public System.Windows.Forms.Button FlashReadButton;
        public System.Windows.Forms.Button FlashWriteButton;
        public System.Windows.Forms.Button FlashProgramButton;
        public System.Windows.Forms.Button FlashCompareButton;
        public System.Windows.Forms.Button CrcCheckButton;
        public System.Windows.Forms.Button FlashReadOptionsButton;
        public System.Windows.Forms.Button FlashWriteOptionsButton;
        public System.Windows.Forms.Button CalibrateAndProgramButton;
        private System.Windows.Forms.GroupBox EepromGroupBox;
        private System.Windows.Forms.Label EepromHexFileLabel;
        public System.Windows.Forms.TextBox EepromHexFileNameTextBox;
        public System.Windows.Forms.Button EepromBrowseHexFileButton;
        public System.Windows.Forms.Button EepromEraseButton;
        public System.Windows.Forms.Button EepromReadButton;
        public System.Windows.Forms.Button EepromProgramButton;
        public System.Windows.Forms.Button EepromCompareButton;
        private System.Windows.Forms.GroupBox SramGroupBox;
        private System.Windows.Forms.Label SramHexFileLabel;
        public System.Windows.Forms.TextBox SramHexFileNameTextBox;
        public System.Windows.Forms.Button SramBrowseHexFileButton;
        public System.Windows.Forms.Button SramReadButton;
        public System.Windows.Forms.Button SramWriteButton;
        public System.Windows.Forms.Button SramCompareButton;
        public System.Windows.Forms.Button SramWriteAndRunModeButton;
        public System.Windows.Forms.Button SramWriteAndExecOutOfSramButton;
        public System.Windows.Forms.Button SramWriteOptionsButton;
        private System.Windows.Forms.GroupBox InterfaceGroupBox;
        public System.Windows.Forms.RadioButton SpiRadioButton;
        public System.Windows.Forms.RadioButton UartRadioButton;
        public System.Windows.Forms.RadioButton I2cRadioButton;
        private System.Windows.Forms.GroupBox MtpGroupBox;
        private System.Windows.Forms.Label MtpHexFileLabel;
        public System.Windows.Forms.TextBox MtpHexFileNameTextBox;
        public System.Windows.Forms.Button MtpBrowseHexFileButton;
        public System.Windows.Forms.Button MtpReadButton;
        public System.Windows.Forms.Button MtpEraseButton;
        public System.Windows.Forms.Button MtpProgramButton;
        public System.Windows.Forms.Button MtpCompareButton;
        public System.Windows.Forms.CheckBox MtpAutoEraseCheckBox;
        private System.Windows.Forms.GroupBox LockBitsGroupBox;
        private System.Windows.Forms.Label ProtectSectorLabel;
        public System.Windows.Forms.TextBox ProtectSectorTextBox;
        public System.Windows.Forms.CheckBox ReadBackProtectionCheckBox;
        public System.Windows.Forms.CheckBox Autoprog0CheckBox;
        public System.Windows.Forms.CheckBox Autoprog1CheckBox;
        public System.Windows.Forms.Button LockBitsReadButton;
        public System.Windows.Forms.Button LockBitsSetButton;
        public System.Windows.Forms.Button LockBitsSetAPMButton;
        private System.Windows.Forms.GroupBox HomeIdGroupBox;
        private System.Windows.Forms.Label CurrentHomeIdLabel;
        public System.Windows.Forms.TextBox CurrentHomeIdTextBox;
        private System.Windows.Forms.Label ReadHomeIdLabel;
        public System.Windows.Forms.TextBox ReadHomeIdTextBox;
        public System.Windows.Forms.CheckBox AutoIncrementHomeIdCheckBox;
        private System.Windows.Forms.Label StartHomeIdLabel;
        public System.Windows.Forms.TextBox StartHomeIdTextBox;
        private System.Windows.Forms.Label EndHomeIdLabel;
        public System.Windows.Forms.TextBox EndHomeIdTextBox;
        public System.Windows.Forms.Button ReadHomeIdButton;
        public System.Windows.Forms.Button ChangeHomeIdButton;
        private System.Windows.Forms.GroupBox NvrGroupBox;
        private System.Windows.Forms.Label RevLabel;
        public System.Windows.Forms.TextBox RevTextBox;
        private System.Windows.Forms.Label CcalLabel;
        public System.Windows.Forms.TextBox CcalTextBox;
        private System.Windows.Forms.Label PinsLabel;
        public System.Windows.Forms.TextBox PinsTextBox;
        private System.Windows.Forms.Label NvmcsLabel;
        public System.Windows.Forms.TextBox NvmcsTextBox;
        private System.Windows.Forms.Label SawcLabel;
        public System.Windows.Forms.TextBox SawcTextBox;
        private System.Windows.Forms.Label SawbLabel;
        public System.Windows.Forms.TextBox SawbTextBox;
        private System.Windows.Forms.Label NvmtLabel;
        public System.Windows.Forms.TextBox NvmtTextBox;
        private System.Windows.Forms.Label NvmsLabel;
        public System.Windows.Forms.TextBox NvmsTextBox;
        private System.Windows.Forms.Label NvmpLabel;
        public System.Windows.Forms.TextBox NvmpTextBox;
        private System.Windows.Forms.Label UuidLabel;
        public System.Windows.Forms.TextBox UuidTextBox;
        private System.Windows.Forms.Label IdVenLabel;
        public System.Windows.Forms.TextBox IdVenTextBox;
        private System.Windows.Forms.Label IdProdLabel;
        public System.Windows.Forms.TextBox IdProdTextBox;
        private System.Windows.Forms.Label Txcal1Label;
        public System.Windows.Forms.TextBox Txcal1TextBox;
        private System.Windows.Forms.Label Txcal2Label;
        public System.Windows.Forms.TextBox Txcal2TextBox;
        private System.Windows.Forms.Label Crc16Label;
        public System.Windows.Forms.TextBox Crc16TextBox;
        public System.Windows.Forms.Button NvrReadButton;
        public System.Windows.Forms.Button NvrWriteButton;
        private System.Windows.Forms.GroupBox RfOptionsGroupBox;
        private System.Windows.Forms.Label NormalTxPowerHeaderLabel;
        private System.Windows.Forms.Label LowTxPowerHeaderLabel;
        private System.Windows.Forms.Label Channel0Label;
        public System.Windows.Forms.TextBox NormalTxPowerCh0TextBox;
        public System.Windows.Forms.TextBox LowTxPowerCh0TextBox;
        private System.Windows.Forms.Label Channel1Label;
        public System.Windows.Forms.TextBox NormalTxPowerCh1TextBox;
        public System.Windows.Forms.TextBox LowTxPowerCh1TextBox;
        private System.Windows.Forms.Label Channel2Label;
        public System.Windows.Forms.TextBox NormalTxPowerCh2TextBox;
        public System.Windows.Forms.TextBox LowTxPowerCh2TextBox;
    }
}
