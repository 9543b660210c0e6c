// Designer part of the ZW040x window: control layout and the fields the actions use.
namespace Pridevex.ZWave.Programmer.UI
{
    partial class ZW040xForm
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
            this.CalibrateAndProgramButton = new System.Windows.Forms.Button();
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
            this.CalibrationValueLabel = new System.Windows.Forms.Label();
            this.CalibrationValueTextBox = new System.Windows.Forms.TextBox();
            this.LockBitsGroupBox = new System.Windows.Forms.GroupBox();
            this.DisableChipReadBackCheckBox = new System.Windows.Forms.CheckBox();
            this.DisableDevModeCheckBox = new System.Windows.Forms.CheckBox();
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
            this.FlashGroupBox.Controls.Add(this.CalibrateAndProgramButton);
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
            // CalibrateAndProgramButton
            // 
            this.CalibrateAndProgramButton.Location = new System.Drawing.Point(270, 82);
            this.CalibrateAndProgramButton.Name = "CalibrateAndProgramButton";
            this.CalibrateAndProgramButton.Size = new System.Drawing.Size(160, 25);
            this.CalibrateAndProgramButton.TabIndex = 10;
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
            this.RfOptionsGroupBox.Controls.Add(this.CalibrationValueLabel);
            this.RfOptionsGroupBox.Controls.Add(this.CalibrationValueTextBox);
            this.RfOptionsGroupBox.Location = new System.Drawing.Point(456, 8);
            this.RfOptionsGroupBox.Name = "RfOptionsGroupBox";
            this.RfOptionsGroupBox.Size = new System.Drawing.Size(320, 160);
            this.RfOptionsGroupBox.TabIndex = 3;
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
            // CalibrationValueLabel
            // 
            this.CalibrationValueLabel.AutoSize = true;
            this.CalibrationValueLabel.Location = new System.Drawing.Point(10, 131);
            this.CalibrationValueLabel.Name = "CalibrationValueLabel";
            this.CalibrationValueLabel.TabIndex = 11;
            this.CalibrationValueLabel.Text = "Calibration value (hex):";
            // 
            // CalibrationValueTextBox
            // 
            this.CalibrationValueTextBox.Location = new System.Drawing.Point(160, 128);
            this.CalibrationValueTextBox.Name = "CalibrationValueTextBox";
            this.CalibrationValueTextBox.Size = new System.Drawing.Size(60, 20);
            this.CalibrationValueTextBox.TabIndex = 12;
            // 
            // LockBitsGroupBox
            // 
            this.LockBitsGroupBox.Controls.Add(this.DisableChipReadBackCheckBox);
            this.LockBitsGroupBox.Controls.Add(this.DisableDevModeCheckBox);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsReadButton);
            this.LockBitsGroupBox.Controls.Add(this.LockBitsSetButton);
            this.LockBitsGroupBox.Location = new System.Drawing.Point(456, 176);
            this.LockBitsGroupBox.Name = "LockBitsGroupBox";
            this.LockBitsGroupBox.Size = new System.Drawing.Size(320, 110);
            this.LockBitsGroupBox.TabIndex = 4;
            this.LockBitsGroupBox.TabStop = false;
            this.LockBitsGroupBox.Text = "Lock bits";
            // 
            // DisableChipReadBackCheckBox
            // 
            this.DisableChipReadBackCheckBox.Location = new System.Drawing.Point(10, 22);
            this.DisableChipReadBackCheckBox.Name = "DisableChipReadBackCheckBox";
            this.DisableChipReadBackCheckBox.Size = new System.Drawing.Size(250, 20);
            this.DisableChipReadBackCheckBox.TabIndex = 0;
            this.DisableChipReadBackCheckBox.Text = "Disable chip read back";
            // 
            // DisableDevModeCheckBox
            // 
            this.DisableDevModeCheckBox.Location = new System.Drawing.Point(10, 46);
            this.DisableDevModeCheckBox.Name = "DisableDevModeCheckBox";
            this.DisableDevModeCheckBox.Size = new System.Drawing.Size(250, 20);
            this.DisableDevModeCheckBox.TabIndex = 1;
            this.DisableDevModeCheckBox.Text = "Disable development mode";
            // 
            // LockBitsReadButton
            // 
            this.LockBitsReadButton.Location = new System.Drawing.Point(10, 74);
            this.LockBitsReadButton.Name = "LockBitsReadButton";
            this.LockBitsReadButton.Size = new System.Drawing.Size(100, 25);
            this.LockBitsReadButton.TabIndex = 2;
            this.LockBitsReadButton.Text = "Read";
            // 
            // LockBitsSetButton
            // 
            this.LockBitsSetButton.Location = new System.Drawing.Point(115, 74);
            this.LockBitsSetButton.Name = "LockBitsSetButton";
            this.LockBitsSetButton.Size = new System.Drawing.Size(100, 25);
            this.LockBitsSetButton.TabIndex = 3;
            this.LockBitsSetButton.Text = "Set";
            // 
            // ZW040xForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(784, 350);
            this.KeyPreview = true;
            this.Text = "ZW040x";
            this.Controls.Add(this.FlashGroupBox);
            this.Controls.Add(this.EepromGroupBox);
            this.Controls.Add(this.HomeIdGroupBox);
            this.Controls.Add(this.RfOptionsGroupBox);
            this.Controls.Add(this.LockBitsGroupBox);
            this.Name = "ZW040xForm";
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
        public System.Windows.Forms.Button CalibrateAndProgramButton;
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
        private System.Windows.Forms.Label CalibrationValueLabel;
        public System.Windows.Forms.TextBox CalibrationValueTextBox;
        private System.Windows.Forms.GroupBox LockBitsGroupBox;
        public System.Windows.Forms.CheckBox DisableChipReadBackCheckBox;
        public System.Windows.Forms.CheckBox DisableDevModeCheckBox;
        public System.Windows.Forms.Button LockBitsReadButton;
        public System.Windows.Forms.Button LockBitsSetButton;
    }
}
