// Designer part of the settings dialog: the controls MainFormActions fills and reads.
namespace Pridevex.ZWave.Programmer.UI
{
    partial class SettingsForm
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
            this.InterfaceGroupBox = new System.Windows.Forms.GroupBox();
            this.InterfaceComboBox = new System.Windows.Forms.ComboBox();
            this.ProgrammingGroupBox = new System.Windows.Forms.GroupBox();
            this.HoldDeviceInResetCheckBox = new System.Windows.Forms.CheckBox();
            this.WriteOnPcbButtonCheckBox = new System.Windows.Forms.CheckBox();
            this.ResetChipAfterProgrammingCheckBox = new System.Windows.Forms.CheckBox();
            this.StartupGroupBox = new System.Windows.Forms.GroupBox();
            this.DetectTargetOnStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowHexFilesPathCheckBox = new System.Windows.Forms.CheckBox();
            this.FilesGroupBox = new System.Windows.Forms.GroupBox();
            this.CalibrationHexPathLabel = new System.Windows.Forms.Label();
            this.CalibrationHexPathTextBox = new System.Windows.Forms.TextBox();
            this.EEPROMSizeLabel = new System.Windows.Forms.Label();
            this.EEPROMSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.InterfaceGroupBox.SuspendLayout();
            this.ProgrammingGroupBox.SuspendLayout();
            this.StartupGroupBox.SuspendLayout();
            this.FilesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EEPROMSizeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // InterfaceGroupBox
            // 
            this.InterfaceGroupBox.Controls.Add(this.InterfaceComboBox);
            this.InterfaceGroupBox.Location = new System.Drawing.Point(8, 8);
            this.InterfaceGroupBox.Name = "InterfaceGroupBox";
            this.InterfaceGroupBox.Size = new System.Drawing.Size(400, 52);
            this.InterfaceGroupBox.TabIndex = 0;
            this.InterfaceGroupBox.TabStop = false;
            this.InterfaceGroupBox.Text = "Programming interface";
            // 
            // InterfaceComboBox
            // 
            this.InterfaceComboBox.Location = new System.Drawing.Point(10, 22);
            this.InterfaceComboBox.Name = "InterfaceComboBox";
            this.InterfaceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InterfaceComboBox.FormattingEnabled = true;
            this.InterfaceComboBox.Size = new System.Drawing.Size(380, 21);
            this.InterfaceComboBox.TabIndex = 0;
            // 
            // ProgrammingGroupBox
            // 
            this.ProgrammingGroupBox.Controls.Add(this.HoldDeviceInResetCheckBox);
            this.ProgrammingGroupBox.Controls.Add(this.WriteOnPcbButtonCheckBox);
            this.ProgrammingGroupBox.Controls.Add(this.ResetChipAfterProgrammingCheckBox);
            this.ProgrammingGroupBox.Location = new System.Drawing.Point(8, 68);
            this.ProgrammingGroupBox.Name = "ProgrammingGroupBox";
            this.ProgrammingGroupBox.Size = new System.Drawing.Size(400, 96);
            this.ProgrammingGroupBox.TabIndex = 1;
            this.ProgrammingGroupBox.TabStop = false;
            this.ProgrammingGroupBox.Text = "Programming";
            // 
            // HoldDeviceInResetCheckBox
            // 
            this.HoldDeviceInResetCheckBox.Location = new System.Drawing.Point(10, 22);
            this.HoldDeviceInResetCheckBox.Name = "HoldDeviceInResetCheckBox";
            this.HoldDeviceInResetCheckBox.Size = new System.Drawing.Size(380, 20);
            this.HoldDeviceInResetCheckBox.TabIndex = 0;
            this.HoldDeviceInResetCheckBox.Text = "Hold device in reset after an operation";
            // 
            // WriteOnPcbButtonCheckBox
            // 
            this.WriteOnPcbButtonCheckBox.Location = new System.Drawing.Point(10, 46);
            this.WriteOnPcbButtonCheckBox.Name = "WriteOnPcbButtonCheckBox";
            this.WriteOnPcbButtonCheckBox.Size = new System.Drawing.Size(380, 20);
            this.WriteOnPcbButtonCheckBox.TabIndex = 1;
            this.WriteOnPcbButtonCheckBox.Text = "Write when the button on the PCB is pressed";
            // 
            // ResetChipAfterProgrammingCheckBox
            // 
            this.ResetChipAfterProgrammingCheckBox.Location = new System.Drawing.Point(10, 70);
            this.ResetChipAfterProgrammingCheckBox.Name = "ResetChipAfterProgrammingCheckBox";
            this.ResetChipAfterProgrammingCheckBox.Size = new System.Drawing.Size(380, 20);
            this.ResetChipAfterProgrammingCheckBox.TabIndex = 2;
            this.ResetChipAfterProgrammingCheckBox.Text = "Reset chip after programming";
            // 
            // StartupGroupBox
            // 
            this.StartupGroupBox.Controls.Add(this.DetectTargetOnStartupCheckBox);
            this.StartupGroupBox.Controls.Add(this.ShowHexFilesPathCheckBox);
            this.StartupGroupBox.Location = new System.Drawing.Point(8, 172);
            this.StartupGroupBox.Name = "StartupGroupBox";
            this.StartupGroupBox.Size = new System.Drawing.Size(400, 72);
            this.StartupGroupBox.TabIndex = 2;
            this.StartupGroupBox.TabStop = false;
            this.StartupGroupBox.Text = "Start-up and display";
            // 
            // DetectTargetOnStartupCheckBox
            // 
            this.DetectTargetOnStartupCheckBox.Location = new System.Drawing.Point(10, 22);
            this.DetectTargetOnStartupCheckBox.Name = "DetectTargetOnStartupCheckBox";
            this.DetectTargetOnStartupCheckBox.Size = new System.Drawing.Size(380, 20);
            this.DetectTargetOnStartupCheckBox.TabIndex = 0;
            this.DetectTargetOnStartupCheckBox.Text = "Detect target on start-up";
            // 
            // ShowHexFilesPathCheckBox
            // 
            this.ShowHexFilesPathCheckBox.Location = new System.Drawing.Point(10, 46);
            this.ShowHexFilesPathCheckBox.Name = "ShowHexFilesPathCheckBox";
            this.ShowHexFilesPathCheckBox.Size = new System.Drawing.Size(380, 20);
            this.ShowHexFilesPathCheckBox.TabIndex = 1;
            this.ShowHexFilesPathCheckBox.Text = "Show the full path of hex files";
            // 
            // FilesGroupBox
            // 
            this.FilesGroupBox.Controls.Add(this.CalibrationHexPathLabel);
            this.FilesGroupBox.Controls.Add(this.CalibrationHexPathTextBox);
            this.FilesGroupBox.Controls.Add(this.EEPROMSizeLabel);
            this.FilesGroupBox.Controls.Add(this.EEPROMSizeNumericUpDown);
            this.FilesGroupBox.Location = new System.Drawing.Point(8, 252);
            this.FilesGroupBox.Name = "FilesGroupBox";
            this.FilesGroupBox.Size = new System.Drawing.Size(400, 80);
            this.FilesGroupBox.TabIndex = 3;
            this.FilesGroupBox.TabStop = false;
            this.FilesGroupBox.Text = "Calibration and EEPROM";
            // 
            // CalibrationHexPathLabel
            // 
            this.CalibrationHexPathLabel.AutoSize = true;
            this.CalibrationHexPathLabel.Location = new System.Drawing.Point(10, 25);
            this.CalibrationHexPathLabel.Name = "CalibrationHexPathLabel";
            this.CalibrationHexPathLabel.TabIndex = 0;
            this.CalibrationHexPathLabel.Text = "Calibration hex file path:";
            // 
            // CalibrationHexPathTextBox
            // 
            this.CalibrationHexPathTextBox.Location = new System.Drawing.Point(160, 22);
            this.CalibrationHexPathTextBox.Name = "CalibrationHexPathTextBox";
            this.CalibrationHexPathTextBox.Size = new System.Drawing.Size(230, 20);
            this.CalibrationHexPathTextBox.TabIndex = 1;
            // 
            // EEPROMSizeLabel
            // 
            this.EEPROMSizeLabel.AutoSize = true;
            this.EEPROMSizeLabel.Location = new System.Drawing.Point(10, 53);
            this.EEPROMSizeLabel.Name = "EEPROMSizeLabel";
            this.EEPROMSizeLabel.TabIndex = 2;
            this.EEPROMSizeLabel.Text = "EEPROM size (bytes):";
            // 
            // EEPROMSizeNumericUpDown
            // 
            this.EEPROMSizeNumericUpDown.Location = new System.Drawing.Point(160, 50);
            this.EEPROMSizeNumericUpDown.Name = "EEPROMSizeNumericUpDown";
            this.EEPROMSizeNumericUpDown.Maximum = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
            this.EEPROMSizeNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.EEPROMSizeNumericUpDown.TabIndex = 3;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(252, 342);
            this.OkButton.Name = "OkButton";
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "OK";
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(333, 342);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Size = new System.Drawing.Size(75, 25);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.CancelButton;
            this.ClientSize = new System.Drawing.Size(416, 376);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Controls.Add(this.InterfaceGroupBox);
            this.Controls.Add(this.ProgrammingGroupBox);
            this.Controls.Add(this.StartupGroupBox);
            this.Controls.Add(this.FilesGroupBox);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton);
            this.Name = "SettingsForm";
            this.FilesGroupBox.ResumeLayout(false);
            this.FilesGroupBox.PerformLayout();
            this.StartupGroupBox.ResumeLayout(false);
            this.StartupGroupBox.PerformLayout();
            this.ProgrammingGroupBox.ResumeLayout(false);
            this.ProgrammingGroupBox.PerformLayout();
            this.InterfaceGroupBox.ResumeLayout(false);
            this.InterfaceGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EEPROMSizeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox InterfaceGroupBox;
        public System.Windows.Forms.ComboBox InterfaceComboBox;
        private System.Windows.Forms.GroupBox ProgrammingGroupBox;
        public System.Windows.Forms.CheckBox HoldDeviceInResetCheckBox;
        public System.Windows.Forms.CheckBox WriteOnPcbButtonCheckBox;
        public System.Windows.Forms.CheckBox ResetChipAfterProgrammingCheckBox;
        private System.Windows.Forms.GroupBox StartupGroupBox;
        public System.Windows.Forms.CheckBox DetectTargetOnStartupCheckBox;
        public System.Windows.Forms.CheckBox ShowHexFilesPathCheckBox;
        private System.Windows.Forms.GroupBox FilesGroupBox;
        private System.Windows.Forms.Label CalibrationHexPathLabel;
        public System.Windows.Forms.TextBox CalibrationHexPathTextBox;
        private System.Windows.Forms.Label EEPROMSizeLabel;
        public System.Windows.Forms.NumericUpDown EEPROMSizeNumericUpDown;
        public System.Windows.Forms.Button OkButton;
        public new System.Windows.Forms.Button CancelButton;
    }
}
