/*
 * Checks UploadTool settings: the password survives Save and Load through its encrypted form,
 * proxy bypass entries are matched as patterns against the target host, and an INI file reads back
 * what it wrote.
 */
using System.IO;
using Ixdalin.Tools;
using UploadTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UploadTool.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void PasswordComesBackDecryptedAfterSaveAndLoad()
        {
            var settings = new AppSettings { Username = "team", Password = "secret" };
            // Setting Password stores an encrypted form that differs from the plain text.
            Assert.NotEqual("secret", settings.EncryptedPassword);
            settings.Save();
            var loaded = AppSettings.Load();
            // The encrypted form is saved as is and decrypted again on Load.
            Assert.Equal(settings.EncryptedPassword, loaded.EncryptedPassword);
            Assert.Equal("secret", loaded.Password);
        }

        [Fact]
        public void ProxyIsBypassedForListedHosts()
        {
            // The bypass entry escapes its dot, so it is treated as a pattern; GetProxy returns
            // null for a matching host and a proxy for any other host.
            var proxy = new ProxySettings { UseSystemProxy = false, Url = "http://127.0.0.1:3128", BypassLocal = false, Bypass = new[] { "bypassed\\.example" } };
            Assert.Null(proxy.GetProxy("http://bypassed.example/upload"));
            Assert.NotNull(proxy.GetProxy("http://other.example/upload"));
        }

        [Fact]
        public void IniFileWritesAndReadsBack()
        {
            var path = Path.GetTempFileName();
            var ini = new IniFile(path);
            ini.SetString("RemoteUpload", "Inbox", @"C:\x\inbox\settings.json");
            ini.Save();
            var read = new IniFile(path);
            read.Load();
            // The section is found although it is asked for as "remoteupload", so section lookup
            // ignores case.
            Assert.Equal(@"C:\x\inbox\settings.json", read.GetString("remoteupload", "Inbox"));
            // A key that is missing returns the given default, "none".
            Assert.Equal("none", read.GetString("RemoteUpload", "Missing", "none"));
            File.Delete(path);
        }
    }
}
