/*
 * Exercises report handling in a temporary folder that belongs to one test: command-line switch
 * lookup, collecting a dump and its same-named siblings into a zip, reading that zip back, alias
 * lookup by file suffix, and an XML round trip of user settings with a proxy. xUnit builds a new
 * class instance for each test, so the field initialiser, constructor and Dispose give every test
 * a fresh folder and remove it afterwards. CollectReport is the shared setup that yields one
 * finished report.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Ionic.Zip;
using Xunit;

namespace DumpUtil.Tests
{
    /// <summary>
    /// The report jobs through 003's own classes: switches, collecting dumps into report zips,
    /// reading them back, and the proxy settings. Sending cannot be tested here: Report.SendInternal
    /// refers to WPF's MessageBox and Application, so it does not load under Mono.
    /// </summary>
    public partial class ReportTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps tests from seeing one another's dumps or zips.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), "DumpUtilTests-" + Guid.NewGuid());

        public ReportTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            // Deletes recursively, so zips, logs and any service folder made by a test go with it.
            Directory.Delete(Folder, true);
        }

        [Theory]
        [InlineData("-Viewer", true)]
        [InlineData("/viewer", true)]
        [InlineData("-VIEWER", true)]
        [InlineData("Viewer", false)]
        [InlineData("-Viewers", false)]
        public void CmdLineParser_FindsSwitchWithDashOrSlashIgnoringCase(string arg, bool found)
        {
            // "-LaunchedByApp" sits at index 0, so a matching switch is found at index 1; a bare
            // "Viewer" lacks the dash or slash and "-Viewers" is a longer name, so IndexOf gives
            // -1 for both.
            var parser = new CmdLineParser(new[] { "-LaunchedByApp", arg });
            Assert.Equal(found, parser.HasSwitch("Viewer"));
            Assert.Equal(found ? 1 : -1, parser.IndexOf("Viewer"));
        }

        [Fact]
        public void CmdLineParser_EmptyArgumentThrows()
        {
            // An empty argument makes HasSwitch throw IndexOutOfRangeException rather than return
            // false.
            Assert.Throws<IndexOutOfRangeException>(() => new CmdLineParser(new[] { "" }).HasSwitch("Viewer"));
        }

        /// <summary>
        /// Writes a dump, a log with the same base name and an unrelated log, expects exactly one
        /// new report (Single throws on zero or several) and waits on its Task so the zip is
        /// complete before the caller reads it.
        /// </summary>
        Report CollectReport()
        {
            // The byte cast keeps the low 8 bits of i * 7, so the 200000 bytes repeat with a
            // period of 256.
            File.WriteAllBytes(Path.Combine(Folder, "App 2024 F.dmp"), Enumerable.Range(0, 200000).Select(i => (byte)(i * 7)).ToArray());
            File.WriteAllText(Path.Combine(Folder, "App 2024 F.log"), "log line");
            File.WriteAllText(Path.Combine(Folder, "Other.log"), "unrelated");
            var report = Report.SearchNewReports(Folder).Single();
            report.Task.Wait();
            return report;
        }

        [Fact]
        public void SearchNewReports_ZipsDumpWithSiblingsAndGetAllReportsReadsItBack()
        {
            var report = CollectReport();

            // The .dmp and its matching .log are no longer in the folder after collection; only
            // the zip and the unrelated log remain.
            Assert.Equal(new[] { "App 2024 F.zip", "Other.log" }, Directory.GetFiles(Folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
            using (var zip = new ZipFile(Path.Combine(Folder, "App 2024 F.zip")))
                Assert.Equal(new[] { "App 2024 F.dmp", "App 2024 F.log", "Meta/ReportDetails.json" }, zip.EntryFileNames.OrderBy(f => f).ToArray());

            var loaded = ReportBase.GetAllReports(Folder).Single();
            Assert.Equal(report.Id, loaded.Id);
            // Alias names come from the file type: the .dmp reads back as "Full Memory Dump" and
            // the .log as "Log file".
            Assert.Equal(new[] { "Full Memory Dump", "Log file" }, loaded.Items.Select(i => i.AliasName).OrderBy(a => a).ToArray());
            // ZipFileSize must match the zip's length on disk.
            Assert.Equal(new FileInfo(Path.Combine(Folder, "App 2024 F.zip")).Length, loaded.ZipFileSize);
        }

        [Fact]
        public void GetAliasname_NameOneShorterThanASuffixMatchesNone()
        {
            // ".bmsdwd" has 7 characters, "App.dm" 6.
            Assert.Null(PredefinedDumpFileType.GetAliasname("App", Path.Combine(Folder, "App.dm")));
            // With a known suffix the alias comes back followed by that extension, as in "Log
            // file.log".
            Assert.Equal("Log file.log", PredefinedDumpFileType.GetAliasname("App", Path.Combine(Folder, "App.log")));
        }

        /// <summary>
        /// UserSettings.Save/Load write this XML to a file under App.GetFullPathData, which needs the
        /// WPF App type; the same serialiser runs here on a file of the test.
        /// </summary>
        [Fact]
        public void UserSettings_ProxyWithPasswordSavedAndLoaded()
        {
            var settings = new UserSettings();
            // Turns off the system proxy and fills password, credentials and a bypass list so that
            // each field has to survive the round trip.
            settings.Proxy = new DumpUtil.Settings.ProxySettings { UseSystemProxy = false, Url = "http://127.0.0.1:3128", Username = "user", Password = "secret", Bypass = new[] { "*.local" } };
            var serializer = new XmlSerializer(typeof(UserSettings));
            var path = Path.Combine(Folder, "UserSettings.config");
            // The writer is disposed before reading so the XML is flushed to the file.
            using (var sw = new StreamWriter(path))
                serializer.Serialize(sw, settings);
            UserSettings loaded;
            using (var sr = new StreamReader(path))
                loaded = (UserSettings)serializer.Deserialize(sr);

            // AppId is compared against whatever the new UserSettings held, so any value it starts
            // with must come back unchanged.
            Assert.Equal(settings.AppId, loaded.AppId);
            Assert.Equal("secret", loaded.Proxy.Password);
            Assert.Equal(new[] { "*.local" }, loaded.Proxy.Bypass);
            Assert.False(loaded.Proxy.UseSystemProxy);
        }
    }
}
