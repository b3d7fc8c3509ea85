/*
 * Connects the inbox folder, the upload queue and the remote service. A FileSystemWatcher and an
 * initial scan report each sidecar file, and an UploadItem is made on the dispatcher thread for
 * each sidecar whose data file exists. Items that are not yet Sent go to the UploadQueue. A
 * sidecar named RefreshSettings.json instead triggers a settings download from the service into
 * settings.json. Initialize must run before anything else. It starts the watcher, the scan, a
 * settings download and a daily loop that deletes Sent files older than KeepFiles days.
 * LastException collects the queue's errors and settings errors for the UI.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.ComponentModel;
using System.Text.Json;
using System.Net.Http;
using System.Net;
using UploadTool.Settings;

namespace UploadTool
{ 
    public class UploadManager : NotifyPropertyChangedImpl
    {
        /// <summary>
        /// A data file's path is its sidecar path minus this suffix, for example report.pdf.json
        /// belongs to report.pdf.
        /// </summary>
        internal const string MetaFileExtension = ".json";
        internal const string MetaFileFilter = "*" + MetaFileExtension;

        internal string ServiceUri { get => AppSettings.Default?.ServiceUri; }
        internal string TeamName { get => AppSettings.Default?.Username; }
        internal string TeamToken { get => AppSettings.Default?.Password; }
        internal int KeepFiles { get => AppSettings.Default.KeepFiles; }
        string InboxFolder
        { get; set; }
        private FileSystemWatcher InBoxObserver
        { get; } = new FileSystemWatcher();

        /// <summary>
        /// Starts as a completed task, so the first GetSettingsFromServer call starts a download.
        /// </summary>
        internal Task<Exception> GetSettingsTask
        { get; set; } = Task.FromResult<Exception>(null);
        /// <summary>
        /// Replaced at the start of every download, so cancelling it affects only the download
        /// currently running.
        /// </summary>
        internal CancellationTokenSource GetSettingsCancellationSource = new CancellationTokenSource();
        /// <summary>
        /// Cancelled once in Dispose; it ends the outdated-file cleanup loop.
        /// </summary>
        internal CancellationTokenSource CancelAllSource = new CancellationTokenSource();
        public ObservableCollection<UploadItem> UploadItems
        { get; set; } = new ObservableCollection<UploadItem>();

        private UploadQueue _UploadQueue;
        internal UploadQueue UploadQueue
        {
            get => _UploadQueue;
            // Moves the PropertyChanged subscription from the old queue to the new one, so only
            // the current queue's errors reach LastException.
            set => SetPropertyObject(ref _UploadQueue, value, (newValue, oldValue) => 
            {
                if (oldValue != null)
                    oldValue.PropertyChanged -= UploadQueue_PropertyChanged;
                if (newValue != null)
                    newValue.PropertyChanged += UploadQueue_PropertyChanged;
            });
        }

        private Exception _LastException = null;
        public Exception LastException { get => _LastException; private set => SetPropertyObject(ref _LastException, value); }

        public void Initialize(string inboxFolder)
        {
            // The queue is created before the watcher and the scan, because both reach
            // UploadQueue.Send through OnFileArrived.
            UploadQueue = new UploadQueue(this);
            InboxFolder = inboxFolder;

            Directory.CreateDirectory(inboxFolder);

            // Only sidecar files raise events; a data file arriving after its sidecar does not
            // raise one.
            InBoxObserver.Filter = MetaFileFilter;
            InBoxObserver.Path = inboxFolder;
            InBoxObserver.Created += (s, args) => OnFileArrived(args.FullPath);
            InBoxObserver.Renamed += (s, args) => OnFileArrived(args.FullPath);
            InBoxObserver.EnableRaisingEvents = true;

            // Picks up sidecars left from earlier runs; the watcher is already active, so files
            // arriving during the scan are also seen.
            foreach (var file in Directory.EnumerateFiles(inboxFolder, MetaFileFilter))
            {
                OnFileArrived(file);
            }
            GetSettingsFromServer();
            // Not awaited: the loop runs in the background until CancelAllSource is cancelled.
            DeleteOutdatedFiles(CancelAllSource.Token);
        }

        /// <summary>
        /// Being async void, it returns to the caller at the first await, before the queue has
        /// stopped.
        /// </summary>
        public async void Dispose()
        {
            // The cleanup loop checks the token only when its daily delay ends, so it exits at the
            // next wake-up.
            CancelAllSource.Cancel();
            InBoxObserver.EnableRaisingEvents = false;
            InBoxObserver.Dispose();
            if (UploadQueue != null)
                await UploadQueue.Stop();
            await CancelGetSettingsFromServer();
        }

        private void UploadQueue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch(e.PropertyName)
            {
                case nameof(UploadQueue.LastException):
                    LastException = UploadQueue.LastException;
                    break;
            }
        }

        /// <summary>
        /// Only idle or failed items are queued; requests for queued, sending or sent items are
        /// ignored.
        /// </summary>
        internal void Resend(UploadItem item)
        {
            switch(item.SendState)
            {
                case UploadItem.eSendState.Idle:
                case UploadItem.eSendState.SendingFault:
                    UploadQueue.Send(item);
                    break;
            }
        }

        /// <summary>
        /// Called from watcher threads and from the initial scan.
        /// </summary>
        private void OnFileArrived(string metaFilePath)
        {
            // This control file is handled on the calling thread and removed after the download is
            // started; any failure is ignored.
            if (System.IO.Path.GetFileName(metaFilePath).CompareTo("RefreshSettings.json") == 0)
            {
                try
                {
                    GetSettingsFromServer();
                    File.Delete(metaFilePath);
                }
                catch { }
                return;
            }
            // Re-posts itself to the dispatcher thread, so UploadItems and the items are touched
            // only there.
            if (Thread.CurrentThread != Application.Current.Dispatcher.Thread)
            {
                Application.Current.Dispatcher.InvokeAsync(() => OnFileArrived(metaFilePath));
                return;
            }
            while (true)
            {
                try
                {
                    // Strips the sidecar extension to get the data file path.
                    var filePath = metaFilePath.Remove(metaFilePath.Length - MetaFileExtension.Length, MetaFileExtension.Length);

                    // A sidecar without its data file is skipped; this also covers the
                    // settings.json written below, unless a file named settings exists.
                    if (!File.Exists(filePath))
                        break;

                    var item = new UploadItem(this, filePath);
                    UploadItems.Add(item);
                    // The blank line does not matter: this if still controls the Send call.
                    if (item.SendState != UploadItem.eSendState.Sent)

                        UploadQueue.Send(item);
                }
                catch(IOException ex)  when (ex.HResult == -2147024864)
                {
                    // For this one HResult the attempt is repeated after 10 ms, blocking the
                    // dispatcher thread while it waits; any other failure drops the file without
                    // notice.
                    Thread.Sleep(10);
                    continue;
                }
                catch
                {

                }
                break;
            }
        }

        /// <summary>
        /// The task is taken before cancelling, so awaiting the result waits for the running
        /// download to finish and gives its exception or null.
        /// </summary>
        internal Task<Exception> CancelGetSettingsFromServer()
        {
            var result = GetSettingsTask;
            GetSettingsCancellationSource.Cancel();
            return result;
        }
        /// <summary>
        /// While a download is running, callers get the same task, so at most one request is in
        /// flight.
        /// </summary>
        internal Task<Exception> GetSettingsFromServer()
        {
            lock (this)
            {
                if (GetSettingsTask.IsCompleted)
                {
                    GetSettingsTask = GetSettingsFromServerAsync();
                }
                return GetSettingsTask;
            }
        }
        private async Task<Exception> GetSettingsFromServerAsync()
        {
            // Runs synchronously up to the first await, so the new token source is in place before
            // the lock in GetSettingsFromServer is released.
            GetSettingsCancellationSource = new CancellationTokenSource();
            var cancellationToken = GetSettingsCancellationSource.Token;
            string content = "";
            try
            {
                using (var httpClient = AppSettings.Default.Proxy.CreateHttpClient(ServiceUri))
                using (var multipartFormContent = new MultipartFormDataContent())
                {
                    AddTeamFields(multipartFormContent);
                    var response = await httpClient.PostAsync(ServiceUri + "/Upload/GetSettings", multipartFormContent, cancellationToken);

                    // The body is read before the status check so that a parse error can quote it.
                    content = await response.Content.ReadAsStringAsync();

                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception($"Remote Upload Server returned an error:\r\nStatusCode: {(int)response.StatusCode} {response.ReasonPhrase}");

                    if (content.IsNullOrEmpty())
                        throw new Exception("Empty response received.\r\nPlease check your credential to connect with the Remote Upload Service!");

                    // Comments in the server's JSON are allowed and skipped.
                    var settings = JsonSerializer.Deserialize<UploadSettings>(content, new JsonSerializerOptions() { ReadCommentHandling = JsonCommentHandling.Skip });
                    // The local inbox path replaces whatever the server sent before the file is
                    // saved.
                    settings.InboxFolder = InboxFolder;
                    // The saved file matches the watcher filter and goes through OnFileArrived
                    // like any other sidecar.
                    File.WriteAllText(Path.Combine(InboxFolder, "settings.json"), JsonSerializer.Serialize(settings, new JsonSerializerOptions() { WriteIndented = true }));
                    LastException = null;
                }
            }
            catch (Exception ex)
            {
                if (ex is JsonException)
                {
                    LastException = new Exception("The returned content cannot be parsed:\n" + content, ex);
                }
                else
                    LastException = ex;

                // Errors are returned rather than thrown, and also published through
                // LastException; a successful download returns null and clears it.
                return ex;
            }
            return null;
        }
        /// <summary>
        /// Every request to the service carries these two fields; missing settings throw before
        /// anything is sent.
        /// </summary>
        internal void AddTeamFields(MultipartFormDataContent multipartFormContent)
        {
            if (ServiceUri.IsNullOrEmpty() || TeamName.IsNullOrEmpty() || TeamToken.IsNullOrEmpty())
                throw new Exception("Please enter the Upload Service Url, your team name and password in the settings dialog!");
            multipartFormContent.Add(new StringContent(TeamName), "TeamName");
            multipartFormContent.Add(new StringContent(TeamToken), "TeamToken");
        }
        private async void DeleteOutdatedFiles(CancellationToken cancelToken)
        {
            while (!cancelToken.IsCancellationRequested)
            {
                // Cutoff is midnight KeepFiles days ago: with KeepFiles 7 on the 10th, items sent
                // before the 3rd are removed.
                var deleteFilesBefore = DateTime.Today - TimeSpan.FromDays(KeepFiles);
                // ToList takes a snapshot, because removing items while enumerating the collection
                // itself would throw.
                foreach (var file in UploadItems.Where(file => file.SendState == UploadItem.eSendState.Sent && file.SendTime < deleteFilesBefore).ToList())
                {
                    UploadItems.Remove(file);
                    file.Delete();
                }
                // Sleeps until five seconds after the next midnight, then runs the check again.
                await Task.Delay(DateTime.Today.AddDays(1).AddSeconds(5) - DateTime.Now);
            }
        }
    }
}
