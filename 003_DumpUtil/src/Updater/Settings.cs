using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace DumpUtil.Updater
{
    /// <summary>
    /// The updater state: the install choice and date of the last update dialog, the installed and the
    /// newest version of the selected application and update ring (branch), and their downloads.
    /// It is kept as XML in the updater folder beside the user settings.
    /// </summary>
    public class Settings : NotifyPropertyChangedImpl
    {
        /// <summary>
        /// The update service (app.config: UpdateUri).
        /// </summary>
        public static string UriUpdate { get; set; } = Properties.Settings.Default.UpdateUri;

        /// <summary>
        /// The folder of the state, the log and the downloads (Updater.Run sets it).
        /// </summary>
        public static string Folder { get; set; }

        /// <summary>
        /// The host program's product name; other applications of the update service install now or
        /// download only.
        /// </summary>
        public static string MainApplication { get; set; }

        private static string SettingsFile => Path.Combine(Folder, "Settings.config");

        private InstallMoment _InstallMoment;
        private string _Application = MainApplication;
        private string[] _Applications;
        private string _UpdateRing = "Release";
        private string[] _Branches;
        private string _Version;
        private string _LastInstalledVersion;
        private bool _IsDownloading;
        private Exception _UpdateCheckException;
        private Exception _InstallerDownloadException;

        /// <summary>
        /// The install choice of the dialog; it starts as the stored choice for the main application.
        /// </summary>
        [XmlIgnore]
        public InstallMoment InstallMoment { get => _InstallMoment; set => SetProperty(ref _InstallMoment, value); }
        public InstallMoment InstallMomentMainApp { get; set; }
        public DateTime InstallDialogDate { get; set; }

        [XmlIgnore]
        public string Application
        {
            get => _Application;
            set
            {
                if (SetProperty(ref _Application, value))
                {
                    OnPropertyChanged(nameof(IsMainApplicationSelected));
                    OnPropertyChanged(nameof(InstallMoments));
                }
            }
        }
        [XmlIgnore]
        public string[] Applications => _Applications ?? new[] { Application };
        public bool IsMainApplicationSelected => Application == MainApplication;
        [XmlIgnore]
        public InstallMomentItem[] InstallMoments => IsMainApplicationSelected ? InstallMomentItem.Items : InstallMomentItem.OtherAppItems;

        public string UpdateRing { get => _UpdateRing; set => SetProperty(ref _UpdateRing, value); }
        [XmlIgnore]
        public string[] Branches => _Branches ?? new[] { UpdateRing };
        public string LastInstalledBranch { get; set; }

        /// <summary>
        /// The newest version of the update service; once saved, the version offered last (and skipped).
        /// </summary>
        public string Version { get => _Version; set => SetProperty(ref _Version, value); }
        public string LastInstalledVersion { get => _LastInstalledVersion; set => SetProperty(ref _LastInstalledVersion, value); }

        /// <summary>
        /// Installer and changelog of <see cref="Version"/> as the update service names them.
        /// </summary>
        public string Installer { get; set; }
        public string ChangeLog { get; set; }
        public string InstallerPath => Installer.IsNullOrEmpty() ? null : Path.Combine(Folder, Installer);
        public string ChangelogPath => ChangeLog.IsNullOrEmpty() ? null : Path.Combine(Folder, ChangeLog);

        [XmlIgnore]
        public bool IsDownloading { get => _IsDownloading; private set => SetProperty(ref _IsDownloading, value); }
        [XmlIgnore]
        public Exception UpdateCheckException { get => _UpdateCheckException; private set => SetPropertyObject(ref _UpdateCheckException, value); }
        [XmlIgnore]
        public Exception InstallerDownloadException { get => _InstallerDownloadException; private set => SetPropertyObject(ref _InstallerDownloadException, value); }
        [XmlIgnore]
        public CancellationTokenSource CancelDownloads { get; private set; } = new CancellationTokenSource();
        [XmlIgnore]
        public Task UpdateTask { get; private set; } = Task.CompletedTask;
        [XmlIgnore]
        public Task ChangelogTask { get; private set; } = Task.CompletedTask;

        /// <summary>
        /// The saved state, or a fresh one when there is none or it cannot be read.
        /// </summary>
        public static Settings Load()
        {
            var settings = new Settings();
            try
            {
                if (File.Exists(SettingsFile))
                {
                    using (var sr = new StreamReader(SettingsFile))
                        settings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                LogInformation("Loading the settings failed: " + e.Message, nameof(Load));
            }
            settings.InstallMoment = settings.InstallMomentMainApp;
            return settings;
        }

        public void Save()
        {
            try
            {
                Directory.CreateDirectory(Folder);
                using (var sw = new StreamWriter(SettingsFile))
                    new XmlSerializer(typeof(Settings)).Serialize(sw, this);
            }
            catch (Exception e)
            {
                LogInformation("Saving the settings failed: " + e.Message, nameof(Save));
            }
        }

        public static void LogInformation(string message, string source)
        {
            try
            {
                Directory.CreateDirectory(Folder);
                File.AppendAllText(Path.Combine(Folder, "Updater.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {source}: {message}{Environment.NewLine}");
            }
            catch (Exception)
            {
                /* The log must not stop the updater */
            }
        }

        public class UpdateCheckResponse
        {
            public string[] Applications { get; set; } = new string[0];
            public string[] Branches { get; set; } = new string[0];
            public string Version { get; set; }
            public string Installer { get; set; }
            public string ChangeLog { get; set; }
        }

        /// <summary>
        /// Asks the update service for the newest version of the selected application and update ring;
        /// a failure is kept in <see cref="UpdateCheckException"/>.
        /// </summary>
        public async Task DoUpdateCheck()
        {
            var url = $"{UriUpdate}/Update/Check?Application={Uri.EscapeDataString(Application ?? "")}&Branch={Uri.EscapeDataString(UpdateRing ?? "")}";
            try
            {
                UpdateCheckException = null;
                UpdateCheckResponse response;
                using (var httpClient = Global.Proxy.CreateHttpClient(url))
                using (var httpResponse = await httpClient.GetAsync(url))
                {
                    httpResponse.EnsureSuccessStatusCode();
                    response = JsonSerializer.Deserialize<UpdateCheckResponse>(await httpResponse.Content.ReadAsStringAsync(), JsonSerializerOptions.Web);
                }

                // The lists are replaced only when they differ, so the selections are kept.
                if (!response.Applications.SequenceEqual(Applications))
                {
                    _Applications = response.Applications;
                    OnPropertyChanged(nameof(Applications));
                }
                if (!response.Branches.SequenceEqual(Branches))
                {
                    _Branches = response.Branches;
                    OnPropertyChanged(nameof(Branches));
                }
                Installer = response.Installer;
                ChangeLog = response.ChangeLog;
                Version = response.Version;
                LogInformation($"{Application} {UpdateRing}: version {Version}", nameof(DoUpdateCheck));
            }
            catch (Exception e)
            {
                LogInformation("Update check failed: " + e.Message, nameof(DoUpdateCheck));
                UpdateCheckException = e;
            }
        }

        public Task DownloadChangeLog()
        {
            if (ChangelogTask.IsCompleted && !ChangeLog.IsNullOrEmpty())
                ChangelogTask = DownloadChangeLogInternal(ChangeLog, ChangelogPath);
            return ChangelogTask;
        }

        private async Task DownloadChangeLogInternal(string changeLog, string changelogPath)
        {
            try
            {
                await Download(changeLog, changelogPath);
            }
            catch (Exception e)
            {
                LogInformation("Changelog download failed: " + e.Message, nameof(DownloadChangeLog));
            }
        }

        public Task DownloadNow()
        {
            if (UpdateTask.IsCompleted)
                UpdateTask = DownloadInstaller(Installer, InstallerPath);
            return UpdateTask;
        }

        private async Task DownloadInstaller(string installer, string installerPath)
        {
            InstallerDownloadException = null;
            IsDownloading = true;
            try
            {
                await Download(installer, installerPath);
            }
            catch (Exception e)
            {
                LogInformation("Installer download failed: " + e.Message, nameof(DownloadNow));
                InstallerDownloadException = e;
            }
            finally
            {
                IsDownloading = false;
            }
        }

        /// <summary>
        /// Downloads a file of the update service into the updater folder. It is written under a
        /// temporary name and renamed once complete, so a cancelled or failed download leaves no part
        /// of it; a file that is already there was downloaded before.
        /// </summary>
        private async Task Download(string name, string path)
        {
            if (File.Exists(path))
                return;
            if (CancelDownloads.IsCancellationRequested)
                CancelDownloads = new CancellationTokenSource();
            var cancelToken = CancelDownloads.Token;

            var url = UriUpdate + "/Update/Download?File=" + Uri.EscapeDataString(name);
            var partPath = path + ".part";
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            try
            {
                using (var httpClient = Global.Proxy.CreateHttpClient(url))
                using (var httpResponse = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancelToken))
                using (cancelToken.Register(httpResponse.Dispose))
                {
                    httpResponse.EnsureSuccessStatusCode();
                    using (var source = await httpResponse.Content.ReadAsStreamAsync())
                    using (var target = File.Create(partPath))
                        await source.CopyToAsync(target, 0x10000, cancelToken);
                }
                cancelToken.ThrowIfCancellationRequested();
                File.Move(partPath, path);
            }
            finally
            {
                File.Delete(partPath);
            }
        }

        /// <summary>
        /// Waits for the running downloads; their failures are kept in the settings.
        /// </summary>
        public async Task WaitForDownload()
        {
            try
            {
                await Task.WhenAll(UpdateTask, ChangelogTask);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks the host program to close before its installer runs; true once no copy of it runs.
        /// </summary>
        public async Task<bool> CloseApplication()
        {
            var name = Path.GetFileNameWithoutExtension(Properties.Settings.Default.ExecutablePath);
            var ownId = Process.GetCurrentProcess().Id;
            foreach (var process in Process.GetProcessesByName(name).Where(p => p.Id != ownId))
            {
                using (process)
                {
                    LogInformation($"Asking {name} ({process.Id}) to close", nameof(CloseApplication));
                    process.CloseMainWindow();
                    if (!await Task.Run(() => process.WaitForExit(60000)))
                    {
                        LogInformation($"{name} ({process.Id}) did not close", nameof(CloseApplication));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the downloaded installer and waits until it ends.
        /// </summary>
        public async Task RunInstaller()
        {
            LogInformation("Running " + InstallerPath, nameof(RunInstaller));
            try
            {
                using (var process = Process.Start(new ProcessStartInfo(InstallerPath) { UseShellExecute = true }))
                    await Task.Run(() => process?.WaitForExit());
            }
            catch (Exception e)
            {
                LogInformation("Running the installer failed: " + e.Message, nameof(RunInstaller));
            }
        }
    }
}
