// Designer part of the ZW010x window: control layout and the fields the actions use.
namespace Pridevex.ZWave.Programmer.UI
{
    partial class ZW010xForm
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
            this.FlashGroupBox = new System.Windows.Forms.GroupBox();
            this.FlashHexFileLabel = new System.Windows.Forms.Label();
            this.FlashHexFileNameTextBox = new System.Windows.Forms.TextBox();
            this.FlashBrowseHexFileButton = new System.Windows.Forms.Button();
            this.FlashEraseButton = new System.Windows.Forms.Button();
            this.FlashReadButton = new System.Windows.Forms.Button();
            this.FlashWriteButton = new System.Windows.Forms.Button();
            this.FlashProgramButton = new System.Windows.Forms.Button();
            this.FlashCompareButton = new System.Windows.Forms.Button();
            this.FlashReadOptionsButton = new System.Windows.Forms.Button();
            this.FlashWriteOptionsButton = new System.Windows.Forms.Button();
            this.EepromGroupBox = new System.Windows.Forms.GroupBox();
            this.EepromHexFileLabel = new System.Windows.Forms.Label();
            this.EepromHexFileNameTextBox = new System.Windows.Forms.TextBox();
            this.EepromBrowseHexFileButton = new System.Windows.Forms.Button();
            this.EepromEraseButton = new System.Windows.Forms.Button();
            this.EepromReadButton = new System.Windows.Forms.Button();
            this.EepromProgramButton = new System.Windows.Forms.Button();
            this.EepromCompareButton = new System.Windows.Forms.Button();
            this.HomeIdGroupBox = new System.Windows.Forms.GroupBox();
            this.CurrentHomeIdLabel = new System.Windows.Forms.Label();
            this.CurrentHomeIdTextBox = new System.Windows.Forms.TextBox();
            this.ReadHomeIdLabel = new System.Windows.Forms.Label();
            this.ReadHomeIdTextBox = new System.Windows.Forms.TextBox();
            this.AutoIncrementHomeIdCheckBox = new System.Windows.Forms.CheckBox();
            this.ReadHomeIdButton = new System.Windows.Forms.Button();
            this.ChangeHomeIdButton = new System.Windows.Forms.Button();
            this.RfOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.FrequencyLabel = new System.Windows.Forms.Label();
            this.DefaultRadioButton = new System.Windows.Forms.RadioButton();
            this.UsRadioButton = new System.Windows.Forms.RadioButton();
            this.EuRadioButton = new System.Windows.Forms.RadioButton();
            this.NormalTxPowerLabel = new System.Windows.Forms.Label();
            this.NormalTxPowerTextBox = new System.Windows.Forms.TextBox();
            this.LowTxPowerLabel = new System.Windows.Forms.Label();
            this.LowTxPowerTextBox = new System.Windows.Forms.TextBox();
            this.RxMatchLabel = new System.Windows.Forms.Label();
            this.RxMatchTextBox = new System.Windows.Forms.TextBox();
            this.TxMatchLabel = new System.Windows.Forms.Label();
            this.TxMatchTextBox = new System.Windows.Forms.TextBox();
            this.LockBitsGroupBox = new System.Windows.Forms.GroupBox();
            this.LockBitsDisableFlashReadCheckBox = new System.Windows.Forms.CheckBox();
            this.LockBitsBootBlockLockCheckBox = new System.Windows.Forms.CheckBox();
            this.LockBitsBootSectorSizeLabel = new System.Windows.Forms.Label();
            this.LockBitsBootSectorSizeComboBox = new System.Windows.Forms.ComboBox();
            this.LockBitsReadButton = new System.Windows.Forms.Button();
            this.LockBitsSetButton = new System.Windows.Forms.Button();
            this.FlashGroupBox.SuspendLayout();
            this.EepromGroupBox.SuspendLayout();
            this.HomeIdGroupBox.SuspendLayout();
            this.RfOptionsGroupBox.SuspendLayout();
            this.LockBitsGroupBox.SuspendLayout();
            this.SuspendLayout();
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
            this.FlashGroupBox.Controls.Add(this.FlashReadOptionsButton);
            this.FlashGroupBox.Controls.Add(this.FlashWriteOptionsButton);
            this.FlashGroupBox.Location = new System.Drawing.Point(8, 8);
            this.FlashGroupBox.Name = "FlashGroupBox";
            this.FlashGroupBox.Size = new System.Drawing.Size(440, 118);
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
            this.FlashHexFileNameTextBox.Location = new System.Drawing.Point(70, 22);
            this.FlashHexFileNameTextBox.Name = "FlashHexFileNameTextBox";
            this.FlashHexFileNameTextBox.Size = new System.Drawing.Size(270, 20);
            this.FlashHexFileNameTextBox.TabIndex = 1;
            // 
            // FlashBrowseHexFileButton
            // 
            this.FlashBrowseHexFileButton.Location = new System.Drawing.Point(346, 20);
            this.FlashBrowseHexFileButton.Name = "FlashBrowseHexFileButton";
            this.FlashBrowseHexFileButton.Size = new System.Drawing.Size(84, 25);
            this.FlashBrowseHexFileButton.TabIndex = 2;
            this.FlashBrowseHexFileButton.Text = "Browse...";
            // 
            // FlashEraseButton
            // 
            this.FlashEraseButton.Location = new System.Drawing.Point(10, 52);
            this.FlashEraseButton.Name = "FlashEraseButton";
            this.FlashEraseButton.Size = new System.Drawing.Size(80, 25);
            this.FlashEraseButton.TabIndex = 3;
            this.FlashEraseButton.Text = "Erase";
            // 
            // FlashReadButton
            // 
            this.FlashReadButton.Location = new System.Drawing.Point(95, 52);
            this.FlashReadButton.Name = "FlashReadButton";
            this.FlashReadButton.Size = new System.Drawing.Size(80, 25);
            this.FlashReadButton.TabIndex = 4;
            this.FlashReadButton.Text = "Read";
            // 
            // FlashWriteButton
            // 
            this.FlashWriteButton.Location = new System.Drawing.Point(180, 52);
            this.FlashWriteButton.Name = "FlashWriteButton";
            this.FlashWriteButton.Size = new System.Drawing.Size(80, 25);
            this.FlashWriteButton.TabIndex = 5;
            this.FlashWriteButton.Text = "Write";
            // 
            // FlashProgramButton
            // 
            this.FlashProgramButton.Location = new System.Drawing.Point(265, 52);
            this.FlashProgramButton.Name = "FlashProgramButton";
            this.FlashProgramButton.Size = new System.Drawing.Size(80, 25);
            this.FlashProgramButton.TabIndex = 6;
            this.FlashProgramButton.Text = "Program";
            // 
            // FlashCompareButton
            // 
            this.FlashCompareButton.Location = new System.Drawing.Point(350, 52);
            this.FlashCompareButton.Name = "FlashCompareButton";
            this.FlashCompareButton.Size = new System.Drawing.Size(80, 25);
            this.FlashCompareButton.TabIndex = 7;
            this.FlashCompareButton.Text = "Compare";
            // 
            // FlashReadOptionsButton
            // 
            this.FlashReadOptionsButton.Location = new System.Drawing.Point(10, 82);
            this.FlashReadOptionsButton.Name = "FlashReadOptionsButton";
            this.FlashReadOptionsButton.Size = new System.Drawing.Size(125, 25);
            this.FlashReadOptionsButton.TabIndex = 8;
            this.FlashReadOptionsButton.Text = "Read options";
            // 
            // FlashWriteOptionsButton
            // 
            this.FlashWriteOptionsButton.Location = new System.Drawing.Point(140, 82);
            this.FlashWriteOptionsButton.Name = "FlashWriteOptionsButton";
            this.FlashWriteOptionsButton.Size = new System.Drawing.Size(125, 25);
            this.FlashWriteOptionsButton.TabIndex = 9;
            this.FlashWriteOptionsButton.Text = "Write options";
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
            this.EepromGroupBox.Location = new System.Drawing.Point(8, 134);
            this.EepromGroupBox.Name = "EepromGroupBox";
            this.EepromGroupBox.Size = new System.Drawing.Size(440, 88);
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
            this.EepromHexFileNameTextBox.Location = new System.Drawing.Point(70, 22);
            this.EepromHexFileNameTextBox.Name = "EepromHexFileNameTextBox";
            this.EepromHexFileNameTextBox.Size = new System.Drawing.Size(270, 20);
            this.EepromHexFileNameTextBox.TabIndex = 1;
            // 
            // EepromBrowseHexFileButton
            // 
            this.EepromBrowseHexFileButton.Location = new System.Drawing.Point(346, 20);
            this.EepromBrowseHexFileButton.Name = "EepromBrowseHexFileButton";
            this.EepromBrowseHexFileButton.Size = new System.Drawing.Size(84, 25);
            this.EepromBrowseHexFileButton.TabIndex = 2;
            this.EepromBrowseHexFileButton.Text = "Browse...";
            // 
            // EepromEraseButton
            // 
            this.EepromEraseButton.Location = new System.Drawing.Point(10, 52);
            this.EepromEraseButton.Name = "EepromEraseButton";
            this.EepromEraseButton.Size = new System.Drawing.Size(80, 25);
            this.EepromEraseButton.TabIndex = 3;
            this.EepromEraseButton.Text = "Erase";
            // 
            // EepromReadButton
            // 
            this.EepromReadButton.Location = new System.Drawing.Point(95, 52);
            this.EepromReadButton.Name = "EepromReadButton";
            this.EepromReadButton.Size = new System.Drawing.Size(80, 25);
            this.EepromReadButton.TabIndex = 4;
            this.EepromReadButton.Text = "Read";
            // 
            // EepromProgramButton
            // 
            this.EepromProgramButton.Location = new System.Drawing.Point(180, 52);
            this.EepromProgramButton.Name = "EepromProgramButton";
            this.EepromProgramButton.Size = new System.Drawing.Size(80, 25);
            this.EepromProgramButton.TabIndex = 5;
            this.EepromProgramButton.Text = "Program";
            // 
            // EepromCompareButton
            // 
            this.EepromCompareButton.Location = new System.Drawing.Point(265, 52);
            this.EepromCompareButton.Name = "EepromCompareButton";
            this.EepromCompareButton.Size = new System.Drawing.Size(80, 25);
            this.EepromCompareButton.TabIndex = 6;
            this.EepromCompareButton.Text = "Compare";
            // 
            // HomeIdGroupBox
            // 
            this.HomeIdGroupBox.Controls.Add(this.CurrentHomeIdLabel);
            this.HomeIdGroupBox.Controls.Add(this.CurrentHomeIdTextBox);
            this.HomeIdGroupBox.Controls.Add(this.ReadHomeIdLabel);
            this.HomeIdGroupBox.Controls.Add(this.ReadHomeIdTextBox);
            this.HomeIdGroupBox.Controls.Add(this.AutoIncrementHomeIdCheckBox);
            this.HomeIdGroupBox.Controls.Add(this.ReadHomeIdButton);
            this.HomeIdGroupBox.Controls.Add(this.ChangeHomeIdButton);
            this.HomeIdGroupBox.Location = new System.Drawing.Point(8, 230);
            this.HomeIdGroupBox.Name = "HomeIdGroupBox";
            this.HomeIdGroupBox.Size = new System.Drawing.Size(440, 112);
            this.HomeIdGroupBox.TabIndex = 2;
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
            this.CurrentHomeIdTextBox.Location = new System.Drawing.Point(120, 22);
            this.CurrentHomeIdTextBox.Name = "CurrentHomeIdTextBox";
            this.CurrentHomeIdTextBox.Size = new System.Drawing.Size(90, 20);
            this.CurrentHomeIdTextBox.TabIndex = 1;
            // 
            // ReadHomeIdLabel
            // 
            this.ReadHomeIdLabel.AutoSize = true;
            this.ReadHomeIdLabel.Location = new System.Drawing.Point(225, 25);
            this.ReadHomeIdLabel.Name = "ReadHomeIdLabel";
            this.ReadHomeIdLabel.TabIndex = 2;
            this.ReadHomeIdLabel.Text = "Read Home ID:";
            // 
            // ReadHomeIdTextBox
            // 
            this.ReadHomeIdTextBox.Location = new System.Drawing.Point(320, 22);
            this.ReadHomeIdTextBox.Name = "ReadHomeIdTextBox";
            this.ReadHomeIdTextBox.ReadOnly = true;
            this.ReadHomeIdTextBox.Size = new System.Drawing.Size(90, 20);
            this.ReadHomeIdTextBox.TabIndex = 3;
            // 
            // AutoIncrementHomeIdCheckBox
            // 
            this.AutoIncrementHomeIdCheckBox.Location = new System.Drawing.Point(10, 50);
            this.AutoIncrementHomeIdCheckBox.Name = "AutoIncrementHomeIdCheckBox";
            this.AutoIncrementHomeIdCheckBox.Size = new System.Drawing.Size(250, 20);
            this.AutoIncrementHomeIdCheckBox.TabIndex = 4;
            this.AutoIncrementHomeIdCheckBox.Text = "Auto increment Home ID";
            // 
            // ReadHomeIdButton
            // 
            this.ReadHomeIdButton.Location = new System.Drawing.Point(10, 76);
            this.ReadHomeIdButton.Name = "ReadHomeIdButton";
            this.ReadHomeIdButton.Size = new System.Drawing.Size(100, 25);
            this.ReadHomeIdButton.TabIndex = 5;
            this.ReadHomeIdButton.Text = "Read";
            // 
            // ChangeHomeIdButton
            // 
            this.ChangeHomeIdButton.Location = new System.Drawing.Point(115, 76);
            this.ChangeHomeIdButton.Name = "ChangeHomeIdButton";
            this.ChangeHomeIdButton.Size = new System.Drawing.Size(100, 25);
            this.ChangeHomeIdButton.TabIndex = 6;
            this.ChangeHomeIdButton.Text = "Change";
            // 
            // RfOptionsGroupBox
            // 
            this.RfOptionsGroupBox.Controls.Add(this.FrequencyLabel);
            this.RfOptionsGroupBox.Controls.Add(this.DefaultRadioButton);
            this.RfOptionsGroupBox.Controls.Add(this.UsRadioButton);
            this.RfOptionsGroupBox.Controls.Add(this.EuRadioButton);
            this.RfOptionsGroupBox.Controls.Add(this.NormalTxPowerLabel);
            this.RfOptionsGroupBox.Controls.Add(this.NormalTxPowerTextBox);
            this.RfOptionsGroupBox.Controls.Add(this.LowTxPowerLabel);
            this.RfOptionsGroupBox.Controls.Add(this.LowTxPowerTextBox);
            this.RfOptionsGroupBox.Controls.Add(this.RxMatchLabel);
            this.RfOptionsGroupBox.Controls.Add(this.RxMatchTextBox);
            this.RfOptionsGroupBox.Controls.Add(this.TxMatchLabel);
            this.RfOptionsGroupBox.Controls.Add(this.TxMatchTextBox);
            this.RfOptionsGroupBox.Location = new System.Drawing.Point(456, 8);
            this.RfOptionsGroupBox.Name = "RfOptionsGroupBox";
            this.RfOptionsGroupBox.Size = new System.Drawing.Size(320, 176);
            this.RfOptionsGroupBox.TabIndex = 3;
            this.RfOptionsGroupBox.TabStop = false;
            this.RfOptionsGroupBox.Text = "RF options";
            // 
            // FrequencyLabel
            // 
            this.FrequencyLabel.AutoSize = true;
            this.FrequencyLabel.Location = new System.Drawing.Point(10, 25);
            this.FrequencyLabel.Name = "FrequencyLabel";
            this.FrequencyLabel.TabIndex = 0;
            this.FrequencyLabel.Text = "Frequency:";
            // 
            // DefaultRadioButton
            // 
            this.DefaultRadioButton.Location = new System.Drawing.Point(90, 22);
            this.DefaultRadioButton.Name = "DefaultRadioButton";
            this.DefaultRadioButton.Checked = true;
            this.DefaultRadioButton.TabStop = true;
            this.DefaultRadioButton.Size = new System.Drawing.Size(70, 20);
            this.DefaultRadioButton.TabIndex = 1;
            this.DefaultRadioButton.Text = "Default";
            // 
            // UsRadioButton
            // 
            this.UsRadioButton.Location = new System.Drawing.Point(165, 22);
            this.UsRadioButton.Name = "UsRadioButton";
            this.UsRadioButton.Size = new System.Drawing.Size(50, 20);
            this.UsRadioButton.TabIndex = 2;
            this.UsRadioButton.Text = "US";
            // 
            // EuRadioButton
            // 
            this.EuRadioButton.Location = new System.Drawing.Point(220, 22);
            this.EuRadioButton.Name = "EuRadioButton";
            this.EuRadioButton.Size = new System.Drawing.Size(50, 20);
            this.EuRadioButton.TabIndex = 3;
            this.EuRadioButton.Text = "EU";
            // 
            // NormalTxPowerLabel
            // 
            this.NormalTxPowerLabel.AutoSize = true;
            this.NormalTxPowerLabel.Location = new System.Drawing.Point(10, 55);
            this.NormalTxPowerLabel.Name = "NormalTxPowerLabel";
            this.NormalTxPowerLabel.TabIndex = 4;
            this.NormalTxPowerLabel.Text = "Normal TX power (hex):";
            // 
            // NormalTxPowerTextBox
            // 
            this.NormalTxPowerTextBox.Location = new System.Drawing.Point(190, 52);
            this.NormalTxPowerTextBox.Name = "NormalTxPowerTextBox";
            this.NormalTxPowerTextBox.Size = new System.Drawing.Size(60, 20);
            this.NormalTxPowerTextBox.TabIndex = 5;
            // 
            // LowTxPowerLabel
            // 
            this.LowTxPowerLabel.AutoSize = true;
            this.LowTxPowerLabel.Location = new System.Drawing.Point(10, 83);
            this.LowTxPowerLabel.Name = "LowTxPowerLabel";
            this.LowTxPowerLabel.TabIndex = 6;
            this.LowTxPowerLabel.Text = "Low TX power (hex):";
            // 
            // LowTxPowerTextBox
            // 
            this.LowTxPowerTextBox.Location = new System.Drawing.Point(190, 80);
            this.LowTxPowerTextBox.Name = "LowTxPowerTextBox";
            this.LowTxPowerTextBox.Size = new System.Drawing.Size(60, 20);
            this.LowTxPowerTextBox.TabIndex = 7;
            // 
            // RxMatchLabel
            // 
            this.RxMatchLabel.AutoSize = true;
            this.RxMatchLabel.Location = new System.Drawing.Point(10, 111);
            this.RxMatchLabel.Name = "RxMatchLabel";
            this.RxMatchLabel.TabIndex = 8;
            this.RxMatchLabel.Text = "RX match (hex):";
            // 
            // RxMatchTextBox
            // 
            this.RxMatchTextBox.Location = new System.Drawing.Point(190, 108);
            this.RxMatchTextBox.Name = "RxMatchTextBox";
            this.RxMatchTextBox.Size = new System.Drawing.Size(60, 20);
            this.RxMatchTextBox.TabIndex = 9;
            // 
            // TxMatchLabel
            // 
            this.TxMatchLabel.AutoSize = true;
            this.TxMatchLabel.Location = new System.Drawing.Point(10, 139);
            this.TxMatchLabel.Name = "TxMatchLabel";
            this.TxMatchLabel.TabIndex = 10;
            this.TxMatchLabel.Text = "TX match (hex):";
            // 
            // TxMatchTextBox
            // 
            this.TxMatchTextBox.Location = new System.Drawing.Point(190, 136);
            this.TxMatchTextBox.Name = "TxMatchTextBox";
            this.TxMatchTextBox.Size = new System.Drawing.Size(60, 20);
            this.TxMatchTextBox.TabIndex = 11;
            // 
            // LockBitsGroupBox
            // 
            this.LockBitsGroupBox.Controls.Add(this.LockBitsDisableFlashReadCheckBox);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsBootBlockLockCheckBox);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsBootSectorSizeLabel);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsBootSectorSizeComboBox);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsReadButton);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsSetButton);
            this.LockBitsGroupBox.Location = new System.Drawing.Point(456, 192);
            this.LockBitsGroupBox.Name = "LockBitsGroupBox";
            this.LockBitsGroupBox.Size = new System.Drawing.Size(320, 140);
            this.LockBitsGroupBox.TabIndex = 4;
            this.LockBitsGroupBox.TabStop = false;
            this.LockBitsGroupBox.Text = "Lock bits";
            // 
            // LockBitsDisableFlashReadCheckBox
            // 
            this.LockBitsDisableFlashReadCheckBox.Location = new System.Drawing.Point(10, 22);
            this.LockBitsDisableFlashReadCheckBox.Name = "LockBitsDisableFlashReadCheckBox";
            this.LockBitsDisableFlashReadCheckBox.Size = new System.Drawing.Size(250, 20);
            this.LockBitsDisableFlashReadCheckBox.TabIndex = 0;
            this.LockBitsDisableFlashReadCheckBox.Text = "Disable flash read";
            // 
            // LockBitsBootBlockLockCheckBox
            // 
            this.LockBitsBootBlockLockCheckBox.Location = new System.Drawing.Point(10, 46);
            this.LockBitsBootBlockLockCheckBox.Name = "LockBitsBootBlockLockCheckBox";
            this.LockBitsBootBlockLockCheckBox.Size = new System.Drawing.Size(250, 20);
            this.LockBitsBootBlockLockCheckBox.TabIndex = 1;
            this.LockBitsBootBlockLockCheckBox.Text = "Lock boot block";
            // 
            // LockBitsBootSectorSizeLabel
            // 
            this.LockBitsBootSectorSizeLabel.AutoSize = true;
            this.LockBitsBootSectorSizeLabel.Location = new System.Drawing.Point(10, 77);
            this.LockBitsBootSectorSizeLabel.Name = "LockBitsBootSectorSizeLabel";
            this.LockBitsBootSectorSizeLabel.TabIndex = 2;
            this.LockBitsBootSectorSizeLabel.Text = "Boot sector size:";
            // 
            // LockBitsBootSectorSizeComboBox
            // 
            this.LockBitsBootSectorSizeComboBox.Location = new System.Drawing.Point(120, 74);
            this.LockBitsBootSectorSizeComboBox.Name = "LockBitsBootSectorSizeComboBox";
            this.LockBitsBootSectorSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LockBitsBootSectorSizeComboBox.FormattingEnabled = true;
            this.LockBitsBootSectorSizeComboBox.Size = new System.Drawing.Size(120, 21);
            this.LockBitsBootSectorSizeComboBox.TabIndex = 3;
            // 
            // LockBitsReadButton
            // 
            this.LockBitsReadButton.Location = new System.Drawing.Point(10, 104);
            this.LockBitsReadButton.Name = "LockBitsReadButton";
            this.LockBitsReadButton.Size = new System.Drawing.Size(100, 25);
            this.LockBitsReadButton.TabIndex = 4;
            this.LockBitsReadButton.Text = "Read";
            // 
            // LockBitsSetButton
            // 
            this.LockBitsSetButton.Location = new System.Drawing.Point(115, 104);
            this.LockBitsSetButton.Name = "LockBitsSetButton";
            this.LockBitsSetButton.Size = new System.Drawing.Size(100, 25);
            this.LockBitsSetButton.TabIndex = 5;
            this.LockBitsSetButton.Text = "Set";
            // 
            // ZW010xForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 350);
            this.KeyPreview = true;
            this.Text = "ZW010x";
            this.Controls.Add(this.FlashGroupBox);
            this.Controls.Add(this.EepromGroupBox);
            this.Controls.Add(this.HomeIdGroupBox);
            this.Controls.Add(this.RfOptionsGroupBox);
            this.Controls.Add(this.LockBitsGroupBox);
            this.Name = "ZW010xForm";
            this.LockBitsGroupBox.ResumeLayout(false);
            this.LockBitsGroupBox.PerformLayout();
            this.RfOptionsGroupBox.ResumeLayout(false);
            this.RfOptionsGroupBox.PerformLayout();
            this.HomeIdGroupBox.ResumeLayout(false);
            this.HomeIdGroupBox.PerformLayout();
            this.EepromGroupBox.ResumeLayout(false);
            this.EepromGroupBox.PerformLayout();
            this.FlashGroupBox.ResumeLayout(false);
            this.FlashGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox FlashGroupBox;
        private System.Windows.Forms.Label FlashHexFileLabel;
        public System.Windows.Forms.TextBox FlashHexFileNameTextBox;
        public System.Windows.Forms.Button FlashBrowseHexFileButton;
        public System.Windows.Forms.Button FlashEraseButton;
        public System.Windows.Forms.Button FlashReadButton;
        public System.Windows.Forms.Button FlashWriteButton;
        public System.Windows.Forms.Button FlashProgramButton;
        public System.Windows.Forms.Button FlashCompareButton;
        public System.Windows.Forms.Button FlashReadOptionsButton;
        public System.Windows.Forms.Button FlashWriteOptionsButton;
        private System.Windows.Forms.GroupBox EepromGroupBox;
        private System.Windows.Forms.Label EepromHexFileLabel;
        public System.Windows.Forms.TextBox EepromHexFileNameTextBox;
        public System.Windows.Forms.Button EepromBrowseHexFileButton;
        public System.Windows.Forms.Button EepromEraseButton;
        public System.Windows.Forms.Button EepromReadButton;
        public System.Windows.Forms.Button EepromProgramButton;
        public System.Windows.Forms.Button EepromCompareButton;
        private System.Windows.Forms.GroupBox HomeIdGroupBox;
        private System.Windows.Forms.Label CurrentHomeIdLabel;
        public System.Windows.Forms.TextBox CurrentHomeIdTextBox;
        private System.Windows.Forms.Label ReadHomeIdLabel;
        public System.Windows.Forms.TextBox ReadHomeIdTextBox;
        public System.Windows.Forms.CheckBox AutoIncrementHomeIdCheckBox;
        public System.Windows.Forms.Button ReadHomeIdButton;
        public System.Windows.Forms.Button ChangeHomeIdButton;
        private System.Windows.Forms.GroupBox RfOptionsGroupBox;
        private System.Windows.Forms.Label FrequencyLabel;
        public System.Windows.Forms.RadioButton DefaultRadioButton;
        public System.Windows.Forms.RadioButton UsRadioButton;
        public System.Windows.Forms.RadioButton EuRadioButton;
        private System.Windows.Forms.Label NormalTxPowerLabel;
        public System.Windows.Forms.TextBox NormalTxPowerTextBox;
        private System.Windows.Forms.Label LowTxPowerLabel;
        public System.Windows.Forms.TextBox LowTxPowerTextBox;
        private System.Windows.Forms.Label RxMatchLabel;
        public System.Windows.Forms.TextBox RxMatchTextBox;
        private System.Windows.Forms.Label TxMatchLabel;
        public System.Windows.Forms.TextBox TxMatchTextBox;
        private System.Windows.Forms.GroupBox LockBitsGroupBox;
        public System.Windows.Forms.CheckBox LockBitsDisableFlashReadCheckBox;
        public System.Windows.Forms.CheckBox LockBitsBootBlockLockCheckBox;
        private System.Windows.Forms.Label LockBitsBootSectorSizeLabel;
        public System.Windows.Forms.ComboBox LockBitsBootSectorSizeComboBox;
        public System.Windows.Forms.Button LockBitsReadButton;
        public System.Windows.Forms.Button LockBitsSetButton;
    }
}
