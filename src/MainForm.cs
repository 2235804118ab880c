/*
 * Runs the start window: it reads stored application settings into its controls, opens the project
 * editor, settings and library windows, and opens help pages in the browser. The constructor
 * copies two settings strings into hidden labels, and the Load handler compares those labels
 * against "True" and "False" to decide whether the display-resolution warning panel shows. Load
 * also applies the debug, skip-load and custom-library settings to the bottom tool strip and
 * starts an asynchronous ping whose callback disposes the Ping object. The project-opening
 * handlers store ExistingProject as "True" or "False" before creating the editor and hiding this
 * form. Every persisted value lives in Properties.Settings.Default and is saved as soon as it
 * changes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;

namespace GameOnDev
{
    public class MainForm : System.Windows.Forms.Form
    {
        //Version 20.7.3.0
        // Windows-wide Components
        private System.ComponentModel.IContainer components;
        private PictureBox NewProject;
        private PictureBox DeveloperTools;
        private PictureBox ExistingProject;
        private Label NewProjectButton;
        private Label CodeSamplesButton;
        private Label CodeSamplesButton2;
        private Label FromFileButton;
        private Label DocsButton;
        /// <summary>
        /// Panel holding the resolution warning; the designer leaves it visible, so Load must hide
        /// it explicitly when the warning should not show.
        /// </summary>
        private Panel DPIWarning;
        private PictureBox DPIWarningClose;
        private LinkLabel DPIWarningLink;
        private Label DPIWarningBody;
        private Label DPIWarningHeader;
        private LinkLabel HighDPIWarningPermaClose;
        /// <summary>
        /// Hidden label used only to hold the ResolutionSupported setting string for the
        /// comparisons in MainForm_Load.
        /// </summary>
        private Label DisplaySupported;
        private Label DPIIgnoreSetting;
        private PictureBox SettingsButton;
        private PictureBox pictureBox1;
        private PictureBox HelpButton;
        private Label NewsLabel;
        private LinkLabel WhatsNewLink;
        private LinkLabel LatestNewsLink;
        private LinkLabel SupportLink;
        private Label TestExtension;
        private Button alexsbutton;
        /// <summary>
        /// Bottom-docked tool strip, hidden by the designer, shown only while the DeveloperDebug
        /// setting is true.
        /// </summary>
        private ToolStrip DebugMenu;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox SkipLoadEnabled;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator2;
        private Label NetworkConnectionStatus;
        private Label ImportLibraries;
        private Syncfusion.Windows.Forms.Tools.ToolStripCheckBox EnableCustomLibraries;

        public MainForm()
        {
            InitializeComponent();
            this.BringToFront();
            // Replaces the Dpi scaling mode that InitializeComponent set, so this form is not
            // rescaled from its 96-dpi design dimensions.
            this.AutoScaleMode = AutoScaleMode.None;
            // The comparisons in Load are exact and case-sensitive, so a stored value other than
            // "True" or "False" leaves the warning panel in its visible default state.
            DisplaySupported.Text = Properties.Settings.Default.ResolutionSupported;
            DPIIgnoreSetting.Text = Properties.Settings.Default.DPIIgnore;
        }

        /// <summary>
        /// Exits the whole application, not just this form, which is why the project handlers hide
        /// this form instead of closing it.
        /// </summary>
        void MainForm_Closed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            Application.EnableVisualStyles();
            string DPIIgnore = Properties.Settings.Default.DPIIgnore;
            // The label shows the stored setting; the ping callback below does not write to it.
            string NetworkConnected = Properties.Settings.Default.NetworkConnected;
            NetworkConnectionStatus.Text = NetworkConnected;

            Ping pingSender = new Ping();

            pingSender.PingCompleted += new PingCompletedEventHandler(myPingCompletedCallback);
            try
            {
                // Sends a 32-byte zero buffer with a 3000 ms timeout, TTL 64 and don't-fragment
                // set. An exception thrown synchronously here, such as for an unusable address,
                // means the callback never runs, so the catch disposes the Ping instead.
                pingSender.SendAsync(Properties.Settings.Default.PingAddress, 3000, new byte[32], new PingOptions(64, true));
            }
            catch
            {
                pingSender.Dispose();
            }
            // DeveloperDebug is a bool, so the else-if branch behaves as a plain else.
            if (Properties.Settings.Default.DeveloperDebug == true)
            {
                DebugMenu.Enabled = true;
                DebugMenu.Visible = true;
            }
            else if (Properties.Settings.Default.DeveloperDebug == false)
            {
                DebugMenu.Enabled = false;
                DebugMenu.Visible = false;
            }

            // If this assignment changes the box, its CheckedChanged handler EnableSkipLoad runs
            // and saves the same value back.
            if (Properties.Settings.Default.SkipLoadOptIn == true)
            {
                SkipLoadEnabled.Checked = true;
            }
            else if (Properties.Settings.Default.SkipLoadOptIn == false)
            {
                SkipLoadEnabled.Checked = false;
            }

            // The Package Manager label is visible only while custom libraries are enabled;
            // EnableCustomLibrariesCheck keeps the same pairing when the box is toggled.
            if (Properties.Settings.Default.EnableCustomLibraries == true)
            {
                EnableCustomLibraries.Checked = true;
                ImportLibraries.Visible = true;
            }
            else if (Properties.Settings.Default.EnableCustomLibraries == false)
            {
                EnableCustomLibraries.Checked = false;
                ImportLibraries.Visible = false;
            }

            // Example: ResolutionSupported "False" with DPIIgnore "False" shows the panel, and
            // "False" with "True" hides it. "True" hides it whatever DPIIgnore holds.
            if (DisplaySupported.Text == "False")
            {
                if (DPIIgnoreSetting.Text == "True")
                {
                    DPIWarning.Visible = false;
                }
                if (DPIIgnoreSetting.Text == "False")
                {
                    DPIWarning.Visible = true;
                }
            }
            if (DisplaySupported.Text == "True")
            {
                DPIWarning.Visible = false;
            }
        }

        void Exit(object sender, EventArgs e)
        {
            Application.Exit();
        }
        /// <summary>
        /// Toggles between maximised and normal on each call.
        /// </summary>
        void Maximise(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        void Minimise(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        // Main Menu Buttons
        void NewProjectHover(object sender, EventArgs e)
        {
            // Hover swaps to the highlighted image; the matching HoverStop handler restores the
            // designer image.
            NewProject.Image = Properties.Resources.HOVER_New;
        }
        void NewProjectHoverStop(object sender, EventArgs e)
        {
            NewProject.Image = Properties.Resources.New;
        }
        void ExistingProjectHover(object sender, EventArgs e)
        {
            ExistingProject.Image = Properties.Resources.HOVER_Existing;
        }
        void ExistingProjectHoverStop(object sender, EventArgs e)
        {
            ExistingProject.Image = Properties.Resources.Existing;
        }
        void DeveloperToolsHover(object sender, EventArgs e)
        {
            DeveloperTools.Image = Properties.Resources.HOVER_Developer;
        }
        void DeveloperToolsHoverStop(object sender, EventArgs e)
        {
            DeveloperTools.Image = Properties.Resources.Developer;
        }

        //Menu Clicks

        void NewProject_Click(object sender, EventArgs e)
        {

            // Stored as a string and saved before the editor is created, so the flag is already in
            // Settings.Default when the editor exists.
            Properties.Settings.Default["ExistingProject"] = "False";
            Properties.Settings.Default.Save();
            var ProjectEditor = new ProjectEditor();
            // Tag gives the editor a reference back to this form. Show(this) makes this form its
            // owner, and hiding rather than closing avoids the Application.Exit in
            // MainForm_Closed.
            ProjectEditor.Tag = this;
            ProjectEditor.Show(this);
            this.Hide();
            this.Hide();
        }

        //Action Hovers
        void NewProjectButtonHover(object sender, EventArgs e)
        {
            NewProjectButton.ForeColor = Color.White;
        }

        void NewProjectButtonHoverStop(object sender, EventArgs e)
        {
            NewProjectButton.ForeColor = Color.DarkGray;
        }

        void CodeSamplesHover(object sender, EventArgs e)
        {
            CodeSamplesButton.ForeColor = Color.White;
        }

        void CodeSamplesHoverStop(object sender, EventArgs e)
        {
            CodeSamplesButton.ForeColor = Color.DarkGray;
        }

        void ExistingProject_Click(object sender, EventArgs e)
        {
            // Same sequence as NewProject_Click, but marks the session as opening an existing
            // project.
            Properties.Settings.Default["ExistingProject"] = "True";
            Properties.Settings.Default.Save();
            var ProjectEditor = new ProjectEditor();
            ProjectEditor.Tag = this;
            ProjectEditor.Show(this);
            this.Hide();
            this.Hide();
        }

        void DeveloperTools_Click(object sender, EventArgs e)
        {
        }
        void FromFileButtonHover(object sender, EventArgs e)
        {
            FromFileButton.ForeColor = Color.White;
        }
        void FromFileButtonHoverStop(object sender, EventArgs e)
        {
            FromFileButton.ForeColor = Color.DarkGray;
        }

        void CodeSample2Hover(object sender, EventArgs e)
        {
            CodeSamplesButton2.ForeColor = Color.White;
        }
        void CodeSample2HoverStop(object sender, EventArgs e)
        {
            CodeSamplesButton2.ForeColor = Color.DarkGray;
        }

        public void FromFileButton_Click(object sender, EventArgs e)
        {
            // Opens the editor in existing-project mode, exactly as ExistingProject_Click does.
            Properties.Settings.Default["ExistingProject"] = "True";
            Properties.Settings.Default.Save();
            var ProjectEditor = new ProjectEditor();
            ProjectEditor.Tag = this;
            ProjectEditor.Show(this);
            this.Hide();
            this.Hide();
        }

        void NewProjectButton_Click(object sender, EventArgs e)
        {
            // Same sequence as NewProject_Click, reached from the text label instead of the image.
            Properties.Settings.Default["ExistingProject"] = "False";
            Properties.Settings.Default.Save();
            var ProjectEditor = new ProjectEditor();
            ProjectEditor.Tag = this;
            ProjectEditor.Show(this);
            this.Hide();
            this.Hide();
        }
        void CodeSamplesClick(object sender, EventArgs e)
        {
            // Passing an address as the file name relies on shell execution to open it in the
            // default browser.
            ProcessStartInfo sInfo = new ProcessStartInfo("https://github.com/FenlaRex/GameOn-Driver-Extensions");
            Process.Start(sInfo);
        }

        void DocumentationClick(object sender, EventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("https://www.brarolix.com/developer/gameon/docs");
            Process.Start(sInfo);
        }

        void DocumentationHover(object sender, EventArgs e)
        {
            DocsButton.ForeColor = Color.White;
        }
        void DocumentationHoverStop(object sender, EventArgs e)
        {
            DocsButton.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// Hides the panel for this run only; the next start evaluates the settings again.
        /// </summary>
        void DPIWarningClose_Click(object sender, EventArgs e)
        {
            DPIWarning.Visible = false;
        }

        void DPIWarningLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("https://brarolix.com/kb/stopcode/gdvx00002");
            Process.Start(sInfo);

        }

        void HighDPIWarningPermaClose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Persists the dismissal. On the next start the constructor copies "True" into
            // DPIIgnoreSetting, so Load keeps the panel hidden.
            Properties.Settings.Default["DPIIgnore"] = "True";
            Properties.Settings.Default.Save();
            DPIWarning.Visible = false;
        }

        void SettingsButtonHover(object sender, EventArgs e)
        {
            SettingsButton.Image = Properties.Resources.Settings_White;
        }
        void SettingsButtonHoverStop(object sender, EventArgs e)
        {
            SettingsButton.Image = Properties.Resources.Settings_Grey;
        }

        void HelpButtonHover(object sender, EventArgs e)
        {
            HelpButton.Image = Properties.Resources.Help_White;
        }
        void HelpButtonHoverStop(object sender, EventArgs e)
        {
            HelpButton.Image = Properties.Resources.Help_Grey;
        }

        void HelpButtonClick(object sender, EventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("https://brarolix.com/?s=GameOn+Developer+Toolkit&id=1949");
            Process.Start(sInfo);
        }

        void SettingsButtonClick(object sender, EventArgs e)
        {
            var GoDevSettings = new Settings();
            GoDevSettings.Tag = this;
            GoDevSettings.Show(this);
        }

        /// <summary>
        /// Runs when the SendAsync in MainForm_Load finishes. It disposes the sender first so the
        /// Ping is released on every path, including cancel and error.
        /// </summary>
        private void myPingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            if (e.Cancelled)
            {
                return;
            }

            if (e.Error != null)
            {
                return;
            }

            PingReply reply = e.Reply;

            string s = reply.Status.ToString();
        }

        private void WhatsNewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string Version = Properties.Settings.Default.CurrentVersion;
            // The page path is the CurrentVersion setting appended after "v"; for example "1.2"
            // yields a path ending in "v1.2".
            ProcessStartInfo sInfo = new ProcessStartInfo("https://www.brarolix.com/en-au/changelog/gameondev/v" + Version);
            Process.Start(sInfo);
        }

        private void LatestNewsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("https://brarolix.com/en-au/detail/gameondev.detail/");
            Process.Start(sInfo);
        }

        private void SupportLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("https://brarolix.com/?s=GameOn+Developer+Toolkit&id=1949");
            Process.Start(sInfo);
        }
        private void TestExtension_Click(object sender, EventArgs e)
        {
            // The folder and file name are joined without a separator, so InstallFolder must end
            // with one: "C:\Tools\" gives "C:\Tools\gdvrun.exe", but "C:\Tools" gives
            // "C:\Toolsgdvrun.exe".
            ProcessStartInfo sInfo = new ProcessStartInfo(Properties.Settings.Default.InstallFolder + "gdvrun.exe");
            Process.Start(sInfo);
        }

        /// <summary>
        /// Bound to a button that the designer hides; nothing in this form makes it visible.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            var Alex = new Alex();
            Alex.Tag = this;
            Alex.Show(this);
        }

        /// <summary>
        /// CheckedChanged handler that saves the skip-load choice immediately, so the value takes
        /// effect on the next launch.
        /// </summary>
        private void EnableSkipLoad(object sender, EventArgs e)
        {
            // if checked do not load splash screen on application
            if (SkipLoadEnabled.Checked)
            {
                Properties.Settings.Default.SkipLoadOptIn = true;
                Properties.Settings.Default.Save();
            }
            // if not checked load splash screen on application
            else if (!SkipLoadEnabled.Checked)
            {
                Properties.Settings.Default.SkipLoadOptIn = false;
                Properties.Settings.Default.Save();
            }
        }
        private void ImportLibrariesHover(object sender, EventArgs e)
        {
            ImportLibraries.ForeColor = Color.White;
        }
        private void ImportLibrariesHoverStop(object sender, EventArgs e)
        {
            ImportLibraries.ForeColor = Color.DarkGray;
        }
        /// <summary>
        /// Saves the choice and shows or hides the Package Manager label at the same time, matching
        /// what Load does at startup.
        /// </summary>
        private void EnableCustomLibrariesCheck(object sender, EventArgs e)
        {
            if (EnableCustomLibraries.Checked)
            {
                Properties.Settings.Default.EnableCustomLibraries = true;
                Properties.Settings.Default.Save();
                ImportLibraries.Visible = true;
            }
            else if (!EnableCustomLibraries.Checked)
            {
                Properties.Settings.Default.EnableCustomLibraries = false;
                Properties.Settings.Default.Save();
                ImportLibraries.Visible = false;
            }
        }
        /// <summary>
        /// Opens the library import window as an owned, non-modal window, with Tag pointing back to
        /// this form.
        /// </summary>
        private void ImportLibraries_Click(object sender, EventArgs e)
        {
            var GoDevSettings = new ImportCustomLibraries();
            GoDevSettings.Tag = this;
            GoDevSettings.Show(this);
        }

        /// <summary>
        /// Wired to the form's MouseEnter event. It re-reads DeveloperDebug, so a change made in
        /// the settings window shows up once the pointer re-enters this form, without a restart.
        /// </summary>
        private void RefreshDebugTools(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.DeveloperDebug == true)
            {
                DebugMenu.Enabled = true;
                DebugMenu.Visible = true;
            }
            else if (Properties.Settings.Default.DeveloperDebug == false)
            {
                DebugMenu.Enabled = false;
                DebugMenu.Visible = false;
            }
        }
        private void TestExtensionMouseOver(object sender, EventArgs e)
        {
            TestExtension.ForeColor = Color.White;
        }

        private void TestExtensionMouseExit(object sender, EventArgs e)
        {
            TestExtension.ForeColor = Color.DarkGray;
        }

        /// <summary>
        /// Standard designer disposal: releases the component container only when disposing from
        /// managed code, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets layout and images, and wires each event handler while layout
        /// is suspended; ResumeLayout at the end applies it all at once. Equal minimum and maximum
        /// sizes plus a disabled maximise box fix the window at 825 by 493.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.DocsButton = new Label();
            this.CodeSamplesButton2 = new Label();
            this.FromFileButton = new Label();
            this.CodeSamplesButton = new Label();
            this.NewProjectButton = new Label();
            this.DeveloperTools = new PictureBox();
            this.ExistingProject = new PictureBox();
            this.NewProject = new PictureBox();
            this.DPIWarning = new Panel();
            this.HighDPIWarningPermaClose = new LinkLabel();
            this.DPIWarningLink = new LinkLabel();
            this.DPIWarningBody = new Label();
            this.DPIWarningHeader = new Label();
            this.DPIWarningClose = new PictureBox();
            this.DisplaySupported = new Label();
            this.DPIIgnoreSetting = new Label();
            this.SettingsButton = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.HelpButton = new PictureBox();
            this.NewsLabel = new Label();
            this.WhatsNewLink = new LinkLabel();
            this.LatestNewsLink = new LinkLabel();
            this.SupportLink = new LinkLabel();
            this.TestExtension = new Label();
            this.alexsbutton = new Button();
            this.DebugMenu = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.SkipLoadEnabled = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.EnableCustomLibraries = new Syncfusion.Windows.Forms.Tools.ToolStripCheckBox();
            this.NetworkConnectionStatus = new Label();
            this.ImportLibraries = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.DeveloperTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExistingProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewProject)).BeginInit();
            this.DPIWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DPIWarningClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpButton)).BeginInit();
            this.DebugMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // DocsButton
            // 
            this.DocsButton.AutoSize = true;
            this.DocsButton.BackColor = Color.Transparent;
            this.DocsButton.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.DocsButton.ForeColor = Color.DarkGray;
            this.DocsButton.Location = new Point(345, 306);
            this.DocsButton.Name = "DocsButton";
            this.DocsButton.Size = new Size(115, 20);
            this.DocsButton.TabIndex = 1;
            this.DocsButton.Text = "Documentation";
            this.DocsButton.Click += new EventHandler(this.DocumentationClick);
            this.DocsButton.MouseEnter += new EventHandler(this.DocumentationHover);
            this.DocsButton.MouseLeave += new EventHandler(this.DocumentationHoverStop);
            // 
            // CodeSamplesButton2
            // 
            this.CodeSamplesButton2.AutoSize = true;
            this.CodeSamplesButton2.BackColor = Color.Transparent;
            this.CodeSamplesButton2.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CodeSamplesButton2.ForeColor = Color.DarkGray;
            this.CodeSamplesButton2.Location = new Point(345, 278);
            this.CodeSamplesButton2.Name = "CodeSamplesButton2";
            this.CodeSamplesButton2.Size = new Size(104, 20);
            this.CodeSamplesButton2.TabIndex = 0;
            this.CodeSamplesButton2.Text = "Code Samples";
            this.CodeSamplesButton2.Click += new EventHandler(this.CodeSamplesClick);
            this.CodeSamplesButton2.MouseEnter += new EventHandler(this.CodeSample2Hover);
            this.CodeSamplesButton2.MouseLeave += new EventHandler(this.CodeSample2HoverStop);
            // 
            // FromFileButton
            // 
            this.FromFileButton.AutoSize = true;
            this.FromFileButton.BackColor = Color.Transparent;
            this.FromFileButton.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.FromFileButton.ForeColor = Color.DarkGray;
            this.FromFileButton.Location = new Point(180, 278);
            this.FromFileButton.Name = "FromFileButton";
            this.FromFileButton.Size = new Size(73, 20);
            this.FromFileButton.TabIndex = 0;
            this.FromFileButton.Text = "From File";
            this.FromFileButton.Click += new EventHandler(this.FromFileButton_Click);
            this.FromFileButton.MouseEnter += new EventHandler(this.FromFileButtonHover);
            this.FromFileButton.MouseLeave += new EventHandler(this.FromFileButtonHoverStop);
            // 
            // CodeSamplesButton
            // 
            this.CodeSamplesButton.AutoSize = true;
            this.CodeSamplesButton.BackColor = Color.Transparent;
            this.CodeSamplesButton.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.CodeSamplesButton.ForeColor = Color.DarkGray;
            this.CodeSamplesButton.Location = new Point(29, 306);
            this.CodeSamplesButton.Name = "CodeSamplesButton";
            this.CodeSamplesButton.Size = new Size(104, 20);
            this.CodeSamplesButton.TabIndex = 1;
            this.CodeSamplesButton.Text = "Code Samples";
            this.CodeSamplesButton.Click += new EventHandler(this.CodeSamplesClick);
            this.CodeSamplesButton.MouseEnter += new EventHandler(this.CodeSamplesHover);
            this.CodeSamplesButton.MouseLeave += new EventHandler(this.CodeSamplesHoverStop);
            // 
            // NewProjectButton
            // 
            this.NewProjectButton.AutoSize = true;
            this.NewProjectButton.BackColor = Color.Transparent;
            this.NewProjectButton.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NewProjectButton.ForeColor = Color.DarkGray;
            this.NewProjectButton.Location = new Point(29, 280);
            this.NewProjectButton.Name = "NewProjectButton";
            this.NewProjectButton.Size = new Size(92, 20);
            this.NewProjectButton.TabIndex = 0;
            this.NewProjectButton.Text = "New Project";
            this.NewProjectButton.Click += new EventHandler(this.NewProjectButton_Click);
            this.NewProjectButton.MouseEnter += new EventHandler(this.NewProjectButtonHover);
            this.NewProjectButton.MouseLeave += new EventHandler(this.NewProjectButtonHoverStop);
            // 
            // DeveloperTools
            // 
            this.DeveloperTools.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.DeveloperTools.BackColor = Color.Transparent;
            this.DeveloperTools.Image = Properties.Resources.Developer;
            this.DeveloperTools.Location = new Point(343, 117);
            this.DeveloperTools.Name = "DeveloperTools";
            this.DeveloperTools.Size = new Size(139, 157);
            this.DeveloperTools.SizeMode = PictureBoxSizeMode.Zoom;
            this.DeveloperTools.TabIndex = 2;
            this.DeveloperTools.TabStop = false;
            this.DeveloperTools.Click += new EventHandler(this.DeveloperTools_Click);
            this.DeveloperTools.MouseEnter += new EventHandler(this.DeveloperToolsHover);
            this.DeveloperTools.MouseLeave += new EventHandler(this.DeveloperToolsHoverStop);
            // 
            // ExistingProject
            // 
            this.ExistingProject.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.ExistingProject.BackColor = Color.Transparent;
            this.ExistingProject.Image = Properties.Resources.Existing;
            this.ExistingProject.Location = new Point(183, 117);
            this.ExistingProject.Name = "ExistingProject";
            this.ExistingProject.Size = new Size(139, 157);
            this.ExistingProject.SizeMode = PictureBoxSizeMode.Zoom;
            this.ExistingProject.TabIndex = 1;
            this.ExistingProject.TabStop = false;
            this.ExistingProject.Click += new EventHandler(this.ExistingProject_Click);
            this.ExistingProject.MouseEnter += new EventHandler(this.ExistingProjectHover);
            this.ExistingProject.MouseLeave += new EventHandler(this.ExistingProjectHoverStop);
            // 
            // NewProject
            // 
            this.NewProject.BackColor = Color.Transparent;
            this.NewProject.Image = Properties.Resources.New;
            this.NewProject.Location = new Point(27, 117);
            this.NewProject.Name = "NewProject";
            this.NewProject.Size = new Size(139, 157);
            this.NewProject.SizeMode = PictureBoxSizeMode.Zoom;
            this.NewProject.TabIndex = 0;
            this.NewProject.TabStop = false;
            this.NewProject.Click += new EventHandler(this.NewProject_Click);
            this.NewProject.MouseEnter += new EventHandler(this.NewProjectHover);
            this.NewProject.MouseLeave += new EventHandler(this.NewProjectHoverStop);
            // 
            // DPIWarning
            // 
            this.DPIWarning.BackColor = Color.FromArgb(224, 224, 224);
            this.DPIWarning.Controls.Add(this.HighDPIWarningPermaClose);
            this.DPIWarning.Controls.Add(this.DPIWarningLink);
            this.DPIWarning.Controls.Add(this.DPIWarningBody);
            this.DPIWarning.Controls.Add(this.DPIWarningHeader);
            this.DPIWarning.Controls.Add(this.DPIWarningClose);
            this.DPIWarning.Location = new Point(402, 20);
            this.DPIWarning.Name = "DPIWarning";
            this.DPIWarning.Size = new Size(408, 60);
            this.DPIWarning.TabIndex = 6;
            // 
            // HighDPIWarningPermaClose
            // 
            this.HighDPIWarningPermaClose.AutoSize = true;
            this.HighDPIWarningPermaClose.Location = new Point(288, 40);
            this.HighDPIWarningPermaClose.Name = "HighDPIWarningPermaClose";
            this.HighDPIWarningPermaClose.Size = new Size(92, 13);
            this.HighDPIWarningPermaClose.TabIndex = 11;
            this.HighDPIWarningPermaClose.TabStop = true;
            this.HighDPIWarningPermaClose.Text = "Don't Show Again";
            this.HighDPIWarningPermaClose.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HighDPIWarningPermaClose_LinkClicked);
            // 
            // DPIWarningLink
            // 
            this.DPIWarningLink.ActiveLinkColor = Color.Blue;
            this.DPIWarningLink.AutoSize = true;
            this.DPIWarningLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.DPIWarningLink.Location = new Point(288, 24);
            this.DPIWarningLink.Name = "DPIWarningLink";
            this.DPIWarningLink.Size = new Size(90, 13);
            this.DPIWarningLink.TabIndex = 10;
            this.DPIWarningLink.TabStop = true;
            this.DPIWarningLink.Text = "Fix Display Issues";
            this.DPIWarningLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DPIWarningLinkClick);
            // 
            // DPIWarningBody
            // 
            this.DPIWarningBody.ForeColor = SystemColors.ControlDarkDark;
            this.DPIWarningBody.Location = new Point(7, 26);
            this.DPIWarningBody.Name = "DPIWarningBody";
            this.DPIWarningBody.Size = new Size(279, 32);
            this.DPIWarningBody.TabIndex = 9;
            this.DPIWarningBody.Text = "You are currently running at a high resolution and may encounter display issues such as blurry text and images.";
            // 
            // DPIWarningHeader
            // 
            this.DPIWarningHeader.AutoSize = true;
            this.DPIWarningHeader.Font = new Font("Microsoft Sans Serif", 8.75F, FontStyle.Bold);
            this.DPIWarningHeader.ForeColor = SystemColors.ControlDarkDark;
            this.DPIWarningHeader.Location = new Point(7, 5);
            this.DPIWarningHeader.Name = "DPIWarningHeader";
            this.DPIWarningHeader.Size = new Size(256, 15);
            this.DPIWarningHeader.TabIndex = 8;
            this.DPIWarningHeader.Text = "High Resolution Warning (GDVx00002)\r\n";
            // 
            // DPIWarningClose
            // 
            this.DPIWarningClose.Image = (Image)resources.GetObject("DPIWarningClose.Image");
            this.DPIWarningClose.Location = new Point(355, 0);
            this.DPIWarningClose.Name = "DPIWarningClose";
            this.DPIWarningClose.Size = new Size(27, 21);
            this.DPIWarningClose.SizeMode = PictureBoxSizeMode.Zoom;
            this.DPIWarningClose.TabIndex = 7;
            this.DPIWarningClose.TabStop = false;
            this.DPIWarningClose.Click += new EventHandler(this.DPIWarningClose_Click);
            // 
            // DisplaySupported
            // 
            this.DisplaySupported.AutoSize = true;
            this.DisplaySupported.Location = new Point(636, 428);
            this.DisplaySupported.Name = "DisplaySupported";
            this.DisplaySupported.Size = new Size(152, 13);
            this.DisplaySupported.TabIndex = 7;
            this.DisplaySupported.Text = "Display Resolution Supported?";
            this.DisplaySupported.Visible = false;
            // 
            // DPIIgnoreSetting
            // 
            this.DPIIgnoreSetting.AutoSize = true;
            this.DPIIgnoreSetting.Location = new Point(663, 411);
            this.DPIIgnoreSetting.Name = "DPIIgnoreSetting";
            this.DPIIgnoreSetting.Size = new Size(125, 13);
            this.DPIIgnoreSetting.TabIndex = 8;
            this.DPIIgnoreSetting.Text = "Don't Ask Again Toggled";
            this.DPIIgnoreSetting.Visible = false;
            // 
            // SettingsButton
            // 
            this.SettingsButton.BackColor = Color.Transparent;
            this.SettingsButton.Image = Properties.Resources.Settings_Grey;
            this.SettingsButton.Location = new Point(204, 35);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new Size(31, 27);
            this.SettingsButton.SizeMode = PictureBoxSizeMode.Zoom;
            this.SettingsButton.TabIndex = 9;
            this.SettingsButton.TabStop = false;
            this.SettingsButton.Click += new EventHandler(this.SettingsButtonClick);
            this.SettingsButton.MouseEnter += new EventHandler(this.SettingsButtonHover);
            this.SettingsButton.MouseLeave += new EventHandler(this.SettingsButtonHoverStop);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.GDVW;
            this.pictureBox1.Location = new Point(29, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(166, 53);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // HelpButton
            // 
            this.HelpButton.BackColor = Color.Transparent;
            this.HelpButton.Image = Properties.Resources.Help_Grey;
            this.HelpButton.Location = new Point(241, 35);
            this.HelpButton.Name = "HelpButton";
            this.HelpButton.Size = new Size(31, 27);
            this.HelpButton.SizeMode = PictureBoxSizeMode.Zoom;
            this.HelpButton.TabIndex = 11;
            this.HelpButton.TabStop = false;
            this.HelpButton.Click += new EventHandler(this.HelpButtonClick);
            this.HelpButton.MouseEnter += new EventHandler(this.HelpButtonHover);
            this.HelpButton.MouseLeave += new EventHandler(this.HelpButtonHoverStop);
            // 
            // NewsLabel
            // 
            this.NewsLabel.AutoSize = true;
            this.NewsLabel.BackColor = Color.Transparent;
            this.NewsLabel.Font = new Font("Segoe UI Semibold", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.NewsLabel.ForeColor = Color.DarkGray;
            this.NewsLabel.Location = new Point(507, 117);
            this.NewsLabel.Name = "NewsLabel";
            this.NewsLabel.Size = new Size(237, 25);
            this.NewsLabel.TabIndex = 12;
            this.NewsLabel.Text = "You might be looking for...";
            // 
            // WhatsNewLink
            // 
            this.WhatsNewLink.ActiveLinkColor = Color.White;
            this.WhatsNewLink.AutoSize = true;
            this.WhatsNewLink.BackColor = Color.Transparent;
            this.WhatsNewLink.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.WhatsNewLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.WhatsNewLink.LinkColor = Color.DarkGray;
            this.WhatsNewLink.Location = new Point(510, 157);
            this.WhatsNewLink.Name = "WhatsNewLink";
            this.WhatsNewLink.Size = new Size(143, 15);
            this.WhatsNewLink.TabIndex = 13;
            this.WhatsNewLink.TabStop = true;
            this.WhatsNewLink.Text = "What's new in this update";
            this.WhatsNewLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WhatsNewLink_LinkClicked);
            // 
            // LatestNewsLink
            // 
            this.LatestNewsLink.ActiveLinkColor = Color.White;
            this.LatestNewsLink.AutoSize = true;
            this.LatestNewsLink.BackColor = Color.Transparent;
            this.LatestNewsLink.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.LatestNewsLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.LatestNewsLink.LinkColor = Color.DarkGray;
            this.LatestNewsLink.Location = new Point(510, 178);
            this.LatestNewsLink.Name = "LatestNewsLink";
            this.LatestNewsLink.Size = new Size(212, 15);
            this.LatestNewsLink.TabIndex = 14;
            this.LatestNewsLink.TabStop = true;
            this.LatestNewsLink.Text = "Latest GameOn Developer Toolkit news";
            this.LatestNewsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LatestNewsLink_LinkClicked);
            // 
            // SupportLink
            // 
            this.SupportLink.ActiveLinkColor = Color.White;
            this.SupportLink.AutoSize = true;
            this.SupportLink.BackColor = Color.Transparent;
            this.SupportLink.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SupportLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.SupportLink.LinkColor = Color.DarkGray;
            this.SupportLink.Location = new Point(510, 199);
            this.SupportLink.Name = "SupportLink";
            this.SupportLink.Size = new Size(192, 15);
            this.SupportLink.TabIndex = 15;
            this.SupportLink.TabStop = true;
            this.SupportLink.Text = "GameOn Developer Toolkit support";
            this.SupportLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.SupportLink_LinkClicked);
            // 
            // TestExtension
            // 
            this.TestExtension.AutoSize = true;
            this.TestExtension.BackColor = Color.Transparent;
            this.TestExtension.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.TestExtension.ForeColor = Color.DarkGray;
            this.TestExtension.Location = new Point(345, 334);
            this.TestExtension.Name = "TestExtension";
            this.TestExtension.Size = new Size(96, 20);
            this.TestExtension.TabIndex = 16;
            this.TestExtension.Text = "Test and Run";
            this.TestExtension.Click += new EventHandler(this.TestExtension_Click);
            this.TestExtension.MouseEnter += new EventHandler(this.TestExtensionMouseOver);
            this.TestExtension.MouseLeave += new EventHandler(this.TestExtensionMouseExit);
            // 
            // alexsbutton
            // 
            this.alexsbutton.Location = new Point(682, 383);
            this.alexsbutton.Name = "alexsbutton";
            this.alexsbutton.Size = new Size(106, 25);
            this.alexsbutton.TabIndex = 17;
            this.alexsbutton.Text = "Alex's Easter Egg";
            this.alexsbutton.UseVisualStyleBackColor = true;
            this.alexsbutton.Visible = false;
            this.alexsbutton.Click += new EventHandler(this.button1_Click_1);
            // 
            // DebugMenu
            // 
            this.DebugMenu.AutoSize = false;
            this.DebugMenu.BackColor = Color.White;
            this.DebugMenu.Dock = DockStyle.Bottom;
            this.DebugMenu.GripStyle = ToolStripGripStyle.Hidden;
            this.DebugMenu.Items.AddRange(new ToolStripItem[] {
                this.toolStripLabel1,
                this.toolStripSeparator1,
                this.SkipLoadEnabled,
                this.toolStripSeparator2,
                this.EnableCustomLibraries});
            this.DebugMenu.Location = new Point(0, 428);
            this.DebugMenu.Name = "DebugMenu";
            this.DebugMenu.RenderMode = ToolStripRenderMode.System;
            this.DebugMenu.Size = new Size(809, 26);
            this.DebugMenu.Stretch = true;
            this.DebugMenu.TabIndex = 18;
            this.DebugMenu.Text = "Debug Menu";
            this.DebugMenu.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(84, 23);
            this.toolStripLabel1.Text = "    Debug Tools";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 26);
            // 
            // SkipLoadEnabled
            // 
            this.SkipLoadEnabled.Name = "SkipLoadEnabled";
            this.SkipLoadEnabled.Size = new Size(115, 23);
            this.SkipLoadEnabled.Text = "Enable Skip Load";
            this.SkipLoadEnabled.ToolTipText = "Allows you to skip loading resources by clicking on the GameOn Developer Toolkit logo during launch.";
            this.SkipLoadEnabled.CheckedChanged += new EventHandler(this.EnableSkipLoad);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 26);
            // 
            // EnableCustomLibraries
            // 
            this.EnableCustomLibraries.Name = "EnableCustomLibraries";
            this.EnableCustomLibraries.Size = new Size(228, 23);
            this.EnableCustomLibraries.Text = "Enable Custom Libraries and Packages";
            this.EnableCustomLibraries.CheckedChanged += new EventHandler(this.EnableCustomLibrariesCheck);
            // 
            // NetworkConnectionStatus
            // 
            this.NetworkConnectionStatus.AutoSize = true;
            this.NetworkConnectionStatus.Location = new Point(669, 367);
            this.NetworkConnectionStatus.Name = "NetworkConnectionStatus";
            this.NetworkConnectionStatus.Size = new Size(119, 13);
            this.NetworkConnectionStatus.TabIndex = 19;
            this.NetworkConnectionStatus.Text = "Is Network Connected?";
            this.NetworkConnectionStatus.Visible = false;
            // 
            // ImportLibraries
            // 
            this.ImportLibraries.AutoSize = true;
            this.ImportLibraries.BackColor = Color.Transparent;
            this.ImportLibraries.Font = new Font("Segoe UI Semibold", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.ImportLibraries.ForeColor = Color.DarkGray;
            this.ImportLibraries.Location = new Point(345, 362);
            this.ImportLibraries.Name = "ImportLibraries";
            this.ImportLibraries.Size = new Size(132, 20);
            this.ImportLibraries.TabIndex = 20;
            this.ImportLibraries.Text = "Package Manager";
            this.ImportLibraries.Visible = false;
            this.ImportLibraries.Click += new EventHandler(this.ImportLibraries_Click);
            this.ImportLibraries.MouseEnter += new EventHandler(this.ImportLibrariesHover);
            this.ImportLibraries.MouseLeave += new EventHandler(this.ImportLibrariesHoverStop);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = Properties.Resources.DGBC;
            this.ClientSize = new Size(809, 454);
            this.Controls.Add(this.ImportLibraries);
            this.Controls.Add(this.NetworkConnectionStatus);
            this.Controls.Add(this.DebugMenu);
            this.Controls.Add(this.alexsbutton);
            this.Controls.Add(this.TestExtension);
            this.Controls.Add(this.SupportLink);
            this.Controls.Add(this.LatestNewsLink);
            this.Controls.Add(this.WhatsNewLink);
            this.Controls.Add(this.NewsLabel);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.SettingsButton);
            this.Controls.Add(this.DPIIgnoreSetting);
            this.Controls.Add(this.DisplaySupported);
            this.Controls.Add(this.DocsButton);
            this.Controls.Add(this.FromFileButton);
            this.Controls.Add(this.CodeSamplesButton2);
            this.Controls.Add(this.DeveloperTools);
            this.Controls.Add(this.CodeSamplesButton);
            this.Controls.Add(this.NewProjectButton);
            this.Controls.Add(this.ExistingProject);
            this.Controls.Add(this.NewProject);
            this.Controls.Add(this.DPIWarning);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(825, 493);
            this.MinimumSize = new Size(825, 493);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GameOn Developer Toolkit";
            this.FormClosed += new FormClosedEventHandler(this.MainForm_Closed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.MouseEnter += new EventHandler(this.RefreshDebugTools);
            ((System.ComponentModel.ISupportInitialize)(this.DeveloperTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExistingProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NewProject)).EndInit();
            this.DPIWarning.ResumeLayout(false);
            this.DPIWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DPIWarningClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HelpButton)).EndInit();
            this.DebugMenu.ResumeLayout(false);
            this.DebugMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
