using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using DumpUtil.Properties;
using DumpUtil.Updater;

namespace DumpUtil
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The registry key for DumpUtil
        /// </summary>
        public const string RegistryKey = @"Software\Ixdalin Motorsport\DumpUtil";

        /// <summary>
        /// Gets the command line parser
        /// </summary>
        public static CmdLineParser CmdLineParser { get; private set; }

        /// <summary>
        /// The folder path for everything around Minidumps
        /// </summary>
        public static string MiniDumpFolder;

        /// <summary>
        /// The file path to the logo
        /// </summary>
        public static string CaptionLogo { get; private set; } = @"E:\projekte\Ixdalin Motorsport\WinDarab\bin\Debug64\License.png";

        /// <summary>
        /// The full name of the application and version
        /// </summary>
        public static string AppNameAndVersion;

        /// <summary>
        /// return the full path to file relative to the application executable.
        /// </summary>
        internal static string GetFullPathApp(string relativePath)
        {
            return Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(App).Assembly.Location), relativePath));
        }

        /// <summary>
        /// return the full path to file relative to the application data folder.
        /// </summary>
        internal static string GetFullPathData(string relativePath)
        {
            // create exception from rule:
            // User settings are the one exception, they are stored in
            // "%APPDATA%\DumpUtil\UserSettings.config", not in "%APPDATA%\Updater\..\UserSettings.config".
            if (Settings.Default.AppDataFolder == ".." && string.Compare(relativePath, System.IO.Path.Combine("Updater", "UserSettings.config"), true) == 0)
                relativePath = System.IO.Path.Combine("DumpUtil", "UserSettings.config");

            return Path.GetFullPath(System.IO.Path.Combine(GetFullPathApp(Settings.Default.AppDataFolder), relativePath));
        }

        /// <summary>
        /// Handles the application start-up.
        /// </summary>
        /// <param name="e">Application start-up arguments.</param>
        protected override async void OnStartup(StartupEventArgs e)
        {
            // parse command line
            CmdLineParser = new CmdLineParser(e.Args);

            // Due to a bug in .NET 4.5, dependant on the language the OS is running, the language
            // of the thraed determines the check boxes look and size. Due to this the language
            // has now to be overriden to the current thread culture.
            // Can be removed starting from .NET 4.6 
            // https://connect.microsoft.com/VisualStudio/feedback/details/724855/wpf-the-language-of-my-thread-and-the-hostoslanguage-affects-the-look-of-checkbox
            // https://blogs.msdn.microsoft.com/dotnet/2013/11/07/net-framework-4-5-1-is-now-available/
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.IetfLanguageTag)));

            // application startup has to be done by hand
            base.OnStartup(e);
            ShutdownMode = ShutdownMode.OnExplicitShutdown;

            IsViewer = CmdLineParser.HasSwitch("Viewer");

            CaptionLogo = GetFullPathApp(Settings.Default.CaptionLogo);

            if (IsViewer)
                await RunViewer();
            else if (CmdLineParser.HasSwitch("Updater"))
                await Updater.Updater.Run();
            else
                await RunDumpUtil();

            Shutdown();
        }

        /// <summary>
        /// Helper method that awaits tasks. Any exceptions thrown by the tasks are ignored.
        /// </summary>
        /// <param name="tasks">The tasks to await.</param>
        async Task WaitForTasks(IEnumerable<Task> tasks)
        {
            if (tasks == null)
                return;

            try { await Task.WhenAll(tasks.ToArray()); }
            catch (Exception) {}
        }

        /// <summary>
        /// Run the DumpUtil in Viewer Mode
        /// </summary>
        async Task RunViewer()
        {
            // where to store the reports from the dump util. In viewer mode the application data
            // folder is used to open older reports
            MiniDumpFolder = GetFullPathData(Settings.Default.ViewerFolder);

            // Open dialog and wait until it is closed again.
            var dialog = new PendingReportsDialog();
            dialog.Reports = ReportBase.GetAllReports(MiniDumpFolder);
            dialog.ShowDialog();
            await WaitForTasks(dialog.Reports.Select(report => report.Task));
        }

        /// <summary>
        /// Runs the DumpUtil.
        /// </summary>
        async Task RunDumpUtil()
        {
            // pending reports in the old file system of the dump util (may not be uploaded)
            var allReports = new List<Report>();

            // where to store the reports from the dump util
            MiniDumpFolder = GetFullPathData(Settings.Default.MinidumpFolder);

            // overwrite configured server address with user setting
            if (!string.IsNullOrWhiteSpace(Settings.Default.UploadUri))
                Report.UriPostUpload = Settings.Default.UploadUri;

            // determine application executable
            var exe = GetFullPathApp(Settings.Default.ExecutablePath);
            var exeInfo = FileVersionInfo.GetVersionInfo(exe);

            // set name of application the report was created for
            if((exeInfo.ProductName ?? "").Contains(exeInfo.ProductVersion ?? ""))
                AppNameAndVersion = exeInfo.ProductName ?? "";
            else
                AppNameAndVersion = exeInfo.ProductName + " v" + exeInfo.ProductVersion;

            // Multiple DumpUtil processes can be started in rare cases.
            //     
            // The check has been moved here from the Updater startup logic. We create a mutex based on the
            // exe file path hash. If an existing mutex can be opened, a semaphore is released
            // and DumpUtil exits.
            // The app can be started again by using the semaphore.
            var exeFilePathHash = string.Join("", HashAlgorithm.Create().ComputeHash(Encoding.UTF8.GetBytes(exe)).Select(b => $"{b:X2}"));
            var mutex = new Mutex(true, $"DumpUtil_{exeFilePathHash}", out var aquired);

            try
            {
                using (SemaphoreActivate = new Semaphore(0, 1, $"DumpUtilActivate_{exeFilePathHash}"))
                {
                    if (!aquired)
                    {
#if !DEBUG
                        SemaphoreActivate.Release();
                        return;
#endif
                    }

                    // Gets all old reports in the dumputil minidump file
                    allReports = ReportBase.GetAllReports(MiniDumpFolder);
                    // search for new reports
                    var newReports = Report.SearchNewReports(MiniDumpFolder);
                    // show edit dialog for all new reports
                    foreach (var report in newReports)
                    {
                        if (ShowEditReportDialog(report))
                            allReports.Add(report);
                    }
                    // discard all old archives
                    DeleteOutOfAgeReports(allReports);

                    var createReport = CmdLineParser.HasSwitch("CreateReport");
                    var launchedByApp = CmdLineParser.HasSwitch("LaunchedByApp");
                    var showIfNewReports = CmdLineParser.HasSwitch("ShowIfNewReports") ? newReports.Any() : allReports.Any(r => r.SendState != Report.eSendState.Sent);
                    if ((createReport || !launchedByApp) || showIfNewReports)
                    {
                        var dialog = new PendingReportsDialog();
                        dialog.Reports = allReports;
                        if (createReport)
                            dialog.CreateNewReport();

                        // Open dialog and wait until it is closed again.
                        dialog.ShowDialog();
                        allReports = dialog.Reports.ToList();
                    }
                }
            }
            finally
            {
                mutex?.Dispose();
            }

            await WaitForTasks(allReports.Select(report => report.Task));
        }

        /// <summary>
        /// Edit one report via dialog window. This method is
        /// always called for a specific report from Dumputil
        /// or called for all reports from generation directory.
        /// </summary>
        /// <param name="report">The report to edit.</param>
        /// <returns>Indicates if the user confirmed the edit dialog.</returns>
        public static bool ShowEditReportDialog(Report report)
        {
            var dialog = new EditReportDialog {Report = report};

            // Open dialog and wait until it is closed again.
            return dialog.ShowDialog() == true;
        }

        /// <summary>
        /// Delete all reports which are expired.
        /// Report is expired after a configured time in app.config.
        /// </summary>
        static void DeleteOutOfAgeReports(List<Report> allReports)
        {
            // first load from config file
            var duration = Settings.Default.ZipFileAge == 0 ? 7 : Settings.Default.ZipFileAge;

            // iterate through all upload reports
            foreach (var report in allReports.ToArray())
            {
                if (report.SendState != Report.eSendState.Sent)
                    continue;

                // skip reports that are not out of date yet
                if ((DateTime.Now - report.ZipFileInfo.CreationTime).TotalDays < duration)
                    continue;

                report.Delete();
                allReports.Remove(report);
            }
        }

        /// <summary>
        /// To create semaphore for external use
        /// </summary>
        public static Semaphore SemaphoreActivate;

        /// <summary>
        /// Indicates whether the application runs in viewer mode
        /// </summary>
        public static bool IsViewer;
    }
}
