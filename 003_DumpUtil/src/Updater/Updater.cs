using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace DumpUtil.Updater
{
    /// <summary>
    /// The updater mode (-Updater): shows the update dialog when the stored install moment says it is due.
    /// </summary>
    public static class Updater
    {
        /// <summary>
        /// The updater state that the update dialog shows and changes.
        /// </summary>
        public static Settings Settings { get; private set; }

        public static async Task Run()
        {
            // The main application is the host program whose dumps DumpUtil collects.
            var exeInfo = FileVersionInfo.GetVersionInfo(App.GetFullPathApp(Properties.Settings.Default.ExecutablePath));
            Settings.Folder = App.GetFullPathData("Updater");
            Settings.MainApplication = exeInfo.ProductName;

            Settings = Settings.Load();
            if (Settings.LastInstalledVersion == null)
                Settings.LastInstalledVersion = exeInfo.ProductVersion;

            if (await IsDue(Settings))
                new UpdateDialog().ShowDialog();
            else
                Settings.LogInformation("Update dialog not due", nameof(Run));
        }

        /// <summary>
        /// Whether the update dialog is due: for Now, Download and NextLaunch (and a fresh install) when
        /// the update service offers a version other than the installed one, a day or a week after the
        /// last dialog for NextDay and NextWeek, for SkipVersion only when the update service offers a
        /// newer version than the skipped one, and never for Never.
        /// </summary>
        internal static async Task<bool> IsDue(Settings settings)
        {
            switch (settings.InstallMomentMainApp)
            {
                case InstallMoment.NextDay:
                    return DateTime.Now >= settings.InstallDialogDate.AddDays(1);
                case InstallMoment.NextWeek:
                    return DateTime.Now >= settings.InstallDialogDate.AddDays(7);
                case InstallMoment.SkipVersion:
                    // The saved version is the one that was skipped.
                    var skippedVersion = settings.Version;
                    await settings.DoUpdateCheck();
                    return settings.UpdateCheckException == null
                        && System.Version.TryParse(settings.Version, out var version)
                        && (!System.Version.TryParse(skippedVersion, out var skipped) || version > skipped);
                case InstallMoment.Never:
                    return false;
                default:
                    await settings.DoUpdateCheck();
                    return settings.UpdateCheckException == null && settings.Version != null && settings.Version != settings.LastInstalledVersion;
            }
        }
    }
}
