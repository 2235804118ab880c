/*
 * Startup screen that stores a file path passed on the command line, renames older library files,
 * and flags two screen resolutions as supported. It then runs a timer-driven progress bar whose
 * value drives the whole sequence. At 30 it pings an address; a successful reply fetches an update
 * list and, if the user accepts, downloads an installer. At 100 it opens either the project editor
 * or the main form and hides itself. The update path stops the timer and later restarts it at a
 * chosen value so that loading resumes.
 */
namespace GameOnDev
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Windows.Forms;

    public class SplashScreen : Form
    {
        private IContainer components;
        private Panel SplashScreenContent;
        private ProgressBar ProgressBar;
        private Timer Timer;
        private PictureBox pictureBox1;
        private Label label1;
        private Panel UpdateDownloading;
        private ProgressBar DownloadProgress;
        private Label PleaseWaitText;
        private Label HighDPIDetect;
        private ContextMenuStrip DebugMenu;
        private ToolStripMenuItem skipLoadingSequenceToolStripMenuItem;
        private Label versionInformation;
        private Timer LaunchInstallTimer;
        private Label DLPercentText;

        public SplashScreen()
        {
            this.InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.None;
            // No interval is set, so the Windows Forms default of 100 ms applies. At one step per
            // tick, loading takes about ten seconds to reach 100.
            this.Timer.Start();
            // Extensions are matched anywhere in the argument text, and the path is stored only if
            // the file exists. FileAssociatedStatus "True" later makes Timer_Tick open the project
            // editor.
            string s = Properties.Settings.Default.Arguments.ToString();
            if (s.Contains(".clx"))
            {
                if (File.Exists(s))
                {
                    Properties.Settings.Default.FileAssociated = s.ToString();
                    Properties.Settings.Default.FileAssociatedStatus = "True";
                    Properties.Settings.Default.Save();
                }
            }
            else if (s.Contains(".lxc"))
            {
                if (File.Exists(s))
                {
                    Properties.Settings.Default.FileAssociated = s.ToString();
                    Properties.Settings.Default.FileAssociatedStatus = "True";
                    Properties.Settings.Default.Save();
                }
            }
            else if (s.Contains(".lxmanifest"))
            {
                if (File.Exists(s))
                {
                    Properties.Settings.Default.FileAssociated = s.ToString();
                    Properties.Settings.Default.FileAssociatedStatus = "True";
                    Properties.Settings.Default.Save();
                }
            }
            else if (Properties.Settings.Default.Arguments == "-recovery")
            {
                // Stopping the timer here means Timer_Tick never opens a main window. Clearing the
                // argument lets the next start load normally.
                this.Timer.Stop();
                new FactoryReset { Tag = this }.Show(this);
                base.Hide();
                Properties.Settings.Default.Arguments = "";
                Properties.Settings.Default.Save();
            }
            string str2 = Properties.Settings.Default.CurrentVersion.ToString();
            // The raw argument is appended, so a file path or switch appears after the version
            // number.
            this.versionInformation.Text = "Version: " + str2 + " " + s;
            string str3 = Screen.PrimaryScreen.Bounds.Width.ToString();
            string str4 = Screen.PrimaryScreen.Bounds.Height.ToString();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // These are two old library names under the roaming application data folder and the
            // two new names they are renamed to.
            string path = folderPath + "\\JALBETIX\\Code LX\\libraries\\" + "GameOn.LXCore.lxlib";
            string sourceFileName = folderPath + "\\JALBETIX\\Code LX\\libraries\\" + "GameOnExt.LXCore.lxlib";
            string destFileName = folderPath + @"\JALBETIX\Code LX\libraries\" + "JALBETIX.GameOn.Core.lxlib";
            string str8 = folderPath + @"\JALBETIX\Code LX\libraries\" + "JALBETIX.GameOn.Core.Extensions.lxlib";
            // A library already under its new name (a reinstall) is kept, and the old one deleted.
            if (File.Exists(path) && File.Exists(destFileName))
            {
                File.Delete(path);
            }
            if (File.Exists(sourceFileName) && File.Exists(str8))
            {
                File.Delete(sourceFileName);
            }
            // This branch is reached only if the deletion above did not run, which means no file
            // with the new name exists, so File.Move does not hit an existing destination.
            if (File.Exists(path))
            {
                File.Move(path, destFileName);
            }
            if (File.Exists(sourceFileName))
            {
                File.Move(sourceFileName, str8);
            }
            this.HighDPIDetect.Text = str3 + " / " + str4;
            // The label text has the form "width / height", for example "1920 / 1080". Only that
            // value and "1280 / 720" set the flag; nothing here writes "False", so other
            // resolutions keep whatever value is already stored.
            if (this.HighDPIDetect.Text.Contains("1920 / 1080"))
            {
                Properties.Settings.Default["ResolutionSupported"] = "True";
                Properties.Settings.Default.Save();
            }
            if (this.HighDPIDetect.Text.Contains("1280 / 720"))
            {
                Properties.Settings.Default["ResolutionSupported"] = "True";
                Properties.Settings.Default.Save();
            }
            // An installer left over from an earlier download is deleted at every start, before a
            // new download can use the same path.
            string path2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "latest.exe");
            if (File.Exists(path2))
            {
                File.Delete(path2);
            }
        }

        /// <summary>
        /// Runs when the ping sent at value 30 finishes. A cancelled or failed ping marks the
        /// network as disconnected without halting loading. Only a successful reply goes on to the
        /// update check.
        /// </summary>
        private void myPingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            if (e.Cancelled)
            {
                Properties.Settings.Default["NetworkConnected"] = "False";
            }
            if (e.Error != null)
            {
                Properties.Settings.Default["NetworkConnected"] = "False";
            }
            if (e.Reply != null && e.Reply.Status == IPStatus.Success)
            {
                Properties.Settings.Default["NetworkConnected"] = "True";
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                try
                {
                    document.Load(Properties.Settings.Default.UpdateServer + "updatecheck.xml");
                }
                catch
                {
                    // The update server is down or its answer is not XML: loading goes on without the check.
                    return;
                }
                // Versions are compared by substring, so a current version "1.2" also matches a
                // listed "1.21".
                if (document.InnerText.Contains(Properties.Settings.Default.CurrentVersion))
                {
                    // The timer is stopped so loading cannot finish and switch windows while the
                    // dialog is open.
                    this.Timer.Stop();
                    DialogResult result = MessageBox.Show("There is a new update for GameOn Developer Toolkit available. Would you like to download this update now?", "GameOn Developer Toolkit", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        this.BringToFront();
                        // DownloadFileAsync returns immediately, and progress then arrives through
                        // wc_DownloadProgressChanged.
                        using (WebClient client = new WebClient())
                        {
                            string address = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "latest.exe");
                            this.UpdateDownloading.Visible = true;
                            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.wc_DownloadProgressChanged);
                            client.DownloadFileAsync(new Uri(Properties.Settings.Default.UpdateServer + "latest.exe"), address);
                            this.BringToFront();
                        }
                    }
                    if (result == DialogResult.No)
                    {
                        // Resuming at 50 jumps past the value-30 branch, so the ping and the
                        // update prompt are not repeated.
                        this.Timer.Start();
                        this.ProgressBar.Value = 50;
                    }
                }
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Increment stops at the bar's maximum of 100, and the timer is stopped there, so the
            // 100 branch fires once.
            this.ProgressBar.Increment(1);
            if (this.ProgressBar.Value == 100)
            {
                this.Timer.Stop();
                if (Properties.Settings.Default.FileAssociatedStatus.Equals("True"))
                {
                    new ProjectEditor { Tag = this }.Show(this);
                    base.Hide();
                }
                else
                {
                    new MainForm { Tag = this }.Show(this);
                    base.Hide();
                    base.Hide();
                }
            }
            else if (this.ProgressBar.Value == 30)
            {
                Ping ping = new Ping();
                ping.PingCompleted += new PingCompletedEventHandler(this.myPingCompletedCallback);
                try
                {
                    // The arguments are a 3000 ms timeout, a 32-byte buffer, a TTL of 64 and the
                    // don't-fragment flag. If SendAsync throws, the Ping is disposed and loading
                    // continues with no network status written.
                    ping.SendAsync(Properties.Settings.Default.PingAddress, 3000, new byte[0x20], new PingOptions(0x40, true));
                }
                catch
                {
                    ping.Dispose();
                }
            }
        }

        private void devdebugclick(object sender, EventArgs e)
        {
            // Clicking the logo skips loading only when SkipLoadOptIn is set, and it does so
            // through the menu item's click handler.
            if (Properties.Settings.Default.SkipLoadOptIn)
            {
                this.skipLoadingSequenceToolStripMenuItem.PerformClick();
            }
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.DownloadProgress.Value = e.ProgressPercentage;
            // Bytes divided by 1024 give whole kilobytes, so 5,242,880 bytes shows as "of 5120
            // kb".
            long num = e.TotalBytesToReceive / 0x400L;
            this.DLPercentText.Text = e.ProgressPercentage.ToString() + "% of " + num.ToString() + " kb";
            if (this.DownloadProgress.Value == 100)
            {
                this.BringToFront();
                this.DownloadProgress.Value = 100;
                // The install prompt is shown from LaunchInstallTimer rather than from inside the
                // progress callback.
                this.LaunchInstallTimer.Start();
            }
        }

        private void skipLoadingSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same as the 100 path, except it always opens MainForm and ignores any
            // associated file.
            this.Timer.Stop();
            new MainForm { Tag = this }.Show(this);
            base.Hide();
            base.Hide();
        }

        private void LaunchInstallTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the prompt appears only once.
            this.LaunchInstallTimer.Stop();
            if (MessageBox.Show("We've downloaded the latest update of GameOn Developer Toolkit. GameOn Developer Toolkit will now close. Please follow the prompts from the GameOn Developer Toolkit installer.", "GameOn Developer Toolkit", MessageBoxButtons.OK) == DialogResult.OK)
            {
                string filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "latest.exe");
                try
                {
                    // On success the application exits. If the file cannot be started, the catch
                    // restarts loading at 95, which leaves five ticks before a main window opens.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(filename));
                    Application.Exit();
                }
                catch
                {
                    if (MessageBox.Show("GDVx00001 - There was an issue with the update file that we downloaded. Please try again later. If the problem persists, please visit https://gameondev.example/kb/GDVx00001.", "GameOn Developer Toolkit", MessageBoxButtons.OK) == DialogResult.OK)
                    {
                        this.Timer.Start();
                        this.ProgressBar.Value = 95;
                        this.BringToFront();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns both timers and the context menu, so disposing it releases all
            // three.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SplashScreen));
            this.Timer = new Timer(this.components);
            this.SplashScreenContent = new Panel();
            this.versionInformation = new Label();
            this.HighDPIDetect = new Label();
            this.UpdateDownloading = new Panel();
            this.DLPercentText = new Label();
            this.DownloadProgress = new ProgressBar();
            this.PleaseWaitText = new Label();
            this.label1 = new Label();
            this.ProgressBar = new ProgressBar();
            this.pictureBox1 = new PictureBox();
            this.DebugMenu = new ContextMenuStrip(this.components);
            this.skipLoadingSequenceToolStripMenuItem = new ToolStripMenuItem();
            this.LaunchInstallTimer = new Timer(this.components);
            this.SplashScreenContent.SuspendLayout();
            this.UpdateDownloading.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.DebugMenu.SuspendLayout();
            this.SuspendLayout();
            this.Timer.Tick += new EventHandler(this.Timer_Tick);
            this.SplashScreenContent.BackColor = Color.Transparent;
            this.SplashScreenContent.BackgroundImage = Properties.Resources.DGBC;
            this.SplashScreenContent.BorderStyle = BorderStyle.FixedSingle;
            this.SplashScreenContent.Controls.Add(this.versionInformation);
            this.SplashScreenContent.Controls.Add(this.HighDPIDetect);
            this.SplashScreenContent.Controls.Add(this.UpdateDownloading);
            this.SplashScreenContent.Controls.Add(this.label1);
            this.SplashScreenContent.Controls.Add(this.ProgressBar);
            this.SplashScreenContent.Controls.Add(this.pictureBox1);
            this.SplashScreenContent.Dock = DockStyle.Fill;
            this.SplashScreenContent.Location = new Point(0, 0);
            this.SplashScreenContent.Margin = new Padding(2);
            this.SplashScreenContent.Name = "SplashScreenContent";
            this.SplashScreenContent.Size = new Size(432, 234);
            this.SplashScreenContent.TabIndex = 0;
            this.versionInformation.AutoSize = true;
            this.versionInformation.Font = new Font("Microsoft Sans Serif", 6.25f);
            this.versionInformation.ForeColor = Color.DimGray;
            this.versionInformation.Location = new Point(4, 215);
            this.versionInformation.Name = "versionInformation";
            this.versionInformation.Size = new Size(36, 12);
            this.versionInformation.TabIndex = 6;
            this.versionInformation.Text = "version\r\n";
            this.HighDPIDetect.AutoSize = true;
            this.HighDPIDetect.Location = new Point(338, 191);
            this.HighDPIDetect.Name = "HighDPIDetect";
            this.HighDPIDetect.Size = new Size(43, 13);
            this.HighDPIDetect.TabIndex = 5;
            this.HighDPIDetect.Text = "debug2";
            this.HighDPIDetect.Visible = false;
            this.UpdateDownloading.Controls.Add(this.DLPercentText);
            this.UpdateDownloading.Controls.Add(this.DownloadProgress);
            this.UpdateDownloading.Controls.Add(this.PleaseWaitText);
            this.UpdateDownloading.Location = new Point(3, 3);
            this.UpdateDownloading.Name = "UpdateDownloading";
            this.UpdateDownloading.Size = new Size(424, 185);
            this.UpdateDownloading.TabIndex = 3;
            this.UpdateDownloading.Visible = false;
            this.DLPercentText.AutoSize = true;
            this.DLPercentText.ForeColor = Color.White;
            this.DLPercentText.Location = new Point(8, 43);
            this.DLPercentText.Name = "DLPercentText";
            this.DLPercentText.Size = new Size(68, 13);
            this.DLPercentText.TabIndex = 2;
            this.DLPercentText.Text = "Calculating...";
            this.DownloadProgress.Location = new Point(11, 25);
            this.DownloadProgress.Name = "DownloadProgress";
            this.DownloadProgress.Size = new Size(404, 15);
            this.DownloadProgress.TabIndex = 1;
            this.PleaseWaitText.AutoSize = true;
            this.PleaseWaitText.ForeColor = Color.White;
            this.PleaseWaitText.Location = new Point(7, 7);
            this.PleaseWaitText.Name = "PleaseWaitText";
            this.PleaseWaitText.Size = new Size(116, 13);
            this.PleaseWaitText.TabIndex = 0;
            this.PleaseWaitText.Text = "Downloading Update...";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 6.25f);
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(4, 191);
            this.label1.Name = "label1";
            this.label1.Size = new Size(116, 24);
            this.label1.TabIndex = 2;
            this.label1.Text = "GameOn Developer Toolkit\r\nQuavivo Lorvolio Enterprises";
            this.ProgressBar.Location = new Point(416, 207);
            this.ProgressBar.Margin = new Padding(2);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new Size(12, 23);
            this.ProgressBar.TabIndex = 0;
            this.ProgressBar.Visible = false;
            this.pictureBox1.Image = Properties.Resources.GDVW;
            this.pictureBox1.Location = new Point(93, 60);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(230, 107);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.devdebugclick);
            this.DebugMenu.Items.AddRange(new ToolStripItem[] { this.skipLoadingSequenceToolStripMenuItem });
            this.DebugMenu.Name = "DebugMenu";
            this.DebugMenu.Size = new Size(265, 26);
            this.skipLoadingSequenceToolStripMenuItem.Name = "skipLoadingSequenceToolStripMenuItem";
            this.skipLoadingSequenceToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.D;
            this.skipLoadingSequenceToolStripMenuItem.Size = new Size(264, 22);
            this.skipLoadingSequenceToolStripMenuItem.Text = "SkipLoadingSequence";
            this.skipLoadingSequenceToolStripMenuItem.Click += new EventHandler(this.skipLoadingSequenceToolStripMenuItem_Click);
            this.LaunchInstallTimer.Tick += new EventHandler(this.LaunchInstallTimer_Tick);
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(432, 234);
            this.Controls.Add(this.SplashScreenContent);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(2);
            this.Name = "SplashScreen";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GameOn Developer Toolkit";
            this.SplashScreenContent.ResumeLayout(false);
            this.SplashScreenContent.PerformLayout();
            this.UpdateDownloading.ResumeLayout(false);
            this.UpdateDownloading.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.DebugMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
