/*
 * Runs the upload app as one instance per install folder, using a named mutex built from the
 * executable path. A second launch writes an empty RefreshSettings.json into the inbox beside the
 * executable and shuts down. The owning copy reads an optional configini argument and stores the
 * inbox settings.json path in that ini under RemoteUpload/Inbox. It then initialises the
 * UploadManager on the inbox before WPF opens its window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using Ixdalin.Tools;

namespace UploadTool {
    public partial class App : Application {
        private static Mutex AppMutex;

        private string DataLoggerImportConfigIni = null;

        internal static new App Current => (App) Application.Current;
        
        internal static string AppFolder { get; private set; }
        
        public UploadManager UploadManager { get; private set; }

        public App() {
            var assemblyLocation = Assembly.GetExecutingAssembly().Location;
            // Separators are swapped because mutex names cannot hold backslashes, so
            // C:\Tools\UploadTool.exe gives C:_Tools_UploadTool.exe and copies in different
            // folders don't block each other.
            var mutexName = assemblyLocation.Replace(Path.DirectorySeparatorChar, '_');
            AppMutex = new Mutex(false, mutexName);

            AppFolder = Path.GetDirectoryName(assemblyLocation);

            AppSettings.LoadDefault();

            UploadManager = new UploadManager();
        }

        protected override void OnStartup(StartupEventArgs e) {
            var inbox = Path.Combine(AppFolder, "inbox");

            // WaitOne(0) returns at once, and false means another process at this path holds the
            // mutex.
            if (!AppMutex.WaitOne(0)) {
                var filePath = Path.Combine(inbox, "RefreshSettings.json");
                File.WriteAllText(filePath, "");

                AppMutex.Dispose();
                // A null mutex tells OnExit this copy owns nothing, so it skips the uninitialised
                // manager and never releases a mutex it lacks.
                AppMutex = null;

                // Shutdown is only queued, so StartupUri is cleared to keep WPF from opening the
                // main window, whose UploadManager this copy never initialised.
                StartupUri = null;
                Application.Current.Shutdown();
                return;
            }

            ParseCommandline(e.Args);

            // write inbox path for data-logger-import
            var settingsFile = Path.Combine(inbox, "settings.json");

            if (DataLoggerImportConfigIni != null) {
                var ini = new IniFile(DataLoggerImportConfigIni);
                ini.Load();
                ini.SetString("RemoteUpload", "Inbox", settingsFile);
                ini.Save();
            }

            UploadManager.Initialize(inbox);

            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e) {
            if (AppMutex != null) {
                UploadManager.Dispose();

                AppMutex.ReleaseMutex();
                AppMutex.Dispose();
            }

            base.OnExit(e);
        }

        private void ParseCommandline(string[] args) {
            for (var i = 0; i < args.Length; i++) {
                var item = args[i];
                if (item.StartsWith("-") || item.StartsWith("/")) {
                    item = item.Remove(0, 1);
                    if (item.ToLower() == "configini") { //Specify ini file for data-logger-import 
                        // A flag with no value after it is ignored, leaving the field null so the
                        // ini step is skipped.
                        if (i < args.Length - 1) {
                            DataLoggerImportConfigIni = args[++i];
                        }
                    }
                }
            }
        }

    }
}
