/*
 * Settings dialog that edits a freshly loaded copy of AppSettings, saves it on OK and then tests
 * the connection through the UploadManager before closing. A second copy, loaded when the window
 * is built, is written back if the test fails and the user declines to keep the new values.
 * Validation errors are counted from the window's Error events and block OK while any remain.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.ComponentModel;
using System.Threading;

namespace UploadTool
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        bool ConnectionTestRunning;
        int HasErrors;

        AppSettings OriginalSettings = AppSettings.Load();
        AppSettings Settings = AppSettings.Load();
        readonly UploadManager UploadManager = App.Current.UploadManager;

        public SettingsWindow()
        {
            this.DataContext = Settings;
            InitializeComponent();
            // PasswordBox.Password is not a bindable property, so the decrypted passwords are
            // copied in here and read back in OnOk.
            edPassword.Password = Settings.Password;
            edProxyPassword.Password = Settings.Proxy.Password;

            VisualStateManager.GoToElementState(LayoutRoot, nameof(EditMode), false);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing is refused while OnOk awaits the connection test, so the dialog cannot go
            // away mid-test.
            if (ConnectionTestRunning)
            {
                e.Cancel = true;
                return;
            }
            base.OnClosing(e);
        }

        async void OnOk(object sender, RoutedEventArgs e)
        {
            if (HasErrors > 0)
            {
                MessageBox.Show(this, "You cannot apply settings as long as there are input errors!", "Input Errors", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            Settings.Password = edPassword.Password;
            Settings.Proxy.Password = edProxyPassword.Password;
            // Saving also reloads AppSettings.Default before the server request is made.
            Settings.Save();

            ConnectionTestRunning = true;
            Task<Exception> task;
            using (var taskCompletedEvent = new ManualResetEventSlim())
            {
                // The request runs on a worker thread after any pending request is cancelled; its
                // result is the exception it reports, and null counts as success below.
                task = Task.Run(() =>
                {
                    try
                    {
                        this.UploadManager.CancelGetSettingsFromServer().Wait();
                        return this.UploadManager.GetSettingsFromServer().Result;
                    }
                    finally
                    {
                        taskCompletedEvent.Set();
                    }
                });

                // Blocks the UI thread for up to 200 ms, so a quick result never flashes the
                // TestMode visual state, while a slower one shows TestMode until the task ends.
                if (taskCompletedEvent.Wait(200))
                {
                    // task completed within the timeout
                }
                else
                {
                    VisualStateManager.GoToElementState(LayoutRoot, nameof(TestMode), false);
                    await task;
                    VisualStateManager.GoToElementState(LayoutRoot, nameof(EditMode), false);
                }
            }

            ConnectionTestRunning = false;

            // Check get settings task completion
            if (task.Result != null
                && MessageBoxResult.Yes != MessageBox.Show(this,
                    $"Connection to remote service failed:\n\n{task.Result.FormatExceptions()}\n\nDo you want to keep these settings anyway?",
                    "Remote service connection failed", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No))
            {
                // revert to original setting
                OriginalSettings.Save();
                // The dialog stays open after reverting, so the user can edit again or cancel.
                return;
            }

            DialogResult = true;
            Close();
        }

        void OnCancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void Window_Error(object sender, ValidationErrorEventArgs e)
        {
            switch (e.Action)
            {
                case ValidationErrorEventAction.Added:
                    HasErrors++;
                    break;
                case ValidationErrorEventAction.Removed:
                    HasErrors--;
                    break;
            }
        }
    }
}
