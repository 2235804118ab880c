/*
 * Checks the Settings window against the stored settings. Each test calls Ui.Fresh, sets settings,
 * builds the window with Ui.Show, and reads or clicks its controls by name. Persistence is checked
 * with Reload, which rereads the saved values and drops unsaved in-memory changes.
 */
namespace GameOnDev.Tests
{
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using NUnit.Framework;

    public class SettingsTests
    {
        [SetUp]
        public void SetUp()
        {
            Ui.Fresh();
        }

        [Test]
        public void ShowsTheScreenAndTheStoredChoices()
        {
            Properties.Settings.Default.DeveloperDebug = true;
            Settings settings = Ui.Show(new Settings());
            // With the values in place after Ui.Fresh, the display boxes read 1280 and 720, the
            // resolution counts as unsupported, and the high DPI box is checked.
            Assert.That(Ui.Find<TextBox>(settings, "DisplayWidth").Text, Is.EqualTo("1280"));
            Assert.That(Ui.Find<TextBox>(settings, "DisplayHeight").Text, Is.EqualTo("720"));
            Assert.That(Ui.Find<Label>(settings, "DisplayResolutionSupported").Text, Is.EqualTo("You may experience issues with this resolution."));
            Assert.That(Ui.Find<LinkLabel>(settings, "ResolutionIssueLink").Visible, Is.True);
            Assert.That(Ui.Find<CheckBox>(settings, "HighDPIEnabled").Checked, Is.True);
            Assert.That(Ui.Find<CheckBox>(settings, "DevDebugEnable").Checked, Is.True);

            Properties.Settings.Default.ResolutionSupported = "True";
            // DPIIgnore "True" shows as an unchecked HighDPIEnabled box, and ResolutionSupported
            // "True" hides the issue link.
            Properties.Settings.Default.DPIIgnore = "True";
            settings = Ui.Show(new Settings());
            Assert.That(Ui.Find<Label>(settings, "DisplayResolutionSupported").Text, Is.EqualTo("This is a supported resolution"));
            Assert.That(Ui.Find<LinkLabel>(settings, "ResolutionIssueLink").Visible, Is.False);
            Assert.That(Ui.Find<CheckBox>(settings, "HighDPIEnabled").Checked, Is.False);
        }

        [Test]
        public void SaveStoresTheChoicesAndCancelDoesNot()
        {
            // Cancel runs first, so its check sees the untouched stored values; Save must then
            // persist the unchecked HighDPIEnabled box as DPIIgnore "True".
            foreach (string button in new[] { "CancelButton", "SettingSave" })
            {
                Settings settings = Ui.Show(new Settings());
                Ui.Find<CheckBox>(settings, "HighDPIEnabled").Checked = false;
                Ui.Find<CheckBox>(settings, "DevDebugEnable").Checked = true;
                Ui.Find<Button>(settings, button).PerformClick();
                Assert.That(settings.IsDisposed, Is.True, button + " closes the window");
                // Reload discards in-memory values, so the asserts see only what reached the
                // store.
                Properties.Settings.Default.Reload();
                Assert.That(Properties.Settings.Default.DPIIgnore, Is.EqualTo(button == "SettingSave" ? "True" : "False"));
                Assert.That(Properties.Settings.Default.DeveloperDebug, Is.EqualTo(button == "SettingSave"));
            }

            Properties.Settings.Default.Reset();
            Settings escaped = Ui.Show(new Settings());
            Ui.Find<CheckBox>(escaped, "HighDPIEnabled").Checked = false;
            // ProcessDialogKey is protected, so it is called by reflection to simulate Escape,
            // which a Form routes to its CancelButton.
            typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(escaped, new object[] { Keys.Escape });
            Assert.That(escaped.IsDisposed, Is.True, "Escape cancels");
            Properties.Settings.Default.Reload();
            Assert.That(Properties.Settings.Default.DPIIgnore, Is.EqualTo("False"));
        }

        [Test]
        public void ReinstallCoreLibrariesStartsLibreinstallFromTheInstallFolder()
        {
            Settings settings = Ui.Show(new Settings());
            Ui.Find<Button>(settings, "reinstallcorelibs").PerformClick();
            // The Extensions file is waited for, and the core file is then checked directly.
            Assert.That(Ui.Until(() => File.Exists(Ui.Libraries + "JALBETIX.GameOn.Core.Extensions.lxlib"), 10), Is.True);
            Assert.That(File.Exists(Ui.Libraries + "JALBETIX.GameOn.Core.lxlib"), Is.True);
        }

        [Test]
        public void AboutLinkOpensTheAboutBox()
        {
            Settings settings = Ui.Show(new Settings());
            Ui.ClickLink(Ui.Find<LinkLabel>(settings, "AboutGameOn"));
            // The About link opens AboutBox1, found with Ui.Open; its version label reflects the
            // stored CurrentVersion.
            AboutBox1 about = Ui.Open<AboutBox1>();
            Assert.That(Ui.Find<Label>(about, "labelVersion").Text, Is.EqualTo("Version 20.7.3.0"));
            Ui.Find<Button>(about, "okButton").PerformClick();
            // The OK button must close and dispose the box.
            Assert.That(about.IsDisposed, Is.True);
        }
    }
}
