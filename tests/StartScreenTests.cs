/*
 * Exercises the start window, MainForm, and the windows it opens: the new and existing project
 * paths into ProjectEditor, web links, the test runner, the Settings window, the DPI warning and
 * the debug strip. Tests work through named controls, through Ui helpers for clicks and dialog
 * answers, and through the stored settings, which they set before building a window and reload to
 * check what was saved.
 */
namespace GameOnDev.Tests
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using NUnit.Framework;
    using Syncfusion.Windows.Forms.Tools;

    public class StartScreenTests
    {
        [SetUp]
        public void SetUp()
        {
            Ui.Fresh();
        }

        [Test]
        public void NewProjectOpensAnEmptyEditorThatAsksForANameOnSave()
        {
            string saved = Path.Combine(Path.GetTempPath(), "new.clx");
            File.Delete(saved);
            // The tile and the button take the same path: ExistingProject, set to "True"
            // beforehand, must turn "False", the start window must hide, and an empty editor must
            // open.
            foreach (string tile in new[] { "NewProject", "NewProjectButton" })
            {
                Ui.Fresh();
                Properties.Settings.Default.ExistingProject = "True";
                MainForm start = Ui.Show(new MainForm());
                Ui.Click(Ui.Find<Control>(start, tile));
                Assert.That(Properties.Settings.Default.ExistingProject, Is.EqualTo("False"));
                Assert.That(start.Visible, Is.False);
                Assert.That(Ui.Open<ProjectEditor>().Visible, Is.True);
                Assert.That(Ui.Find<TextBox>(Ui.Open<ProjectEditor>(), "ProjectText").Text, Is.Empty);
            }

            ProjectEditor editor = Ui.Open<ProjectEditor>();
            Ui.Find<TextBox>(editor, "ProjectText").Text = "new";
            // The save dialog's answer is given before the menu click; the name lacks an
            // extension, and DefaultExt turns it into new.clx.
            Ui.Choose(Path.Combine(Path.GetTempPath(), "new"), "Save");
            ((ToolStripMenuItem)Ui.Find<MenuStrip>(editor, "EditorMenu").Items["FileMenu"]).DropDownItems["SaveProject"].PerformClick();
            Assert.That(File.ReadAllText(saved), Is.EqualTo("new"));
            // After saving, the title shows the file name rather than "New Project".
            Assert.That(editor.Text, Does.StartWith("new.clx"));
        }

        [Test]
        public void ExistingProjectAsksForACodeLXFile()
        {
            MainForm start = Ui.Show(new MainForm());
            // Cancelling the open dialog still opens the editor, with no file.
            Ui.Answer("Cancel");
            Ui.Click(Ui.Find<PictureBox>(start, "ExistingProject"));
            Assert.That(Properties.Settings.Default.ExistingProject, Is.EqualTo("True"));
            Assert.That(Ui.Find<TextBox>(Ui.Open<ProjectEditor>(), "ProjectText").Text, Is.Empty, "cancelled: an empty new project");

            string file = Path.Combine(Path.GetTempPath(), "existing.lxmanifest");
            File.WriteAllText(file, "existing");
            Ui.Fresh();
            start = Ui.Show(new MainForm());
            Ui.Choose(file, "Open");
            // FromFileButton takes the same path as the ExistingProject picture.
            Ui.Click(Ui.Find<Label>(start, "FromFileButton"));
            Assert.That(Properties.Settings.Default.ExistingProject, Is.EqualTo("True"));
            Assert.That(Ui.Find<TextBox>(Ui.Open<ProjectEditor>(), "ProjectText").Text, Is.EqualTo("existing"));
        }

        /// <summary>
        /// Debian's Mono cannot start a web address: each click reaches Process.Start, which fails
        /// with "Cannot find the specified file".
        /// </summary>
        [Test]
        public void WebPagesAreStartedAsAddresses()
        {
            MainForm start = Ui.Show(new MainForm());
            foreach (string label in new[] { "CodeSamplesButton", "CodeSamplesButton2", "DocsButton", "HelpButton" })
            {
                // Buttons are clicked through Ui.Click and links through Ui.ClickLink, since a
                // LinkLabel reports clicks through its own event.
                Assert.Throws<Win32Exception>(() => Ui.Click(Ui.Find<Control>(start, label)), label);
            }
            foreach (string link in new[] { "WhatsNewLink", "LatestNewsLink", "SupportLink", "DPIWarningLink" })
            {
                Assert.Throws<Win32Exception>(() => Ui.ClickLink(Ui.Find<LinkLabel>(start, link)), link);
            }
        }

        [Test]
        public void TestAndRunStartsGdvrunFromTheInstallFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The shell script named gdvrun.exe creates a file named ran beside itself, marking
            // that it was started.
            File.WriteAllText(Path.Combine(folder, "gdvrun.exe"), "#!/bin/sh\ntouch \"$(dirname \"$0\")/ran\"\n");
            // The script must be executable to be started.
            Process.Start("chmod", "+x " + Path.Combine(folder, "gdvrun.exe")).WaitForExit();
            Properties.Settings.Default["InstallFolder"] = folder + "/";
            MainForm start = Ui.Show(new MainForm());
            Ui.Click(Ui.Find<Label>(start, "TestExtension"));
            // The marker file appears only if the start window ran the script from InstallFolder.
            Assert.That(Ui.Until(() => File.Exists(Path.Combine(folder, "ran")), 10), Is.True);
        }

        [Test]
        public void SettingsButtonOpensTheSettingsWindow()
        {
            MainForm start = Ui.Show(new MainForm());
            Ui.Click(Ui.Find<PictureBox>(start, "SettingsButton"));
            // The null-conditional turns a missing window into a failed assertion instead of an
            // exception.
            Assert.That(Ui.Open<Settings>()?.Visible, Is.True);
        }

        /// <summary>
        /// The warning shows only when the resolution is unsupported and the warning is not
        /// ignored; both flags are stored as strings.
        /// </summary>
        [TestCase("False", "False", true)]
        [TestCase("False", "True", false)]
        [TestCase("True", "False", false)]
        public void DpiWarningShowsForAnUnsupportedResolutionUnlessIgnored(string supported, string ignore, bool shown)
        {
            Properties.Settings.Default.ResolutionSupported = supported;
            Properties.Settings.Default.DPIIgnore = ignore;
            MainForm start = Ui.Show(new MainForm());
            Assert.That(Ui.Find<Panel>(start, "DPIWarning").Visible, Is.EqualTo(shown));
        }

        [Test]
        public void DpiWarningCloseHidesItForNowAndDontShowAgainForGood()
        {
            MainForm start = Ui.Show(new MainForm());
            // Close hides the warning for this window only: DPIIgnore stays "False", and a new
            // MainForm shows the warning again.
            Ui.Click(Ui.Find<PictureBox>(start, "DPIWarningClose"));
            Assert.That(Ui.Find<Panel>(start, "DPIWarning").Visible, Is.False);
            Assert.That(Properties.Settings.Default.DPIIgnore, Is.EqualTo("False"));

            start = Ui.Show(new MainForm());
            Assert.That(Ui.Find<Panel>(start, "DPIWarning").Visible, Is.True);
            // The permanent close hides the panel and saves DPIIgnore as "True", which survives
            // Reload.
            Ui.ClickLink(Ui.Find<LinkLabel>(start, "HighDPIWarningPermaClose"));
            Assert.That(Ui.Find<Panel>(start, "DPIWarning").Visible, Is.False);
            Properties.Settings.Default.Reload();
            Assert.That(Properties.Settings.Default.DPIIgnore, Is.EqualTo("True"));
        }

        [Test]
        public void DebugStripFollowsDeveloperDebugAndItsBoxesStoreTheirSettings()
        {
            Properties.Settings.Default.EnableCustomLibraries = true;
            MainForm start = Ui.Show(new MainForm());
            ToolStrip strip = Ui.Find<ToolStrip>(start, "DebugMenu");
            Label packageManager = Ui.Find<Label>(start, "ImportLibraries");
            // The strip starts hidden because DeveloperDebug is off, while the package manager
            // label follows the stored EnableCustomLibraries.
            Assert.That(strip.Visible, Is.False);
            Assert.That(packageManager.Visible, Is.True, "restored from the stored setting");

            Properties.Settings.Default.DeveloperDebug = true;
            // DeveloperDebug is read again on mouse entry, so setting it and raising OnMouseEnter
            // shows the strip without building a new window.
            Ui.Raise(start, "OnMouseEnter", EventArgs.Empty);
            Assert.That(strip.Visible, Is.True);

            ((ToolStripCheckBox)strip.Items["SkipLoadEnabled"]).Checked = true;
            // Each strip box saves its setting when toggled, as Reload shows, and turning
            // EnableCustomLibraries off also hides the package manager label at once.
            ToolStripCheckBox customLibraries = (ToolStripCheckBox)strip.Items["EnableCustomLibraries"];
            Assert.That(customLibraries.Checked, Is.True);
            customLibraries.Checked = false;
            Assert.That(packageManager.Visible, Is.False);
            Properties.Settings.Default.Reload();
            Assert.That(Properties.Settings.Default.SkipLoadOptIn, Is.True);
            Assert.That(Properties.Settings.Default.EnableCustomLibraries, Is.False);

            customLibraries.Checked = true;
            // Once turned back on, the label opens the package manager window.
            Ui.Click(packageManager);
            Assert.That(Ui.Open<ImportCustomLibraries>()?.Visible, Is.True);
        }
    }
}
