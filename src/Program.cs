namespace GameOnDev
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The start: the first argument (a Code LX file or -recovery) is stored for SplashScreen,
        /// and a file opened by an earlier start is forgotten.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Properties.Settings.Default.Arguments = args.Length > 0 ? args[0] : "";
            Properties.Settings.Default.FileAssociatedStatus = "False";
            // Mono's settings provider writes a setting not assigned in this run as empty, so each is assigned.
            foreach (System.Configuration.SettingsProperty property in Properties.Settings.Default.Properties)
            {
                Properties.Settings.Default[property.Name] = Properties.Settings.Default[property.Name];
            }
            Properties.Settings.Default.Save();
            Application.Run(new SplashScreen());
        }
    }
}
