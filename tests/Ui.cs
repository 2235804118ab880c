namespace GameOnDev.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Windows.Forms;

    /// <summary>
    /// Drives the program's forms as a user would: raises their controls' events, answers modal
    /// dialogs from a timer and runs the program's own start, Program.Main, until it ends.
    /// </summary>
    internal static class Ui
    {
        public static readonly string Libraries = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/JALBETIX/Code LX/libraries/";

        /// <summary>
        /// The stored settings at their defaults, but pointed at the stand-ins as stubs/serve.sh says,
        /// no libraries folder and no window open. With firstStart, nothing is stored yet: every
        /// user.config in the user's data folder, a temporary one under test.sh, is deleted.
        /// </summary>
        public static void Fresh(bool firstStart = false)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            Properties.Settings.Default.Reset();
            if (firstStart)
            {
                foreach (string stored in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
                {
                    File.Delete(stored);
                }
                Properties.Settings.Default.Reload();
            }
            foreach (string name in new[] { "PingAddress", "UpdateServer", "PackageCentre", "InstallFolder" })
            {
                Properties.Settings.Default[name] = Environment.GetEnvironmentVariable("GAMEONDEV_" + name);
            }
            if (Directory.Exists(Libraries))
            {
                Directory.Delete(Libraries, true);
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>Raises an event of a control through its own On... method, as Windows Forms does.</summary>
        public static void Raise(object control, string onEvent, EventArgs e)
        {
            MethodInfo raise = control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
            try
            {
                raise.Invoke(control, new object[] { e });
            }
            catch (TargetInvocationException invocation)
            {
                ExceptionDispatchInfo.Capture(invocation.InnerException).Throw();
            }
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void ClickLink(LinkLabel link)
        {
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
        }

        /// <summary>A shown form, as its opener shows it.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Pumps the message loop until done holds, for at most the given seconds.</summary>
        public static bool Until(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>Once done holds, while the message loop runs, the action is taken.</summary>
        public static void When(Func<bool> done, Action action)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                if (done())
                {
                    timer.Dispose();
                    action();
                }
            };
            timer.Start();
        }

        /// <summary>The next modal dialog with the named button is filled in and answered with it.</summary>
        public static void Answer(string button, Action<Form> fill = null)
        {
            Func<Button> find = () => Application.OpenForms.Cast<Form>().Where(form => form.Modal)
                .SelectMany(form => form.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == button);
            When(() => find() != null, () =>
            {
                Button answer = find();
                fill?.Invoke(answer.FindForm());
                answer.PerformClick();
            });
        }

        /// <summary>The next file dialog is answered with this file.</summary>
        public static void Choose(string path, string button)
        {
            Answer(button, dialog => dialog.Controls.OfType<ComboBox>().First(name => name.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
        }

        /// <summary>Runs Program.Main with these arguments; false when it had not ended in time.</summary>
        public static bool RunProgram(params string[] args)
        {
            bool ended = true;
            Timer guard = new Timer { Interval = 90000 };
            guard.Tick += (sender, e) =>
            {
                ended = false;
                guard.Dispose();
                Application.Exit();
            };
            guard.Start();
            typeof(SplashScreen).Assembly.EntryPoint.Invoke(null, new object[] { args });
            guard.Dispose();
            return ended;
        }
    }
}
