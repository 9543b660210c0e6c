// Designer part of the main window: menu items, dock panel and status bar.
namespace Pridevex.ZWave.Programmer.UI
{
    partial class MainForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZW010xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZW020xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZW030xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZW040xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZW050xToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DetectTargetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CalibrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ResetZWaveModuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.UpgradeFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UploadFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainDockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgrammerStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(960, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ExitToolStripMenuItem.Text = "E&xit";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZW010xToolStripMenuItem,
            this.ZW020xToolStripMenuItem,
            this.ZW030xToolStripMenuItem,
            this.ZW040xToolStripMenuItem,
            this.ZW050xToolStripMenuItem,
            this.viewToolStripSeparator,
            this.ConsoleToolStripMenuItem,
            this.LogToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // ZW010xToolStripMenuItem
            // 
            this.ZW010xToolStripMenuItem.Name = "ZW010xToolStripMenuItem";
            this.ZW010xToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZW010xToolStripMenuItem.Text = "ZW010x";
            // 
            // ZW020xToolStripMenuItem
            // 
            this.ZW020xToolStripMenuItem.Name = "ZW020xToolStripMenuItem";
            this.ZW020xToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZW020xToolStripMenuItem.Text = "ZW020x";
            // 
            // ZW030xToolStripMenuItem
            // 
            this.ZW030xToolStripMenuItem.Name = "ZW030xToolStripMenuItem";
            this.ZW030xToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZW030xToolStripMenuItem.Text = "ZW030x";
            // 
            // ZW040xToolStripMenuItem
            // 
            this.ZW040xToolStripMenuItem.Name = "ZW040xToolStripMenuItem";
            this.ZW040xToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZW040xToolStripMenuItem.Text = "ZW040x";
            // 
            // ZW050xToolStripMenuItem
            // 
            this.ZW050xToolStripMenuItem.Name = "ZW050xToolStripMenuItem";
            this.ZW050xToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ZW050xToolStripMenuItem.Text = "ZW050x";
            // 
            // viewToolStripSeparator
            // 
            this.viewToolStripSeparator.Name = "viewToolStripSeparator";
            this.viewToolStripSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // ConsoleToolStripMenuItem
            // 
            this.ConsoleToolStripMenuItem.Name = "ConsoleToolStripMenuItem";
            this.ConsoleToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ConsoleToolStripMenuItem.Text = "&Console";
            // 
            // LogToolStripMenuItem
            // 
            this.LogToolStripMenuItem.Name = "LogToolStripMenuItem";
            this.LogToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LogToolStripMenuItem.Text = "&Log";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DetectTargetToolStripMenuItem,
            this.CalibrateToolStripMenuItem,
            this.ResetZWaveModuleToolStripMenuItem,
            this.toolsToolStripSeparator1,
            this.UpgradeFirmwareToolStripMenuItem,
            this.UploadFirmwareToolStripMenuItem,
            this.toolsToolStripSeparator2,
            this.SettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // DetectTargetToolStripMenuItem
            // 
            this.DetectTargetToolStripMenuItem.Name = "DetectTargetToolStripMenuItem";
            this.DetectTargetToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.DetectTargetToolStripMenuItem.Text = "&Detect target";
            // 
            // CalibrateToolStripMenuItem
            // 
            this.CalibrateToolStripMenuItem.Name = "CalibrateToolStripMenuItem";
            this.CalibrateToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.CalibrateToolStripMenuItem.Text = "&Calibrate";
            // 
            // ResetZWaveModuleToolStripMenuItem
            // 
            this.ResetZWaveModuleToolStripMenuItem.Name = "ResetZWaveModuleToolStripMenuItem";
            this.ResetZWaveModuleToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ResetZWaveModuleToolStripMenuItem.Text = "&Reset Z-Wave module";
            // 
            // toolsToolStripSeparator1
            // 
            this.toolsToolStripSeparator1.Name = "toolsToolStripSeparator1";
            this.toolsToolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // UpgradeFirmwareToolStripMenuItem
            // 
            this.UpgradeFirmwareToolStripMenuItem.Name = "UpgradeFirmwareToolStripMenuItem";
            this.UpgradeFirmwareToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.UpgradeFirmwareToolStripMenuItem.Text = "&Upgrade firmware";
            // 
            // UploadFirmwareToolStripMenuItem
            // 
            this.UploadFirmwareToolStripMenuItem.Name = "UploadFirmwareToolStripMenuItem";
            this.UploadFirmwareToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.UploadFirmwareToolStripMenuItem.Text = "U&pload firmware";
            // 
            // toolsToolStripSeparator2
            // 
            this.toolsToolStripSeparator2.Name = "toolsToolStripSeparator2";
            this.toolsToolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // SettingsToolStripMenuItem
            // 
            this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
            this.SettingsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.SettingsToolStripMenuItem.Text = "&Settings...";
            // 
            // MainDockPanel
            // 
            this.MainDockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainDockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.MainDockPanel.Location = new System.Drawing.Point(0, 24);
            this.MainDockPanel.Name = "MainDockPanel";
            this.MainDockPanel.Size = new System.Drawing.Size(960, 654);
            this.MainDockPanel.TabIndex = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.ProgrammerStatusLabel,
            this.ProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(960, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(545, 17);
            this.StatusLabel.Spring = true;
            this.StatusLabel.Text = "Ready";
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProgrammerStatusLabel
            // 
            this.ProgrammerStatusLabel.Name = "ProgrammerStatusLabel";
            this.ProgrammerStatusLabel.Size = new System.Drawing.Size(200, 17);
            this.ProgrammerStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 700);
            this.Controls.Add(this.MainDockPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Z-Wave Programmer";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ZW010xToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ZW020xToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ZW030xToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ZW040xToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ZW050xToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator viewToolStripSeparator;
        public System.Windows.Forms.ToolStripMenuItem ConsoleToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem LogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem DetectTargetToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem CalibrateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ResetZWaveModuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolsToolStripSeparator1;
        public System.Windows.Forms.ToolStripMenuItem UpgradeFirmwareToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem UploadFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolsToolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
        public WeifenLuo.WinFormsUI.Docking.DockPanel MainDockPanel;
        private System.Windows.Forms.StatusStrip statusStrip;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        public System.Windows.Forms.ToolStripStatusLabel ProgrammerStatusLabel;
        public System.Windows.Forms.ToolStripProgressBar ProgressBar;
    }
}
