/*
 * Exercises the program's start end to end by queueing reactions with Ui.When and Ui.Answer before
 * calling Ui.RunProgram. The queued reactions are needed because Program.Main blocks in its own
 * message loop, and their timers fire only while that loop pumps. Once Main returns, each test
 * checks what remains: stored settings, renamed library files, the downloaded installer and values
 * captured from forms while they were open. Handlers must therefore be registered before
 * RunProgram, since nothing after that call runs until Main has ended.
 */
namespace GameOnDev.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using NUnit.Framework;

    public class StartTests
    {
        /// <summary>
        /// The installer's download target in local application data. Tests create it to check that
        /// start removes it, or expect it to exist after the update download.
        /// </summary>
        private readonly string latest = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "latest.exe");

        [SetUp]
        public void SetUp()
        {
            // Ui.Fresh disposes open forms, resets settings, points the server settings at the
            // GAMEONDEV_ environment variables and deletes the libraries folder, so no test
            // inherits another's state.
            Ui.Fresh();
        }

        [Test]
        public void StartLoadsAndOpensTheStartScreen()
        {
            // Two libraries are seeded under their old names, plus a leftover installer; the
            // asserts below expect start to rename the libraries and delete the installer.
            Directory.CreateDirectory(Ui.Libraries);
            File.WriteAllText(Ui.Libraries + "GameOn.LXCore.lxlib", "");
            File.WriteAllText(Ui.Libraries + "GameOnExt.LXCore.lxlib", "");
            File.WriteAllText(this.latest, "");
            string version = null;
            // The label is read while the splash screen is still open, because the form is gone by
            // the time RunProgram returns.
            Ui.When(() => Ui.Open<SplashScreen>() != null, () => version = Ui.Find<Label>(Ui.Open<SplashScreen>(), "versionInformation").Text);
            bool askedToUpdate = false;
            // Answers the update prompt with No; the fill callback runs only if that prompt
            // appears, so it records that the prompt was shown.
            Ui.Answer("No", dialog => askedToUpdate = true);
            bool startScreen = false;
            Ui.When(() => Ui.Open<MainForm>() != null, () =>
            {
                startScreen = Ui.Open<MainForm>().Visible;
                // Closing the start screen ends Main. Without this, the 90-second guard in
                // RunProgram would stop the loop and RunProgram would return false.
                Ui.Open<MainForm>().Close();
            });

            Assert.That(Ui.RunProgram(), Is.True, "closing the start screen ends the program");
            Assert.That(askedToUpdate, Is.True, "updatecheck.xml lists 20.7.3.0");
            Assert.That(startScreen, Is.True);
            Assert.That(version, Is.EqualTo("Version: 20.7.3.0 "));
            Assert.That(Properties.Settings.Default.ResolutionSupported, Is.EqualTo("True"), "the test screen is 1280x720");
            Assert.That(File.Exists(Ui.Libraries + "JALBETIX.GameOn.Core.lxlib"), Is.True);
            Assert.That(File.Exists(Ui.Libraries + "JALBETIX.GameOn.Core.Extensions.lxlib"), Is.True);
            Assert.That(File.Exists(Ui.Libraries + "GameOn.LXCore.lxlib"), Is.False);
            Assert.That(File.Exists(this.latest), Is.False);
        }

        [Test]
        public void StartKeepsTheCoreLibrariesUnderTheirNewNamesWhenTheOldNamesAreThereToo()
        {
            Directory.CreateDirectory(Ui.Libraries);
            foreach (string name in new[] { "GameOn.LXCore", "GameOnExt.LXCore" })
            {
                File.WriteAllText(Ui.Libraries + name + ".lxlib", "old");
            }
            foreach (string name in new[] { "JALBETIX.GameOn.Core", "JALBETIX.GameOn.Core.Extensions" })
            {
                File.WriteAllText(Ui.Libraries + name + ".lxlib", "reinstalled");
            }

            // Only constructing and disposing the splash screen, without Main, performs the
            // rename. The old-named files must vanish, and the "reinstalled" contents must not be
            // overwritten by "old".
            new SplashScreen().Dispose();
            Assert.That(Directory.GetFiles(Ui.Libraries).Select(Path.GetFileName), Is.EquivalentTo(new[] { "JALBETIX.GameOn.Core.lxlib", "JALBETIX.GameOn.Core.Extensions.lxlib" }));
            Assert.That(File.ReadAllText(Ui.Libraries + "JALBETIX.GameOn.Core.Extensions.lxlib"), Is.EqualTo("reinstalled"));
        }

        [Test]
        public void TheFirstStartStoresTheSettingsItDoesNotChangeAtTheirDefaults()
        {
            // firstStart deletes every stored user.config, so the values asserted below can only
            // come from what this first start writes.
            Ui.Fresh(firstStart: true);
            Ui.Answer("No");
            Ui.When(() => Ui.Open<MainForm>() != null, () => Ui.Open<MainForm>().Close());

            Assert.That(Ui.RunProgram(), Is.True);
            // Reload rereads the settings from disk, proving the values were saved rather than
            // only held in memory.
            Properties.Settings.Default.Reload();
            Assert.That(Properties.Settings.Default.DPIIgnore, Is.EqualTo("False"));
            Assert.That(Properties.Settings.Default.ExistingProject, Is.EqualTo("False"));
        }

        [Test]
        public void FileGivenAtStartOpensInTheEditorAndALaterStartDoesNot()
        {
            // The path is passed to Main as its argument, in the way a file association would pass
            // it.
            string file = Path.Combine(Path.GetTempPath(), "start.clx");
            File.WriteAllText(file, "print 1");
            Ui.Answer("No");
            string shown = null;
            Ui.When(() => Ui.Open<ProjectEditor>() != null, () =>
            {
                ProjectEditor editor = Ui.Open<ProjectEditor>();
                TextBox text = Ui.Find<TextBox>(editor, "ProjectText");
                shown = text.Text;
                text.Text = "print 2";
                ((ToolStripMenuItem)Ui.Find<MenuStrip>(editor, "EditorMenu").Items["FileMenu"]).DropDownItems["SaveProject"].PerformClick();
                editor.Close();
            });

            Assert.That(Ui.RunProgram(file), Is.True, "closing the editor ends the program");
            Assert.That(Properties.Settings.Default.FileAssociated, Is.EqualTo(file));
            Assert.That(shown, Is.EqualTo("print 1"));
            Assert.That(File.ReadAllText(file), Is.EqualTo("print 2"));

            // A second run without arguments: FileAssociated still holds the path, yet the start
            // screen must appear with no editor open.
            Ui.Answer("No");
            bool startScreen = false;
            Ui.When(() => Ui.Open<MainForm>() != null, () =>
            {
                startScreen = Ui.Open<ProjectEditor>() == null;
                Ui.Open<MainForm>().Close();
            });
            Assert.That(Ui.RunProgram(), Is.True);
            Assert.That(startScreen, Is.True);
        }

        [Test]
        public void RecoveryResetsTheSettingsOnlyWhenAsked()
        {
            Properties.Settings.Default.DPIIgnore = "True";
            Properties.Settings.Default.Save();
            // CancelReset must run first, while DPIIgnore is still "True". In the reverse order,
            // the cancel pass would find the already-reset "False" and fail.
            foreach (string button in new[] { "CancelReset", "ResetSettings" })
            {
                // A form that is not open yet gives null, which the == true comparison treats as
                // not ready.
                Ui.When(() => Ui.Open<FactoryReset>()?.Visible == true, () => Ui.Find<Button>(Ui.Open<FactoryReset>(), button).PerformClick());
                Assert.That(Ui.RunProgram("-recovery"), Is.True, "the program ends after " + button);
                Properties.Settings.Default.Reload();
                Assert.That(Properties.Settings.Default.DPIIgnore, Is.EqualTo(button == "CancelReset" ? "True" : "False"));
            }
        }

        [Test]
        public void UpdateCheckAsksAndYesDownloadsAndStartsTheInstaller()
        {
            Ui.Answer("Yes");
            string progress = null;
            // A second answer, OK, is for the dialog that follows the download; its fill reads the
            // splash screen's percentage label at that moment.
            Ui.Answer("OK", dialog => progress = Ui.Find<Label>(Ui.Open<SplashScreen>(), "DLPercentText").Text);

            Assert.That(Ui.RunProgram(), Is.True, "the program closes for the installer");
            Assert.That(progress, Does.StartWith("100% of"));
            Assert.That(File.Exists(this.latest), Is.True);
            // Finds the launched installer by its command line; processes whose command line
            // cannot be read give "" and are skipped.
            Process installer = Process.GetProcesses().FirstOrDefault(p => CommandLine(p).Contains("latest.exe"));
            Assert.That(installer, Is.Not.Null, "the stand-in installer was started");
            // The process is killed so it does not outlive the test.
            installer.Kill();
        }

        [Test]
        public void SplashLogoSkipsLoadingOnlyWithSkipLoadOptIn()
        {
            SplashScreen splash = new SplashScreen();
            splash.Show();
            // Without SkipLoadOptIn, clicking the logo on a splash screen shown outside Main opens
            // no MainForm, even after a DoEvents pass.
            Ui.Click(Ui.Find<PictureBox>(splash, "pictureBox1"));
            Application.DoEvents();
            Assert.That(Ui.Open<MainForm>(), Is.Null);
            splash.Dispose();

            Properties.Settings.Default.SkipLoadOptIn = true;
            Properties.Settings.Default.Save();
            // The value starts at 100 so the final assert fails if the MainForm callback never
            // ran.
            int progress = 100;
            Ui.When(() => Ui.Open<SplashScreen>()?.Visible == true, () => Ui.Click(Ui.Find<PictureBox>(Ui.Open<SplashScreen>(), "pictureBox1")));
            Ui.When(() => Ui.Open<MainForm>() != null, () =>
            {
                progress = Ui.Find<ProgressBar>(Ui.Open<SplashScreen>(), "ProgressBar").Value;
                Ui.Open<MainForm>().Close();
            });
            Assert.That(Ui.RunProgram(), Is.True);
            // A value under 30 shows that the click cut loading short instead of letting it
            // finish.
            Assert.That(progress, Is.LessThan(30));
        }

        private static string CommandLine(Process process)
        {
            try
            {
                // Reads the Linux /proc entry; a missing entry, such as for an exited process,
                // throws an IOException, which is caught below.
                return File.ReadAllText("/proc/" + process.Id + "/cmdline");
            }
            catch (IOException)
            {
                return "";
            }
        }
    }
}
