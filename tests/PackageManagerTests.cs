/*
 * Drives the package manager window through its controls. Each test picks an action in the
 * ActionType box, types a package name into the URL box and raises the Return key, then reads the
 * richTextBox1 output. SetUp calls Ui.Fresh before building each new window, and installed
 * packages are faked as .lxlib files under Ui.Libraries. Some tests point the PingAddress and
 * PackageCentre settings at local addresses or folders to reach failure paths.
 */
namespace GameOnDev.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using NUnit.Framework;

    public class PackageManagerTests
    {
        private ImportCustomLibraries manager;

        /// <summary>
        /// Read afresh on each access, so a lambda passed to Ui.Until sees output written later.
        /// </summary>
        private string Output
        {
            get { return Ui.Find<RichTextBox>(this.manager, "richTextBox1").Text; }
        }

        [SetUp]
        public void SetUp()
        {
            Ui.Fresh();
            this.manager = Ui.Show(new ImportCustomLibraries());
        }

        [Test]
        public void ShowsTheCodeLXVersionAndTheActions()
        {
            Assert.That(Ui.Find<Label>(this.manager, "LXVersionInfo").Text, Is.EqualTo("Code LX"));
            Assert.That(Ui.Find<ComboBox>(this.manager, "ActionType").Items, Is.EqualTo(new[] { "INSTALL", "UNINSTALL", "LIST" }));
        }

        [Test]
        public void ListNamesTheInstalledPackagesOrSaysThereAreNone()
        {
            this.Choose("LIST");
            Assert.That(this.Output, Does.Contain("There are no installed packages."));

            Install("First.Package", "Second.Package");
            // notes.txt is not an .lxlib file and must not be listed; the expected output names
            // only the two packages, in either order, because file enumeration order is not fixed.
            File.WriteAllText(Ui.Libraries + "notes.txt", "");
            this.Choose("LIST");
            Assert.That(this.Output, Is.EqualTo("INSTALLED PACKAGES:\n\nFirst.Package\nSecond.Package\n").Or.EqualTo("INSTALLED PACKAGES:\n\nSecond.Package\nFirst.Package\n"));
        }

        [Test]
        public void UninstallDeletesANamedPackageOrSaysItCannotBeLocated()
        {
            Install("Old.Package");
            this.Choose("UNINSTALL");
            // Choosing UNINSTALL fills the name box's autocomplete list with the installed package
            // names, here exactly one.
            Assert.That(Ui.Find<TextBox>(this.manager, "URL").AutoCompleteCustomSource.Cast<string>(), Is.EqualTo(new[] { "Old.Package" }));
            this.Enter("Old.Package");
            Assert.That(File.Exists(Ui.Libraries + "Old.Package.lxlib"), Is.False);
            Assert.That(this.Output, Does.Contain("[Old.Package] Package has been uninstalled successfully."));

            this.Enter("Old.Package");
            Assert.That(this.Output, Does.Contain("A package could not be located matching the name provided."));
        }

        [Test]
        public void InstallByNameValidatesDownloadsAndUnpacksThePackage()
        {
            // The install downloads a zip named after the package into this folder; the test
            // deletes it afterwards.
            string download = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "LX.Samples.Physics.zip");
            this.Choose("INSTALL");
            this.Enter("LX.Samples.Physics");
            // The result appears later, so the test waits for it through Ui.Until, and the output
            // serves as the failure message.
            Assert.That(Ui.Until(() => this.Output.Contains("Library was installed successfully."), 60), Is.True, this.Output);
            Assert.That(File.ReadAllText(Ui.Libraries + "LX.Samples.Physics.lxlib"), Does.StartWith("Stand-in Code LX library LX.Samples.Physics"));
            File.Delete(download);
        }

        [Test]
        public void InstallByNameRefusesCorePackagesAndAnswersUnvalidatedOrInstalledNames()
        {
            this.Choose("INSTALL");
            // Refused core names are answered at once: the assertion follows Enter without
            // waiting.
            foreach (string core in new[] { "JALBETIX.GameOn.Core", "JALBETIX.GameOn.Core.Extensions" })
            {
                this.Enter(core);
                Assert.That(this.Output, Does.StartWith("The package [" + core + "] is a core package"));
            }

            this.Enter("LX.Samples.Unknown");
            Assert.That(Ui.Until(() => this.Output.Contains("[LX.Samples.Unknown] Package was not found or was unable to be validated.")), Is.True, this.Output);

            Install("LX.Samples.Audio");
            this.Enter("LX.Samples.Audio");
            Assert.That(Ui.Until(() => this.Output.Contains("[LX.Samples.Audio] This package has already been installed on the system.")), Is.True, this.Output);
        }

        [Test]
        public void InstallSaysWhenThePackageCentreCannotBeReachedAndTakesAnotherName()
        {
            // With PingAddress set to ::1 the test expects GDVxLX001, and the name box must be
            // enabled again so another name can be tried.
            Properties.Settings.Default["PingAddress"] = "::1";
            this.Choose("INSTALL");
            this.Enter("LX.Samples.Physics");
            Assert.That(Ui.Until(() => this.Output.Contains("GDVxLX001"), 10), Is.True, this.Output);
            Assert.That(Ui.Find<TextBox>(this.manager, "URL").Enabled, Is.True);

            Properties.Settings.Default["PingAddress"] = "127.0.0.1";
            Properties.Settings.Default["PackageCentre"] = new Uri(Path.GetTempPath()).AbsoluteUri + "no-centre/";
            this.Enter("LX.Samples.Physics");
            Assert.That(Ui.Until(() => this.Output.Contains("GDVxLX001"), 10), Is.True, "no valid.xml: " + this.Output);
            Assert.That(Ui.Find<TextBox>(this.manager, "URL").Enabled, Is.True);
        }

        [Test]
        public void InstallSaysWhenTheValidatedPackageCannotBeDownloaded()
        {
            // A local folder serves as the package centre. valid.xml lists Missing.Package, so
            // validation passes, but no Missing.Package.zip lies beside it, so the download fails
            // with GDVxLX002.
            string centre = Path.Combine(Path.GetTempPath(), "centre") + "/";
            Directory.CreateDirectory(centre);
            File.WriteAllText(centre + "valid.xml", "<packages><package>Missing.Package</package></packages>");
            Properties.Settings.Default["PackageCentre"] = new Uri(centre).AbsoluteUri;
            this.Choose("INSTALL");
            this.Enter("Missing.Package");
            Assert.That(Ui.Until(() => this.Output.Contains("ERROR CODE: GDVxLX002"), 20), Is.True, this.Output);
            Assert.That(Ui.Find<TextBox>(this.manager, "URL").Enabled, Is.True);
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Missing.Package.zip"));
        }

        [Test]
        public void BrowseInstallsAChosenLibraryFileOnce()
        {
            string file = Path.Combine(Path.GetTempPath(), "Local.Package.lxlib");
            File.WriteAllText(file, "local");
            this.Choose("INSTALL");
            Button browse = Ui.Find<Button>(this.manager, "Browse");
            Assert.That(browse.Visible, Is.True);

            // The answer is set before the click that opens the file dialog; a cancelled dialog
            // must leave the URL box enabled.
            Ui.Answer("Cancel");
            browse.PerformClick();
            Assert.That(Ui.Find<TextBox>(this.manager, "URL").Enabled, Is.True, "a cancelled choice leaves the name box usable");

            // The chosen .lxlib is copied into the library folder under its own name, and the
            // package name reported is the file name without its extension.
            Ui.Choose(file, "Open");
            browse.PerformClick();
            Assert.That(File.ReadAllText(Ui.Libraries + "Local.Package.lxlib"), Is.EqualTo("local"));
            Assert.That(this.Output, Does.Contain("[Local.Package] Package installed successfully."));

            Ui.Choose(file, "Open");
            browse.PerformClick();
            Assert.That(this.Output, Does.StartWith("The package: Local.Package is already installed on this system."));
        }

        [Test]
        public void InstallCoreLibrariesStartsLibreinstallFromTheInstallFolder()
        {
            Ui.ClickLink(Ui.Find<LinkLabel>(this.manager, "CoreLibInstall"));
            // Passes when the core library file appears in Ui.Libraries, which the started
            // libreinstall tool is expected to create.
            Assert.That(Ui.Until(() => File.Exists(Ui.Libraries + "JALBETIX.GameOn.Core.lxlib"), 10), Is.True);
        }

        private static void Install(params string[] packages)
        {
            // Creates the library folder if needed, then one empty .lxlib file for each name.
            Directory.CreateDirectory(Ui.Libraries);
            foreach (string package in packages)
            {
                File.WriteAllText(Ui.Libraries + package + ".lxlib", "");
            }
        }

        private void Choose(string action)
        {
            ComboBox actions = Ui.Find<ComboBox>(this.manager, "ActionType");
            // Setting SelectedItem does not raise SelectionChangeCommitted, which fires only on
            // user input, so the protected OnSelectionChangeCommitted is invoked through Ui.Raise.
            actions.SelectedItem = action;
            Ui.Raise(actions, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        private void Enter(string name)
        {
            TextBox url = Ui.Find<TextBox>(this.manager, "URL");
            url.Text = name;
            // The form reacts to Return in KeyUp, so the test raises OnKeyUp with Keys.Return
            // after setting the text.
            Ui.Raise(url, "OnKeyUp", new KeyEventArgs(Keys.Return));
        }
    }
}
