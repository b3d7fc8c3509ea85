/*
 * Tests the updater's check, download, cancel and due rules against an UploadService started on a
 * free loopback port for each test. The constructor points the static Settings.UriUpdate, Folder
 * and MainApplication at that service and publishes releases 1.0 and 2.0 under
 * Update/TestApp/Release, each with a 300000-byte installer and a changelog. Because those
 * settings are static, each constructor overwrites them, and the cancel test overwrites UriUpdate
 * again for its own listener. Dispose stops the service before deleting the folder it serves from.
 * FreePort is also used by the report tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using Service = UploadService.UploadService;

namespace DumpUtil.Updater.Tests
{
    /// <summary>
    /// The updater mode through DumpUtil.Updater.Settings and Updater's due rule, against the update
    /// routes of the upload service stand-in on a free loopback port.
    /// </summary>
    public class UpdaterTests : IDisposable
    {
        readonly string Folder = Path.Combine(Path.GetTempPath(), "UpdaterTests-" + Guid.NewGuid());
        readonly Service Service = new Service();

        public UpdaterTests()
        {
            // The service folder lies inside this test's temporary folder, so Dispose removes
            // everything it wrote.
            var port = FreePort();
            Service.Start(port, Path.Combine(Folder, "service"), "", "");
            Settings.UriUpdate = $"http://127.0.0.1:{port}/UpdateService";
            Settings.Folder = Path.Combine(Folder, "Updater");
            Settings.MainApplication = "TestApp";
            foreach (var version in new[] { "1.0", "2.0" })
            {
                // The service lists versions as folder names under Update/<application>/Release.
                var path = Path.Combine(Service.Folder, "Update", "TestApp", "Release", version);
                Directory.CreateDirectory(path);
                var installer = new byte[300000];
                // The seed is version.Length, which is 3 for both "1.0" and "2.0", so both
                // installers hold the same bytes.
                new Random(version.Length).NextBytes(installer);
                File.WriteAllBytes(Path.Combine(path, $"Setup-{version}.exe"), installer);
                File.WriteAllText(Path.Combine(path, "ChangeLog.txt"), "Changes of " + version);
            }
        }

        public void Dispose()
        {
            Service.Stop();
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Port 0 makes the OS pick a free port; the listener is stopped at once so the caller can
        /// bind that port itself.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public async Task UpdateCheck_FindsNewerVersionAndDownloadsChangelogAndInstallerWhole()
        {
            // With 1.0 installed, the check should find 2.0 as the newer version.
            var settings = new Settings { LastInstalledVersion = "1.0" };
            await settings.DoUpdateCheck();
            Assert.Null(settings.UpdateCheckException);
            Assert.Equal("2.0", settings.Version);

            await settings.DownloadChangeLog();
            // DownloadNow starts the installer download and WaitForDownload awaits its end, so the
            // file is complete before the byte comparison.
            await settings.DownloadNow();
            await settings.WaitForDownload();
            Assert.Null(settings.InstallerDownloadException);
            var published = Path.Combine(Service.Folder, "Update", "TestApp", "Release", "2.0");
            // A byte-for-byte match shows the 300000-byte installer arrived whole.
            Assert.Equal(File.ReadAllBytes(Path.Combine(published, "Setup-2.0.exe")), File.ReadAllBytes(settings.InstallerPath));
            Assert.Equal("Changes of 2.0", File.ReadAllText(settings.ChangelogPath));
        }

        [Fact]
        public async Task CancelDownloads_LeavesNoPartialInstaller()
        {
            // A service that sends the first bytes of the installer and then stalls.
            var port = FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            _ = listener.GetContextAsync().ContinueWith(t =>
            {
                // Announces 300000 bytes but writes only 1000 and never closes the response, so
                // the download stays open and incomplete.
                t.Result.Response.ContentLength64 = 300000;
                t.Result.Response.OutputStream.Write(new byte[1000], 0, 1000);
            });
            Settings.UriUpdate = $"http://127.0.0.1:{port}";
            // Setting Installer as a relative path decides InstallerPath, whose folder is where
            // the partial file appears.
            var settings = new Settings { Installer = "TestApp/Release/2.0/Setup-2.0.exe" };
            var folder = Path.GetDirectoryName(settings.InstallerPath);

            _ = settings.DownloadNow();
            // Polls up to 500 times 10 ms, about 5 s, until the partial installer shows up in the
            // folder.
            for (int i = 0; i < 500 && !(Directory.Exists(folder) && Directory.GetFiles(folder).Any()); i++)
                await Task.Delay(10);
            Assert.NotEmpty(Directory.GetFiles(folder));
            settings.CancelDownloads.Cancel();
            var wait = settings.WaitForDownload();
            // WhenAny returns the wait task only if the download ends within 10 s; otherwise
            // Assert.Same fails instead of the test hanging.
            Assert.Same(wait, await Task.WhenAny(wait, Task.Delay(10000)));
            listener.Close();

            // Cancelling removes the partial file, so the folder ends up empty.
            Assert.Empty(Directory.GetFiles(folder));
        }

        /// <summary>
        /// NextDay is due after 25 hours but not after 2; SkipVersion is not due when the skipped
        /// version equals the newest and is due otherwise; Now is not due when the newest equals
        /// the installed 2.0 and is due for 2.1.
        /// </summary>
        [Theory]
        [InlineData(InstallMoment.NextDay, -2, null, "2.0", false)]
        [InlineData(InstallMoment.NextDay, -25, null, "2.0", true)]
        [InlineData(InstallMoment.SkipVersion, 0, "2.0", "2.0", false)]
        [InlineData(InstallMoment.SkipVersion, 0, "1.0", "2.0", true)]
        [InlineData(InstallMoment.Now, 0, null, "2.0", false)]
        [InlineData(InstallMoment.Now, 0, null, "2.1", true)]
        public async Task Run_ShowsDialogWhenDue(InstallMoment moment, int hoursSinceDialog, string skippedVersion, string newest, bool due)
        {
            // Creates the newest version's folder, so 2.1 appears on the service next to the 1.0
            // and 2.0 made by the constructor.
            Directory.CreateDirectory(Path.Combine(Service.Folder, "Update", "TestApp", "Release", newest));
            var settings = new Settings { InstallMomentMainApp = moment, InstallDialogDate = DateTime.Now.AddHours(hoursSinceDialog), Version = skippedVersion, LastInstalledVersion = "2.0" };
            Assert.Equal(due, await Updater.IsDue(settings));
        }
    }
}
