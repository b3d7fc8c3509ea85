using System;
using System.Windows;

namespace DumpUtil.UI
{
    /// <summary>
    /// Interaction logic for SettingsDialog.xaml: edits the proxy of the user settings, tests a
    /// connection to <see cref="TestUrl"/> through it and saves it on OK.
    /// </summary>
    public partial class SettingsDialog : Window
    {
        public string TestUrl { get; set; }

        public SettingsDialog(Window owner)
        {
            Owner = owner;
            InitializeComponent();

            var proxy = UserSettings.Default.Proxy;
            chkUseSystemProxy.IsChecked = proxy.UseSystemProxy;
            edUrl.Text = proxy.Url;
            chkBypassLocal.IsChecked = proxy.BypassLocal;
            edBypass.Text = string.Join(";", proxy.Bypass ?? new string[0]);
            edUsername.Text = proxy.Username;
            edPassword.Password = proxy.Password;
        }

        /// <summary>
        /// The proxy as entered; the user name is set before the password, as it salts its encryption.
        /// </summary>
        private Settings.ProxySettings EnteredProxy() => new Settings.ProxySettings()
        {
            UseSystemProxy = chkUseSystemProxy.IsChecked == true,
            Url = edUrl.Text,
            BypassLocal = chkBypassLocal.IsChecked == true,
            Bypass = edBypass.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries),
            Username = edUsername.Text,
            Password = edPassword.Password,
        };

        private async void OnTest(object sender, RoutedEventArgs e)
        {
            txtTestResult.Text = "Testing connection to " + TestUrl + "...";
            try
            {
                // Any answer of the server shows that it can be reached.
                using (var httpClient = EnteredProxy().CreateHttpClient(TestUrl))
                using (var response = await httpClient.GetAsync(TestUrl))
                    txtTestResult.Text = $"Connected: {(int)response.StatusCode} {response.ReasonPhrase}";
            }
            catch (Exception ex)
            {
                txtTestResult.Text = "Connection failed:\n" + ex.FormatExceptions();
            }
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            UserSettings.Default.Proxy = EnteredProxy();
            UserSettings.Default.Save();
            DialogResult = true;
        }
    }
}
