/*
 * A WPF window runs the update flow for the shared Updater.Settings object, which it binds as its
 * DataContext and whose property changes it watches. On opening it stays topmost for two seconds
 * and starts an update check followed by a changelog download. OK downloads and, depending on the
 * chosen InstallMoment, runs the installer before saving the choice. Cancel either closes and
 * deletes downloaded files not matching the saved settings, or cancels running downloads.
 * InstallMomentItem supplies the fixed lists of install choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows;

namespace DumpUtil.Updater
{
    public partial class UpdateDialog : Window
    {
        /// <summary>
        /// Backing field for Settings; assign through the property so the PropertyChanged
        /// subscription moves with it.
        /// </summary>
        private Settings _Settings;
        private bool IsDraggingWindow;
        /// <summary>
        /// Kept in window-offset coordinates (Left/Top added) so the reference point does not shift
        /// as the window itself moves.
        /// </summary>
        private Point DragLastMouse;

        /// <summary>
        /// The setter unsubscribes from the old object, rebinds DataContext so XAML bindings follow
        /// the new object, then subscribes to it; null is accepted on either side.
        /// </summary>
        private Settings Settings
        {
            get
            {
                return _Settings;
            }
            set
            {
                if (_Settings != null)
                {
                    _Settings.PropertyChanged -= Settings_PropertyChanged;
                }
                _Settings = value;
                DataContext = _Settings;
                if (_Settings != null)
                {
                    _Settings.PropertyChanged += Settings_PropertyChanged;
                }
            }
        }
        
        /// <summary>
        /// One-shot timer: its first tick turns Topmost off and stops it.
        /// </summary>
        private DispatcherTimer Timer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(2) };

        public UpdateDialog()
        {
            // Assigned before InitializeComponent so the DataContext is already set when the XAML
            // loads.
            Settings = Updater.Settings;
            Settings.LogInformation("Showing Updater UI", ".ctor");

            InitializeComponent();
            
            Timer.Tick += Timer_Tick;
            Topmost = true;
            Timer.Start();

            // Constructors cannot await, so the task is started and left running.
            var querytask = QueryUpdateServiceAsync();
        }

        private async Task QueryUpdateServiceAsync()
        {
            // The SelectionChanged handlers also call this and can be raised before the window is
            // initialized; returning early skips the query then.
            if (!IsInitialized)
            {
                return;
            }

            // The changelog is requested only after the update check has finished.
            await Settings.DoUpdateCheck();
            await Settings.DownloadChangeLog();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Topmost = false;
            Timer.Stop();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused while a download runs; OnCancel cancels downloads instead of
            // closing in that case.
            if (Settings.IsDownloading)
            {
                e.Cancel = true;
                return;
            }
            base.OnClosing(e);
        }

        private async void OnOk(object sender, RoutedEventArgs e)
        {
            Topmost = false;

            // Update app and installation are downloaded
            if (Settings.InstallMoment == InstallMoment.Now || Settings.InstallMoment == InstallMoment.Download)
            {
                VisualStateManager.GoToElementState(MainGrid, "Download_Yes", true);

                // DownloadNow starts the downloads and WaitForDownload awaits their end, including
                // a cancellation from OnCancel.
                await Settings.DownloadNow();
                await Settings.WaitForDownload();
                
                VisualStateManager.GoToElementState(MainGrid, "Download_No", true);
                // After a cancel, this returns without saving settings or closing the window.
                if (Settings.CancelDownloads.IsCancellationRequested)
                {
                    return;
                }
                if (Settings.InstallerDownloadException != null)
                {
                    MessageBox.Show(this, "Failed to download the installer:\n\n" + Helpers.FormatExceptions(Settings.InstallerDownloadException), "Download failure", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // A download-only choice becomes NextLaunch once the files are on disk, so the
                // next start asks again.
                if (Settings.InstallMoment == InstallMoment.Download)
                {
                    Settings.InstallMoment = InstallMoment.NextLaunch;
                }
            }

            if (Settings.InstallMoment == InstallMoment.Now)
            {
                // Briefly topmost to bring the window forward, then released so the installer can
                // appear above it.
                Topmost = true; // make user aware that the installer is starting
                Topmost = false;

                VisualStateManager.GoToElementState(MainGrid, "Download_RunInstaller", true);

                // The installer runs only if CloseApplication reports true; the last installed
                // branch and version are recorded only for the main application.
                if (await Settings.CloseApplication())
                {
                    await Settings.RunInstaller();
                    if (Settings.IsMainApplicationSelected)
                    {
                        Settings.LastInstalledBranch = Settings.UpdateRing;
                        Settings.LastInstalledVersion = Settings.Version;
                    }
                }
                VisualStateManager.GoToElementState(MainGrid, "Download_No", true);
            }

            if (Settings.IsMainApplicationSelected)
            {
                // Only the main application's choice is stored in InstallMomentMainApp.
                Settings.InstallMomentMainApp = Settings.InstallMoment;
            }

            // Timestamp of this answer, persisted with the other settings by Save.
            Settings.InstallDialogDate = DateTime.Now;
            Settings.Save();

            DialogResult = true;
            Close();
        }

        private async void OnCancel(object sender, RoutedEventArgs e)
        {
            // A completed wait task means no download is running, so Cancel simply closes.
            var dlTask = Settings.WaitForDownload();
            if (dlTask.IsCompleted)
            {
                Settings.LogInformation("Updater closed by user", nameof(OnCancel));
                DialogResult = false;
                Close();

                // Cleanup unused update files
                // unless a skip was recorded those may be used again next time, so don't delete them
                if (Settings.Load().Installer != Settings.Installer
                    && !string.IsNullOrEmpty(Settings.InstallerPath))
                {
                    // Files are deleted only when the saved settings name a different installer or
                    // changelog than the current one.
                    File.Delete(Settings.InstallerPath);
                }
                if (Settings.Load().ChangeLog != Settings.ChangeLog
                    && !string.IsNullOrEmpty(Settings.ChangelogPath))
                {
                    File.Delete(Settings.ChangelogPath);
                }
                return;
            }
            Settings.LogInformation("Downloads canceled by user", nameof(OnCancel));

            // Cancelling makes OnOk's wait return and hit its IsCancellationRequested check.
            Settings.CancelDownloads.Cancel();
            // Wait for downloads to finish
            await dlTask;
        }

        private void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Settings.IsDownloading):
                    // Reacts only to IsDownloading turning false.
                    if (!Settings.IsDownloading)
                    {
                        DownloadFinished();
                    }
                    break;
                case nameof(Settings.UpdateCheckException):
                    // Only a non-null exception is shown; clearing the property raises no dialog.
                    if (Settings.UpdateCheckException != null)
                    {
                        MessageBox.Show(this, "Update check failed:\n\n" + Helpers.FormatExceptions(Settings.UpdateCheckException), "Update check failed", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    break;
            }
        }

        private async void Application_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Settings.IsMainApplicationSelected)
            {
                VisualStateManager.GoToElementState(MainGrid, "Version_Known", true);
            }
            else
            {
                VisualStateManager.GoToElementState(MainGrid, "Version_Unknown", true);
            }
            
            await QueryUpdateServiceAsync();

            // ensure selected value exists
            if (Settings.InstallMoments.All(i => i.Key != Settings.InstallMoment))
            {
                Settings.InstallMoment = Settings.InstallMoments[0].Key;
            }
        }

        private async void UpdateRing_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            await QueryUpdateServiceAsync();
        }

        private async void DownloadFinished()
        {
            // Awaits the update and changelog tasks together; nothing follows the await.
            await Task.WhenAll(Settings.UpdateTask, Settings.ChangelogTask);
        }

        private void OnOpenChangelog(object sender, RoutedEventArgs e)
        {
            // Starts a process from the downloaded changelog path.
            Process.Start(Settings.ChangelogPath);
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Dragging starts only if mouse capture succeeds; capture keeps MouseMove and MouseUp
            // arriving when the cursor leaves the element.
            if ((e.OriginalSource as FrameworkElement).CaptureMouse())
            {
                DragLastMouse = e.GetPosition(this);
                // Example: cursor at (10,5) inside a window at Left 100, Top 200 is stored as
                // (110,205).
                DragLastMouse.Offset(Left, Top);
                IsDraggingWindow = true;
            }
        }

        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
        {
            (e.OriginalSource as FrameworkElement).ReleaseMouseCapture();
            IsDraggingWindow = false;
        }

        private void Image_MouseMove(object sender, MouseEventArgs e)
        {
            var pos = e.GetPosition(this);
            // Continuing the example: cursor now at (13,5) gives (113,205), a delta of (3,0), so
            // Left becomes 103 and the cursor keeps its place relative to the window.
            pos.Offset(Left, Top);
            var deltaX = pos.X - DragLastMouse.X;
            var deltaY = pos.Y - DragLastMouse.Y;
            if (IsDraggingWindow)
            {
                // Zero deltas are skipped, leaving the window and DragLastMouse unchanged.
                if (deltaX != 0 || deltaY != 0)
                {
                    Left += deltaX;
                    Top += deltaY;
                    DragLastMouse = pos;
                }
            }

        }

        private async void OnSettings(object sender, RoutedEventArgs e)
        {
            var devOptions = new UI.SettingsDialog(this);
            // The settings dialog gets the update service address with "/Update" appended as its
            // TestUrl.
            devOptions.TestUrl = DumpUtil.Updater.Settings.UriUpdate + "/Update";
            // A false or null dialog result leaves everything unchanged; only a confirmed dialog
            // triggers a fresh query.
            if (!devOptions.ShowDialog().GetValueOrDefault())
            {
                return;
            }

            await QueryUpdateServiceAsync();
        }
    }

    public class InstallMomentItem
    {
        /// <summary>
        /// All seven choices, in display order.
        /// </summary>
        public static InstallMomentItem[] Items { get; private set; }
        public static InstallMomentItem[] OtherAppItems { get; private set; }
        public InstallMoment Key { get; private set; }
        public string Text { get; private set; }

        static InstallMomentItem()
        {
            Items = new[]
            {
                new InstallMomentItem(){ Key = InstallMoment.Now, Text = "Install now" },
                new InstallMomentItem(){ Key = InstallMoment.Download, Text = "Download only" },
                new InstallMomentItem(){ Key = InstallMoment.SkipVersion, Text = "Skip this version" },
                new InstallMomentItem(){ Key = InstallMoment.NextLaunch, Text = "Ask again" },
                new InstallMomentItem(){ Key = InstallMoment.NextDay, Text = "Ask again tomorrow" },
                new InstallMomentItem(){ Key = InstallMoment.NextWeek, Text = "Ask again next week" },
                new InstallMomentItem(){ Key = InstallMoment.Never, Text = "Never" },
            };
            // Other applications offer only Now and Download, in the same order as in Items.
            OtherAppItems = Items.Where(i => i.Key == InstallMoment.Now || i.Key == InstallMoment.Download).ToArray();
        }
    }
}
