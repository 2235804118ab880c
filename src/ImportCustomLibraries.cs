/*
 * Drives a package window that installs, uninstalls and lists .lxlib library files kept in a
 * libraries folder under the user's roaming application data. The chosen action and package name
 * are written to application settings, and later steps read them back from there rather than from
 * the controls. An install started with Enter runs as a chain: an asynchronous ping, a check of
 * the name against a remote valid.xml, an asynchronous zip download, then timer2 unpacks the zip
 * ten seconds after the download reports 100, and timer3 checks for the library ten seconds after
 * that. The name box stays disabled while a step is in flight and is re-enabled by the step that
 * ends the chain. Browse copies a local .lxlib file straight into the same folder, skipping the
 * network steps.
 */
using System;
using System.IO;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;

namespace GameOnDev
{
    public partial class ImportCustomLibraries : Form
    {
        public ImportCustomLibraries()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens and shows the stored version text in the header label.
        /// </summary>
        private void ImportCustomLibraries_Load(object sender, EventArgs e)
        {
            string LXVersionCodeName = Properties.Settings.Default.LXVersion;
            LXVersionInfo.Text = LXVersionCodeName;
            richTextBox1.Visible = true;
            progressBar1.Visible = false;
            // The box stays disabled until ActionTypeChanged enables it, so Enter can't reach
            // URL_KeyUp before an action has been saved to settings.
            URL.Enabled = false;
        }

        private void CoreLibInstall_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process myProcess = new Process();

            // InstallFolder is joined by plain concatenation, so it must end with a path
            // separator; for example, a value of C:\Tools would give C:\Toolslibreinstall.exe.
            string installerPath = (Properties.Settings.Default.InstallFolder + "libreinstall.exe");
            myProcess.StartInfo = new ProcessStartInfo(installerPath);
            // The static Process.Start launches the installer from the StartInfo built above and
            // returns without waiting for it, so this window stays usable while the installer
            // runs.
            Process.Start(myProcess.StartInfo);
        }

        /// <summary>
        /// Does the work for Enter after URL_KeyDown has already swallowed the key press. The
        /// action comes from settings, not from the combo box, so it is whatever ActionTypeChanged
        /// last saved.
        /// </summary>
        private void URL_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string action = Properties.Settings.Default.InstallLibraryAction.ToString();
                if (action == "INSTALL")
                {
                    richTextBox1.Clear();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    URL.Enabled = false;
                    // The name is saved before anything else because the ping callback, the
                    // download and both timers read InstallLibraryName back from settings rather
                    // than from the box.
                    Properties.Settings.Default["InstallLibraryName"] = URL.Text;
                    Properties.Settings.Default.Save();
                    // The two reserved core names are refused here and the box is re-enabled at
                    // once. The comparison is exact and case-sensitive, so only these exact
                    // spellings are caught.
                    if (Properties.Settings.Default.InstallLibraryName == "JALBETIX.GameOn.Core")
                    {
                        URL.Enabled = true;
                        URL.Clear();
                        richTextBox1.Clear();
                        richTextBox1.AppendText("The package [JALBETIX.GameOn.Core] is a core package that is handled by GameOn Developer Toolkit. To reinstall this package, please use the \"Install Core Libraries\" feature.");
                    }
                    else if (Properties.Settings.Default.InstallLibraryName == "JALBETIX.GameOn.Core.Extensions")
                    {
                        URL.Enabled = true;
                        URL.Clear();
                        richTextBox1.Clear();
                        richTextBox1.AppendText("The package [JALBETIX.GameOn.Core.Extensions] is a core package that is handled by GameOn Developer Toolkit. To reinstall this package, please use the \"Install Core Libraries\" feature.");
                    }
                    else
                    {
                        //Package is not a core package - Begin Installation
                        PingOptions pingOptions = new PingOptions(64, true);

                        // The options set a TTL of 64 with the don't-fragment flag. The completion
                        // handler is attached before SendAsync is called, so the reply can't
                        // arrive before anyone is listening for it.
                        Ping p1 = new Ping();
                        p1.PingCompleted += new PingCompletedEventHandler(myPingCompletedCallback);
                        try
                        {
                            // The payload is 32 zero bytes. The send waits up to 15000 ms (15 s)
                            // for an echo before the callback receives a timed-out status.
                            byte[] data = new byte[32];
                            p1.SendAsync(Properties.Settings.Default.PingAddress, 15000, data, pingOptions);
                            richTextBox1.AppendText("Establishing a connection to the Package Centre...");
                        }
                        catch (Exception)
                        {
                            // This branch is reached only when SendAsync throws straight away, for
                            // example on a null PingAddress. The callback won't run in that case,
                            // so this branch disposes the Ping and re-enables the box itself.
                            p1.Dispose();
                            richTextBox1.AppendText(Environment.NewLine + "GDVxLX001 Could not establish a connection to the package centre.");
                            URL.Enabled = true;
                        }
                    }
                }
                else if (action == "UNINSTALL")
                {
                    string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                    richTextBox1.Clear();
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    URL.Enabled = false;
                    Properties.Settings.Default["InstallLibraryName"] = URL.Text;
                    Properties.Settings.Default.Save();
                    // The target is the libraries folder plus the typed name plus .lxlib. Typing
                    // Foo targets ...\libraries\Foo.lxlib, so the name must match the file name
                    // without its extension.
                    string packageName = appDataFolder + "\\JALBETIX\\Code LX\\libraries\\" + Properties.Settings.Default.InstallLibraryName + ".lxlib";

                    //Search packages folder for given package name.. if found, uninstall and return success, otherwise.. return failure.
                    richTextBox1.AppendText(Environment.NewLine + "Finding package: " + Properties.Settings.Default.InstallLibraryName + Environment.NewLine);

                    // Only that single file is deleted; nothing else in the libraries folder is
                    // touched.
                    if (File.Exists(packageName))
                    {
                        richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Initiating uninstallation of package...");
                        File.Delete(packageName);
                        progressBar1.Value = 100;
                        richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Package has been uninstalled successfully.");

                        URL.Enabled = true;
                        URL.Clear();
                    }
                    else if (!File.Exists(packageName))
                    {
                        richTextBox1.AppendText(Environment.NewLine + "A package could not be located matching the name provided.");
                        richTextBox1.AppendText(Environment.NewLine + "Please verify that the package name is correct and try again.");
                        URL.Clear();
                        URL.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// SendAsync was started on the UI thread, so this callback is raised back on that thread,
        /// which is why it can write to the controls directly. The Ping is disposed first because
        /// nothing uses it again.
        /// </summary>
        private void myPingCompletedCallback(object sender, PingCompletedEventArgs e)
        {
            ((Ping)sender).Dispose();
            // Neither this branch nor the error branch below returns. The closing else-if excludes
            // both cases, so its copy of the message isn't added a second time.
            if (e.Cancelled)
            {
                richTextBox1.AppendText(Environment.NewLine + "GDVxLX001 Could not establish a connection to the package centre.");
                URL.Enabled = true;
            }

            if (e.Error != null)
            {
                richTextBox1.AppendText(Environment.NewLine + "GDVxLX001 Could not establish a connection to the package centre.");
                URL.Enabled = true;
            }

            PingReply reply = e.Reply;
            // Success here means an echo reply came back from PingAddress. Only then is the
            // package list fetched from PackageCentre, which need not be the same host.
            if (reply != null && reply.Status == IPStatus.Success)
            {
                richTextBox1.AppendText(Environment.NewLine + "Connection to the package centre has been established." + Environment.NewLine);

                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Attempting to validate package...");
                XmlDocument doc = new XmlDocument();
                try
                {
                    // XmlDocument.Load accepts a URL, so this fetches valid.xml over the network.
                    // PackageCentre is joined by concatenation and must end with a slash. Any
                    // failure, network or parse, ends the chain here with the connection message.
                    doc.Load(Properties.Settings.Default.PackageCentre + "valid.xml");
                }
                catch (Exception)
                {
                    richTextBox1.AppendText(Environment.NewLine + "GDVxLX001 Could not establish a connection to the package centre.");
                    URL.Enabled = true;
                    return;
                }
                // The XPath selects every element that has no child elements, and a match needs
                // its trimmed text to equal the saved name exactly. For example, with <list><pkg>
                // Foo </pkg></list> the name Foo is valid and foo is not. Names held only in
                // attributes are never seen.
                bool FindR = doc.SelectNodes("//*[not(*)]").Cast<XmlNode>().Any(package => package.InnerText.Trim() == Properties.Settings.Default.InstallLibraryName);

                //FIND PACKAGE IN valid.xml
                if (FindR)
                {
                    richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Package has been validated.");

                    string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    string packageName = appDataFolder + "\\JALBETIX\\Code LX\\libraries\\" + Properties.Settings.Default.InstallLibraryName + ".lxlib";

                    // An existing .lxlib stops the install before any download starts, so this
                    // path never replaces a library that is already installed.
                    if (File.Exists(packageName))
                    {
                        richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] This package has already been installed on the system.");
                        URL.Clear();
                        URL.Enabled = true;
                    }
                    else
                    {
                        using (var wc = new WebClient())
                        {
                            // The zip is saved in the machine-wide application data folder under
                            // the package name. timer2_Tick rebuilds this exact path to unpack and
                            // delete the file, so the two must change together.
                            var dlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Properties.Settings.Default.InstallLibraryName + ".zip");
                            // Progress events drive the next step: wc_DownloadProgressChanged
                            // starts timer2 when it reports 100, while the completed handler acts
                            // only on errors.
                            wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                            wc.DownloadFileCompleted += wc_DownloadFileCompleted;
                            // The source is PackageCentre plus the name plus .zip, so the name Foo
                            // requests Foo.zip from the centre. The call returns at once, and
                            // progress then arrives through the two handlers.
                            wc.DownloadFileAsync(
                                // Param1 = Link of file
                                new System.Uri(Properties.Settings.Default.PackageCentre + Properties.Settings.Default.InstallLibraryName + ".zip"),
                                // Param2 = Path to save
                                dlPath
                            );
                        }
                    }
                }
                else if (!FindR)
                {
                    richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Package was not found or was unable to be validated.");
                    URL.Clear();
                    URL.Enabled = true;
                }
            }
            else if (!e.Cancelled && e.Error == null)
            {
                // The ping timed out or failed without an error (Mono reports no reply then).
                richTextBox1.AppendText(Environment.NewLine + "GDVxLX001 Could not establish a connection to the package centre.");
                URL.Enabled = true;
            }
        }

        /// <summary>
        /// Only an error is acted on here. A successful download is carried forward by
        /// wc_DownloadProgressChanged reaching 100, not by this handler.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Nothing was unpacked, so timer3_Tick reports GDVxLX002 and takes a new name.
                timer3_Tick(sender, e);
            }
        }

        /// <summary>
        /// Copies each percentage onto the bar and logs a line only when the value lands exactly on
        /// one of the listed steps. A step the event jumps over, for example 14 straight to 16,
        /// prints nothing for 15.
        /// </summary>
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;

            if (progressBar1.Value == 1)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloading Package...");
            }
            if (progressBar1.Value == 15)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [15%]");
            }
            if (progressBar1.Value == 25)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [25%]");
            }
            if (progressBar1.Value == 35)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [35%]");
            }
            if (progressBar1.Value == 45)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [45%]");
            }
            if (progressBar1.Value == 55)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [55%]");
            }
            if (progressBar1.Value == 65)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [65%]");
            }
            if (progressBar1.Value == 75)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [75%]");
            }
            if (progressBar1.Value == 80)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [85%]");
            }
            if (progressBar1.Value == 83)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [95%]");
            }
            if (progressBar1.Value == 87)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Downloaded [100%]");
            }
            if (progressBar1.Value == 93)
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Validating...");
            }
            // Reaching exactly 100 is the only place timer2 is started. The bar is pinned full by
            // raising Maximum to 1000 and setting Value to match, and timer2 fires ten seconds
            // later to unpack.
            if (progressBar1.Value == 100)
            {
                this.BringToFront();
                progressBar1.Maximum = 1000;
                progressBar1.Value = 1000;
                timer2.Start();
            }
        }

        /// <summary>
        /// The text is wiped every time the box gains focus, which removes the grey "Package Name"
        /// placeholder. Setting Font to null makes the box fall back to the form's font. The Focus
        /// calls in ActionTypeChanged also raise this event, so switching action empties the box.
        /// </summary>
        private void URL_Enter(object sender, EventArgs e)
        {
            URL.Clear();
            URL.ForeColor = Color.Black;
            URL.Font = null;
        }

        /// <summary>
        /// Fires once, ten seconds after the download reported 100, and stops itself so it doesn't
        /// repeat.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Package downloaded successfully.");
            richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Attempting to install package.");
            richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Installing Package...");
            timer2.Stop();

            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var dlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Properties.Settings.Default.InstallLibraryName + ".zip");
            // Archive entries are unpacked relative to the libraries folder. The install therefore
            // counts only if the zip holds name.lxlib at its root, which is the file timer3_Tick
            // looks for.
            string targetDir = appData + "\\JALBETIX\\Code LX\\libraries\\";
            try
            {
                ZipFile.ExtractToDirectory(dlPath, targetDir);
            }
            catch (Exception)
            {
                // A corrupt archive or one whose files are there already: timer3 reports GDVxLX002 when the library is missing.
            }
            // The zip is deleted whether or not extraction worked. timer3 then runs the success
            // check ten seconds later.
            File.Delete(dlPath);
            timer3.Start();
        }

        /// <summary>
        /// Ends an install: it stops itself, then judges success only by whether name.lxlib now
        /// exists in the libraries folder. wc_DownloadFileCompleted also calls it directly, and in
        /// that case the Stop call has no effect on an idle timer.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string unziped = appData + "\\JALBETIX\\Code LX\\libraries\\" + Properties.Settings.Default.InstallLibraryName + ".lxlib";
            timer3.Stop();

            if (File.Exists(unziped))
            {
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] Library was installed successfully.");
                richTextBox1.AppendText(Environment.NewLine);
                richTextBox1.AppendText(Environment.NewLine + "[Package Manager] GameOn requires a restart to include downloaded packages.");
                URL.Clear();
                URL.Enabled = true;
            }
            else
            {
                // The failure path clears the log first, so only the error lines are left in view.
                richTextBox1.Clear();
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] An error occured while attempting to install this package.");
                richTextBox1.AppendText(Environment.NewLine + "[" + URL.Text + "] ERROR CODE: GDVxLX002");
                URL.Clear();
                URL.Enabled = true;
            }
        }

        /// <summary>
        /// Marks Enter as handled at key-down, so the single-line box doesn't process it as a key
        /// press. URL_KeyUp then acts on the same key.
        /// </summary>
        private void URL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Raised by SelectionChangeCommitted, which fires for a user's choice and not when the
        /// selection is set in code. INSTALL and UNINSTALL are saved to settings for URL_KeyUp.
        /// LIST is not saved; it disables the box instead, so Enter can't trigger the previously
        /// saved action.
        /// </summary>
        private void ActionTypeChanged(object sender, EventArgs e)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string libraryfolderPath = appDataFolder + "\\JALBETIX\\Code LX\\libraries\\";

            // Creating a DirectoryInfo doesn't touch the disk. GetFiles is called only after
            // Directory.Exists has confirmed that the folder is there.
            DirectoryInfo LibraryDirectory = new DirectoryInfo(libraryfolderPath);
            string actionType = ActionType.SelectedItem.ToString();
            if (actionType != null)
            {
                switch (actionType)
                {
                    case "INSTALL":
                        Properties.Settings.Default["InstallLibraryAction"] = ActionType.SelectedItem.ToString();
                        Properties.Settings.Default.Save();
                        URL.Enabled = true;
                        URL.Focus();
                        // Suggestions are switched off for installs because the suggestion list
                        // holds only installed packages. Browse is shown so a local file can be
                        // picked instead.
                        URL.AutoCompleteMode = AutoCompleteMode.None;
                        Browse.Visible = true;

                        break;
                    case "UNINSTALL":
                        Properties.Settings.Default["InstallLibraryAction"] = ActionType.SelectedItem.ToString();
                        Properties.Settings.Default.Save();
                        URL.Enabled = true;
                        URL.Focus();
                        // With no libraries folder, the box is disabled again right after being
                        // enabled, leaving only the empty-list message.
                        if (!Directory.Exists(libraryfolderPath))
                        {
                            richTextBox1.Clear();
                            URL.Enabled = false;
                            richTextBox1.AppendText("INSTALLED PACKAGES:" + Environment.NewLine + Environment.NewLine);
                            richTextBox1.AppendText("There are no installed packages." + Environment.NewLine + Environment.NewLine);
                            richTextBox1.AppendText("Click 'Install Core Libraries' to restore to default state." + Environment.NewLine + Environment.NewLine);
                        }
                        else
                        {
                            //Restore / Load Installed Packages for UnInstall Process

                            AutoCompleteStringCollection filesL = new AutoCompleteStringCollection();
                            // The suggestions are rebuilt from the folder each time UNINSTALL is
                            // chosen, so they reflect files added or removed since the last time.
                            foreach (var file1 in LibraryDirectory.GetFiles("*.lxlib"))
                            {
                                // Replace strips every occurrence of .lxlib, so Foo.Bar.lxlib
                                // becomes Foo.Bar. URL_KeyUp turns that name back into
                                // Foo.Bar.lxlib.
                                String packageName = file1.Name.Replace(".lxlib", "");
                                filesL.Add(packageName);
                            }

                            URL.AutoCompleteCustomSource = filesL;
                            URL.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                            URL.AutoCompleteSource = AutoCompleteSource.CustomSource;
                        }
                        break;
                    case "LIST":
                        if (!Directory.Exists(libraryfolderPath))
                        {
                            richTextBox1.Clear();
                            URL.Enabled = false;
                            richTextBox1.AppendText("INSTALLED PACKAGES:" + Environment.NewLine + Environment.NewLine);
                            richTextBox1.AppendText("There are no installed packages." + Environment.NewLine + Environment.NewLine);
                            richTextBox1.AppendText("Click 'Install Core Libraries' to restore to default state." + Environment.NewLine + Environment.NewLine);
                        }
                        else
                        {
                            richTextBox1.Clear();
                            URL.Enabled = false;
                            richTextBox1.AppendText("INSTALLED PACKAGES:" + Environment.NewLine + Environment.NewLine);
                            // Names are listed in the order GetFiles returns them; this code does
                            // no sorting.
                            foreach (var file in LibraryDirectory.GetFiles("*.lxlib"))
                            {
                                String packageName = file.Name.Replace(".lxlib", "");
                                richTextBox1.AppendText(packageName + Environment.NewLine);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Installs a library from a local file: the chosen file is copied into the libraries
        /// folder under its own name, without the ping, the valid.xml check or the download that
        /// the Enter path uses.
        /// </summary>
        private void Browse_Click(object sender, EventArgs e)
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string targetDir = appData + "\\JALBETIX\\Code LX\\libraries\\";
            URL.Enabled = false;
            OpenFileDialog choofdlog = new OpenFileDialog();
            choofdlog.Title = "Select Package";
            choofdlog.InitialDirectory = @"c:\";
            choofdlog.Filter = "LX Libraries|*.lxlib";
            choofdlog.RestoreDirectory = true;
            {
                if (choofdlog.ShowDialog() == DialogResult.OK)
                {
                    // The package name is the file name without its extension, so
                    // D:\pkgs\Foo.lxlib gives Foo. These settings change in memory only, because
                    // Save isn't called here.
                    Properties.Settings.Default.LocalLibraryFilename = string.Format("{0}", Path.GetFileNameWithoutExtension(choofdlog.FileName));
                    Properties.Settings.Default.LocalLibraryPath = choofdlog.FileName;
                    URL.Text = Properties.Settings.Default.LocalLibraryFilename;

                    // Creating the folder here lets File.Copy work on a fresh setup. The notice
                    // appended below is cleared again by either branch that follows, unless the
                    // copy throws.
                    if (!Directory.Exists(targetDir))
                    {
                        // If directory does not exist, create it. 
                        Directory.CreateDirectory(targetDir);

                        //Clear Text and Append Result
                        richTextBox1.AppendText("GDVxLXIOX - GameOn Developer Toolkit was unable to find the Packages Folder." + Environment.NewLine);
                        richTextBox1.AppendText("A new packages folder was created, however you may want to reinstall core libraires." + Environment.NewLine + Environment.NewLine);
                    }

                    if (File.Exists(targetDir + Properties.Settings.Default.LocalLibraryFilename + ".lxlib"))
                    {
                        //Clear Text and Append Result
                        richTextBox1.Clear();
                        richTextBox1.AppendText("The package: " + Properties.Settings.Default.LocalLibraryFilename + " is already installed on this system." + Environment.NewLine);
                        richTextBox1.AppendText("To see a list of installed packages, please select LIST from the dropdown menu." + Environment.NewLine);
                        URL.Enabled = true;
                        return;
                    }
                    else if (!File.Exists(targetDir + Properties.Settings.Default.LocalLibraryFilename + ".lxlib"))
                    {
                        try
                        {
                            //Get Filename and Path
                            var fileName = Properties.Settings.Default.LocalLibraryPath;
                            // Path.Combine returns its second argument unchanged when that
                            // argument is already absolute, so filePath is simply the libraries
                            // folder plus name.lxlib.
                            var filePath = Path.Combine(targetDir, appData + "\\JALBETIX\\Code LX\\libraries\\" + Properties.Settings.Default.LocalLibraryFilename + ".lxlib");

                            //Install File
                            File.Copy(fileName, filePath);

                            //Clear Text and Append Result
                            richTextBox1.Clear();
                            // These lines are written only after File.Copy returns, so they appear
                            // only when the copy succeeded.
                            richTextBox1.AppendText("Preparing to install package: " + Environment.NewLine + Properties.Settings.Default.LocalLibraryPath + Environment.NewLine + Environment.NewLine);
                            richTextBox1.AppendText("[" + Properties.Settings.Default.LocalLibraryFilename + "] Installing Package..." + Environment.NewLine);
                            richTextBox1.AppendText("[" + Properties.Settings.Default.LocalLibraryFilename + "] Validating Package..." + Environment.NewLine);
                            richTextBox1.AppendText("[" + Properties.Settings.Default.LocalLibraryFilename + "] Package installed successfully." + Environment.NewLine);
                            URL.Enabled = true;
                        }
                        catch (IOException ex)
                        {
                            // File.Copy doesn't overwrite an existing file. A file that appears at
                            // the target after the check above therefore also ends up here as an
                            // IOException, shown with the system message before the box is
                            // re-enabled.
                            MessageBox.Show("GDVxLXIOX - " + ex.Message);
                            URL.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Cancelling the dialog only re-enables the box; the settings and the log are
                    // left as they were.
                    URL.Enabled = true;
                }
            }
        }
    }
}
