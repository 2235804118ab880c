/*
 * Shows the primary screen's resolution and whether it is marked as supported, and lets the user
 * change two stored preferences. Settings_Load copies the stored strings DPIIgnore and
 * ResolutionSupported and the DeveloperDebug flag into the controls. SettingSaveClick writes the
 * two preferences back and closes the form, while Cancel closes it without saving.
 * ResolutionSupported is only read here; the splash screen is what writes it.
 */
namespace GameOnDev
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class Settings : Form
    {
        private IContainer components;
        private CheckBox HighDPIEnabled;
        private GroupBox UserSettingsGroup;
        private Button SettingSave;
        private GroupBox DebugGroup;
        private TextBox DisplayHeight;
        private TextBox DisplayWidth;
        private Label DisplayHeightLabel;
        private Label DisplayWidthLabel;
        private Label DisplayResolutionSupported;
        private LinkLabel ResolutionIssueLink;
        private CheckBox DevDebugEnable;
        private PictureBox pictureBox1;
        private Button reinstallcorelibs;
        private Button CancelButton;
        private LinkLabel AboutGameOn;

        public Settings()
        {
            this.InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // DPIIgnore is stored as text and shown inverted: "True" means the warning is off, so
            // the box is left unchecked.
            string dPIIgnore = Properties.Settings.Default.DPIIgnore;
            string s = Properties.Settings.Default.ResolutionSupported;
            string str3 = Screen.PrimaryScreen.Bounds.Width.ToString();
            string str4 = Screen.PrimaryScreen.Bounds.Height.ToString();
            this.DevDebugEnable.Checked = Properties.Settings.Default.DeveloperDebug;
            // The width and height boxes are for display only, and saving never reads them back.
            this.DisplayWidth.Text = str3;
            this.DisplayHeight.Text = str4;
            // Only the exact strings "True" and "False" change the label. Any other value leaves
            // the designer text and the hidden link set in InitializeComponent.
            if (s == "True")
            {
                this.DisplayResolutionSupported.Text = "This is a supported resolution";
                this.ResolutionIssueLink.Visible = false;
            }
            if (s == "False")
            {
                this.DisplayResolutionSupported.Text = "You may experience issues with this resolution.";
                this.ResolutionIssueLink.Visible = true;
            }
            if (dPIIgnore == "True")
            {
                this.HighDPIEnabled.Checked = false;
            }
            if (dPIIgnore == "False")
            {
                this.HighDPIEnabled.Checked = true;
            }
        }

        private void SettingSaveClick(object sender, EventArgs e)
        {
            // This stores the inverse of the checkbox as text, mirroring Settings_Load, so a
            // checked box saves "False". The two tests exclude each other, so exactly one write
            // runs.
            if (this.HighDPIEnabled.Checked)
            {
                Properties.Settings.Default["DPIIgnore"] = "False";
                Properties.Settings.Default.Save();
            }
            if (!this.HighDPIEnabled.Checked)
            {
                Properties.Settings.Default["DPIIgnore"] = "True";
                Properties.Settings.Default.Save();
            }
            // The debug flag gets its own Save, so every value is already persisted before Close
            // runs.
            Properties.Settings.Default.DeveloperDebug = this.DevDebugEnable.Checked;
            Properties.Settings.Default.Save();
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ResolutionIssueLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("https://gameondev.example/kb/stopcode/gdvx00002");
            System.Diagnostics.Process.Start(startInfo);
        }

        private void DevDebugEnable_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void reinstallcorelibs_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation, so InstallFolder must end with a path
            // separator for the executable to be found.
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(Properties.Settings.Default.InstallFolder + "libreinstall.exe");
            System.Diagnostics.Process.Start(startInfo);
        }

        private void AboutGameOn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The about window is owned by this form and gets a reference back to it through Tag.
            new AboutBox1 { Tag = this }.Show(this);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here creates no container, so components stays null and only the
            // base disposal runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Settings));
            this.HighDPIEnabled = new CheckBox();
            this.UserSettingsGroup = new GroupBox();
            this.reinstallcorelibs = new Button();
            this.DevDebugEnable = new CheckBox();
            this.SettingSave = new Button();
            this.DebugGroup = new GroupBox();
            this.ResolutionIssueLink = new LinkLabel();
            this.DisplayResolutionSupported = new Label();
            this.DisplayHeight = new TextBox();
            this.DisplayWidth = new TextBox();
            this.DisplayHeightLabel = new Label();
            this.DisplayWidthLabel = new Label();
            this.pictureBox1 = new PictureBox();
            this.CancelButton = new Button();
            this.AboutGameOn = new LinkLabel();
            this.UserSettingsGroup.SuspendLayout();
            this.DebugGroup.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.HighDPIEnabled.Location = new Point(10, 23);
            this.HighDPIEnabled.Name = "HighDPIEnabled";
            this.HighDPIEnabled.Size = new Size(264, 35);
            this.HighDPIEnabled.TabIndex = 0;
            this.HighDPIEnabled.Text = "Enable High DPI Warning for High Resolution Displays";
            this.HighDPIEnabled.UseVisualStyleBackColor = true;
            this.UserSettingsGroup.Controls.Add(this.reinstallcorelibs);
            this.UserSettingsGroup.Controls.Add(this.DevDebugEnable);
            this.UserSettingsGroup.Controls.Add(this.HighDPIEnabled);
            this.UserSettingsGroup.Location = new Point(18, 67);
            this.UserSettingsGroup.Name = "UserSettingsGroup";
            this.UserSettingsGroup.Size = new Size(292, 116);
            this.UserSettingsGroup.TabIndex = 1;
            this.UserSettingsGroup.TabStop = false;
            this.UserSettingsGroup.Text = "User Settings";
            this.reinstallcorelibs.Location = new Point(29, 81);
            this.reinstallcorelibs.Name = "reinstallcorelibs";
            this.reinstallcorelibs.Size = new Size(128, 23);
            this.reinstallcorelibs.TabIndex = 5;
            this.reinstallcorelibs.Text = "Reinstall Core Libraries";
            this.reinstallcorelibs.UseVisualStyleBackColor = true;
            this.reinstallcorelibs.Click += new EventHandler(this.reinstallcorelibs_Click);
            this.DevDebugEnable.Location = new Point(10, 58);
            this.DevDebugEnable.Name = "DevDebugEnable";
            this.DevDebugEnable.Size = new Size(264, 22);
            this.DevDebugEnable.TabIndex = 1;
            this.DevDebugEnable.Text = "Show Debug Tools Menu";
            this.DevDebugEnable.UseVisualStyleBackColor = true;
            this.DevDebugEnable.CheckedChanged += new EventHandler(this.DevDebugEnable_CheckedChanged);
            this.SettingSave.Location = new Point(205, 311);
            this.SettingSave.Name = "SettingSave";
            this.SettingSave.Size = new Size(105, 23);
            this.SettingSave.TabIndex = 2;
            this.SettingSave.Text = "Save Settings";
            this.SettingSave.UseVisualStyleBackColor = true;
            this.SettingSave.Click += new EventHandler(this.SettingSaveClick);
            this.DebugGroup.Controls.Add(this.ResolutionIssueLink);
            this.DebugGroup.Controls.Add(this.DisplayResolutionSupported);
            this.DebugGroup.Controls.Add(this.DisplayHeight);
            this.DebugGroup.Controls.Add(this.DisplayWidth);
            this.DebugGroup.Controls.Add(this.DisplayHeightLabel);
            this.DebugGroup.Controls.Add(this.DisplayWidthLabel);
            this.DebugGroup.Location = new Point(18, 186);
            this.DebugGroup.Name = "DebugGroup";
            this.DebugGroup.Size = new Size(292, 109);
            this.DebugGroup.TabIndex = 3;
            this.DebugGroup.TabStop = false;
            this.DebugGroup.Text = "Debug";
            this.ResolutionIssueLink.AutoSize = true;
            this.ResolutionIssueLink.Location = new Point(186, 83);
            this.ResolutionIssueLink.Name = "ResolutionIssueLink";
            this.ResolutionIssueLink.Size = new Size(61, 13);
            this.ResolutionIssueLink.TabIndex = 5;
            this.ResolutionIssueLink.TabStop = true;
            this.ResolutionIssueLink.Text = "Learn More";
            this.ResolutionIssueLink.Visible = false;
            this.ResolutionIssueLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ResolutionIssueLink_LinkClicked);
            this.DisplayResolutionSupported.Location = new Point(96, 71);
            this.DisplayResolutionSupported.Name = "DisplayResolutionSupported";
            this.DisplayResolutionSupported.Size = new Size(149, 32);
            this.DisplayResolutionSupported.TabIndex = 4;
            this.DisplayResolutionSupported.Text = "You may experience issues with this resolution.";
            this.DisplayHeight.Location = new Point(98, 46);
            this.DisplayHeight.Name = "DisplayHeight";
            this.DisplayHeight.Size = new Size(149, 20);
            this.DisplayHeight.TabIndex = 3;
            this.DisplayWidth.Location = new Point(98, 24);
            this.DisplayWidth.Name = "DisplayWidth";
            this.DisplayWidth.Size = new Size(149, 20);
            this.DisplayWidth.TabIndex = 2;
            this.DisplayHeightLabel.AutoSize = true;
            this.DisplayHeightLabel.Location = new Point(7, 49);
            this.DisplayHeightLabel.Name = "DisplayHeightLabel";
            this.DisplayHeightLabel.Size = new Size(75, 13);
            this.DisplayHeightLabel.TabIndex = 1;
            this.DisplayHeightLabel.Text = "Display Height";
            this.DisplayWidthLabel.AutoSize = true;
            this.DisplayWidthLabel.Location = new Point(7, 27);
            this.DisplayWidthLabel.Name = "DisplayWidthLabel";
            this.DisplayWidthLabel.Size = new Size(72, 13);
            this.DisplayWidthLabel.TabIndex = 0;
            this.DisplayWidthLabel.Text = "Display Width";
            this.pictureBox1.Image = Properties.Resources.SmallGameOnDev;
            this.pictureBox1.Location = new Point(18, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(153, 50);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.CancelButton.Location = new Point(143, 311);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(58, 23);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.AboutGameOn.Location = new Point(18, 309);
            this.AboutGameOn.Name = "AboutGameOn";
            this.AboutGameOn.Size = new Size(107, 28);
            this.AboutGameOn.TabIndex = 6;
            this.AboutGameOn.TabStop = true;
            this.AboutGameOn.Text = "About GameOn Developer Toolkit";
            this.AboutGameOn.LinkClicked += new LinkLabelLinkClickedEventHandler(this.AboutGameOn_LinkClicked);
            this.AcceptButton = this.SettingSave;
            base.CancelButton = this.CancelButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(327, 362);
            this.Controls.Add(this.AboutGameOn);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.DebugGroup);
            this.Controls.Add(this.SettingSave);
            this.Controls.Add(this.UserSettingsGroup);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(343, 401);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(343, 401);
            this.Name = "Settings";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new EventHandler(this.Settings_Load);
            this.UserSettingsGroup.ResumeLayout(false);
            this.DebugGroup.ResumeLayout(false);
            this.DebugGroup.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
