/*
 * Builds feedback reports from dump files and their companion files, packs each report into a zip
 * archive and uploads that archive in chunks over HTTP. SearchNewReports groups files by the
 * dump's title, the constructor turns them into items and calls UpdateArchive, and Send queues
 * SendInternal. All archive and upload work is chained onto the single Task property, so the
 * compressing, sending and resetting for one report run one after another on pool threads. The zip
 * file's ReadOnly and Archive attributes carry the upload state across runs, and
 * InitializeFromArchive reads them to choose between Sent, Idle and resuming an interrupted
 * upload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows;
using Ionic.Zip;
using System.IO;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;

namespace DumpUtil
{
    [DebuggerDisplay("{Title}: {Items.Count} Items")]
    public class Report : ReportBase
    {
        /// <summary>
        /// When this is empty, archives loaded from disk are treated as already sent and never
        /// uploaded.
        /// </summary>
        public static string UriPostUpload { get; set; } = "https://feedback.example/UploadFeedback";

        /// <summary>
        /// Errors on a single dump skip only that report, and an error while enumerating the folder
        /// returns whatever was collected so far, possibly an empty list.
        /// </summary>
        internal static List<Report> SearchNewReports(string folder)
        {
            List<Report> reports = new List<Report>();

            try
            {
                foreach (string filepath in Directory.EnumerateFiles(folder, PredefinedDumpFileType.DumpFileFilter))
                {
                    try
                    {
                        var filename = Path.GetFileNameWithoutExtension(filepath);
                        // Collects every file that starts with the dump's title, and leaves out
                        // only "<title>.zip", the report's own archive.
                        var files = Directory.EnumerateFiles(folder, filename + "*.*").Where(f => Path.GetFileNameWithoutExtension(f) != filename || Path.GetExtension(f) != ".zip");

                        var report = new Report(folder, filename, files);
                        reports.Add(report);
                    }
                    catch { }
                }
            }
            catch { }
            return reports;
        }

        /// <summary>
        /// Fraction from 0 to 1 while chunks are sent; written on the upload thread without raising
        /// a change notification.
        /// </summary>
        private double _UploadProgress = 0;
        private Exception _SendException;
        private eSendState _SendState;

        [JsonIgnore]
        public eSendState SendState { get => _SendState; protected set => SetProperty(ref _SendState, value); }

        private bool _IsCompressing;
        [JsonIgnore]
        public bool IsCompressing { get => _IsCompressing; private set => SetProperty(ref _IsCompressing, value); }

        public bool IsUploading => SendState== eSendState.Queued || SendState == eSendState.Sending;
        [JsonIgnore]
        public double UploadProgress => _UploadProgress;
        [JsonIgnore]
        public Exception SendException
        {
            get => _SendException;
            set => SetPropertyObject(ref _SendException, value);
        }
        [JsonIgnore]
        public string ErrorText => _SendException?.FormatExceptions() ?? "Unknown error";

        [JsonIgnore]
        public Task Task { get; private set; } = Task.CompletedTask;

        /// <summary>
        /// Replaced on every Send, so cancelling an earlier upload does not block a new one.
        /// </summary>
        private CancellationTokenSource CancelSend = new CancellationTokenSource();
        /// <summary>
        /// Created once and cancelled by Delete; after that, later UpdateArchive runs stop before
        /// building.
        /// </summary>
        private CancellationTokenSource CancelCompress = new CancellationTokenSource();

        public Report()
        {
        }

        /// <summary>
        /// Creates a new report from files on disk, gives it a fresh Id and records the issuer as
        /// user\machine. Each ReportItem is created with this report as its owner, and the instance
        /// is not kept here.
        /// </summary>
        public Report(string folder, string fileTitle, IEnumerable<string> files)
        {
            string additionalFile = "";

            Id = Guid.NewGuid();
            IssuerId = Environment.UserName + "\\" + Environment.MachineName;
            foreach (var file in files)
            {
                // An .AddFiles file lists one extra path per line. Its own path is remembered so
                // the archive update can delete it once it has been packed.
                if (Path.GetExtension(file) == ".AddFiles")
                {
                    foreach (var additionalFilePath in File.ReadAllLines(file))
                        new ReportItem(this, additionalFilePath, PredefinedDumpFileType.GetAliasname(fileTitle, additionalFilePath));
                    additionalFile = file;
                }
                else
                    new ReportItem(this, file, PredefinedDumpFileType.GetAliasname(fileTitle, file));
            }

            ZipArchivePath = Path.Combine(folder, fileTitle + ".zip");
            // Removes any stale archive with the same name, so the first UpdateArchive builds it
            // from scratch.
            File.Delete(ZipArchivePath);
            UpdateArchive(true, additionalFile);
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // ErrorText is derived from SendException, so bindings to it need their own
            // notification.
            if (propertyName == nameof(SendException))
                OnPropertyChanged(nameof(ErrorText));

            base.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Attributes act as persisted upload state. Archive cleared means a finished upload,
        /// because SendInternal clears it on success. ReadOnly still set means an upload started
        /// and was interrupted, so it resumes. Otherwise the report waits as Idle.
        /// </summary>
        protected override void InitializeFromArchive(string zipArchivePath, ZipFile zipArchive)
        {
            base.InitializeFromArchive(zipArchivePath, zipArchive);
            FileInfo fi = new FileInfo(zipArchivePath);
            if (string.IsNullOrEmpty(UriPostUpload))
            {
                SendState = eSendState.Sent;
            }
            else
            if (!fi.Attributes.HasFlag(FileAttributes.Archive))
            {
                SendState = eSendState.Sent;
            }
            else
            if (fi.Attributes.HasFlag(FileAttributes.ReadOnly))
            {
                Send();
            }
            else
            {
                SendState = eSendState.Idle;
            }
        }

        protected override void AddReportItem(ZipEntry archiveEntry)
        {
            var fileTitle = Path.GetFileNameWithoutExtension(ZipArchivePath);

            // Entries in the Attachments folder keep their own names and get no alias.
            var aliasname = Path.GetDirectoryName(archiveEntry.FileName) == "Attachments" ? null : PredefinedDumpFileType.GetAliasname(fileTitle, archiveEntry.FileName);
            new ReportItem(this, archiveEntry, aliasname);
        }

        public void UpdateArchive(bool addOnly) => UpdateArchive(addOnly, "");

        /// <summary>
        /// The metadata JSON and the item list are captured now, on the caller's thread. Later
        /// changes to the report therefore do not affect this run of the archive update.
        /// </summary>
        public void UpdateArchive(bool addOnly, string additionalFileToDelete)
        {
            byte[] metaData;
            var cancelToken = CancelCompress.Token;
            using (var mem = new MemoryStream())
            {
                JsonSerializer.Serialize(mem, this, new JsonSerializerOptions() { WriteIndented = true });
                metaData = mem.ToArray();
            }

            var items = Items.ToArray();

            // done on a thread pool thread
            Task = Task.ContinueWith(t => 
            {
                var sw = Stopwatch.StartNew();
                IsCompressing = true;
                string tmpArchivePath = ZipArchivePath + ".tmp";
                try
                {
                    // The old archive is moved aside and opened as the base, so existing entries
                    // are kept; if no archive exists, an empty one is started.
                    File.Delete(tmpArchivePath);
                    if (File.Exists(ZipArchivePath))
                        File.Move(ZipArchivePath, tmpArchivePath);

                    cancelToken.ThrowIfCancellationRequested();

                    using (ZipFile zip = new ZipFile(tmpArchivePath))
                    {
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.UpdateEntry("Meta/ReportDetails.json", metaData);

                        foreach (var reportItem in items)
                        {
                            reportItem.UpdateArchive(zip, addOnly);
                        }
                        // Lets a cancellation stop a long save part-way; both
                        // ThrowIfCancellationRequested calls then send the work to the restore
                        // path.
                        zip.SaveProgress += (s, e) =>
                        {
                            if (cancelToken.IsCancellationRequested)
                                e.Cancel = true;
                        };
                        using (var fs = File.Create(ZipArchivePath))
                        {
                            zip.Save(fs);
                        }
                    }

                    cancelToken.ThrowIfCancellationRequested();

                    // SendInternal may have marked the old archive ReadOnly, and File.Delete fails
                    // on read-only files, so the flag is cleared first.
                    if (File.Exists(tmpArchivePath))
                        File.SetAttributes(tmpArchivePath, File.GetAttributes(tmpArchivePath) & ~FileAttributes.ReadOnly);
                    File.Delete(tmpArchivePath);

                    // Source files are deleted only after a successful save, and user-provided
                    // files are never deleted. Null or empty paths, such as the "" passed by the
                    // one-argument overload, are filtered out.
                    foreach (var path in items.Where(i => !i.UserFile && i.FilePath != null).Select(i => i.FilePath).Append(additionalFileToDelete).Where(filePath => !filePath.IsNullOrEmpty()))
                    {
                        FileInfo fi = new FileInfo(path);
                        if (fi.Exists)
                        {
                            fi.Delete();
                        }
                    }
                }
                catch(Exception)
                {
                    // On any failure, including cancellation, the partial archive is dropped and
                    // the previous one is restored.
                    File.Delete(ZipArchivePath);
                    if (File.Exists(tmpArchivePath))
                        File.Move(tmpArchivePath, ZipArchivePath);
                }
                finally
                {
                    sw.Stop();
                    IsCompressing = false;
                }
            });
        }

        /// <summary>
        /// Does nothing while the report is already Queued or Sending.
        /// </summary>
        public void Send()
        {
            if (!IsUploading)
            {
                CancelSend = new CancellationTokenSource();
                var cancelToken = CancelSend.Token;
                SendState = eSendState.Queued;

                // Wait keeps the continuation running until the whole upload finishes. Without it,
                // the chain would complete at the first await, and a following UpdateArchive could
                // rewrite the zip mid-upload.
                Task = Task.ContinueWith(t => SendInternal(cancelToken).Wait());
            }
        }

        /// <summary>
        /// Stops pending compression and upload, waits for the chain to drain, then removes the
        /// archive and non-user source files; deletion errors are ignored.
        /// </summary>
        public async void Delete()
        {
            CancelCompress.Cancel();
            await ResetSending();

            try
            {
                File.Delete(ZipArchivePath);
            }
            catch { }
            
            foreach (var item in Items.Where(i => !i.UserFile && i.FilePath != null))
            {
                FileInfo fi = new FileInfo(item.FilePath);
                if (fi.Exists)
                {
                    try
                    {
                        fi.Delete();
                    }
                    catch { }
                }
            }

            SendState= eSendState.Deleted;
        }

        public async Task InterruptUpload()
        {
            // Shares the lock with the Queued check in SendInternal, so cancellation and the start
            // of an upload cannot interleave.
            lock (this)
            {
                CancelSend.Cancel();
            }
            await Task;
        }

        /// <summary>
        /// Restores Archive and clears ReadOnly so the next InitializeFromArchive sees Idle instead
        /// of resuming or counting the report as sent. A queued SendInternal that has not yet
        /// started will find the state is no longer Queued and return.
        /// </summary>
        public async Task ResetSending()
        {
            lock (this)
            {
                CancelSend.Cancel();
                SendException = null;
                FileInfo fi = new FileInfo(ZipArchivePath);
                if (fi.Exists)
                    fi.Attributes = (fi.Attributes | FileAttributes.Archive) & ~FileAttributes.ReadOnly;
                SendState = eSendState.Idle;
            }
            await Task;
        }

        /// <summary>
        /// One server message. When AllowUpload is false for any message, the user can only
        /// acknowledge, and the upload is cancelled.
        /// </summary>
        public class FeedbackResponse
        {
            public string RegEx { get; set; }
            public string Message { get; set; }

            [DefaultValue(true)]
            public bool AllowUpload { get; set; } = true;
        }

        /// <summary>
        /// Reply to BeginUpload: where to resume, the largest chunk the server accepts, and
        /// optional messages for the user.
        /// </summary>
        public class BeginUploadResponse
        {
            public long StartOffset { get; set; }
            public int MaxTransmissionSize { get; set; }
            public FeedbackResponse[] Feedbacks { get; set; }
        }

        public enum eSendState
        {
            Idle, Queued, Sending, SendingFault, Sent,Deleted
        }

        /// <summary>
        /// The protocol is BeginUpload, then one DoUpload POST per chunk, then EndUpload, with
        /// CancelUpload on abort. The Id, Filename, Length and JsonResponse headers go with every
        /// request.
        /// </summary>
        internal async Task SendInternal(CancellationToken cancelToken)
        {
            FileInfo fileInfo = new FileInfo(ZipArchivePath);
            bool canContinue;
            lock (this) // prevent from direct cancellation while still queued
            {
                if (SendState != eSendState.Queued)
                    return;
                else
                {
                    SendException = null;
                    // ReadOnly already set means an earlier attempt on this file began uploading,
                    // so the server's resume offset can be trusted; otherwise the upload restarts
                    // from 0.
                    canContinue = fileInfo.Attributes.HasFlag(FileAttributes.ReadOnly);
                    // Marks the file on disk as an upload in progress, which InitializeFromArchive
                    // treats as a resume on the next start.
                    fileInfo.Attributes = (fileInfo.Attributes | FileAttributes.Archive | FileAttributes.ReadOnly);
                    SendState = eSendState.Sending;
                }
            }

            try
            {
                _UploadProgress = 0;
                using (HttpClient httpClient = Global.Proxy.CreateHttpClient(UriPostUpload))
                using (FileStream stream = fileInfo.OpenRead())
                {
                    var streamLength = stream.Length;

                    string zipFilename = Path.GetFileName(ZipArchivePath);

                    bool jsonResonse = true;
                    httpClient.DefaultRequestHeaders.Add("Id", Id.ToString());
                    httpClient.DefaultRequestHeaders.Add("Filename", zipFilename);
                    httpClient.DefaultRequestHeaders.Add("Length", streamLength.ToString());
                    httpClient.DefaultRequestHeaders.Add("JsonResponse", jsonResonse.ToString());

                    var httpResponse = await httpClient.GetAsync(UriPostUpload + "/Feedback/BeginUpload", cancelToken);
                    httpResponse.EnsureSuccessStatusCode();
                    var report = await httpResponse.Content.ReadAsStringAsync();

                    BeginUploadResponse response;

                    // A JSON reply is deserialized with web (camelCase) naming; a text/plain reply
                    // uses the older "Key: value" line format parsed below.
                    if (httpResponse.Content.Headers.ContentType.MediaType != "text/plain")
                    {
                        response = JsonSerializer.Deserialize<BeginUploadResponse>(report, JsonSerializerOptions.Web);
                        if (!canContinue)
                            response.StartOffset = 0;
                    }
                    else
                    {
                        // This is for backward compatibility only
                        jsonResonse = false;
                        response = new BeginUploadResponse();

                        foreach (var segment in report.Split('\n').Where(s => !string.IsNullOrWhiteSpace(s)))
                        {
                            var para = segment.Split(new char[] { ':' }, 2);
                            if (para.Length != 2)
                                continue;

                            switch (para[0].Trim())
                            {
                                case "StartOffset":
                                    if (canContinue)    // Is applicable when continuing upload after
                                    {
                                        // An unparsable value leaves the offset at 0, restarting
                                        // the upload.
                                        long.TryParse(para[1], out long startOffset);
                                        response.StartOffset = startOffset;
                                    }
                                    break;

                                case "MaxTransmissionSize":
                                    if (!int.TryParse(para[1], out int maxTransmissionSize))
                                        maxTransmissionSize = 0x80000;
                                    response.MaxTransmissionSize = maxTransmissionSize;
                                    break;

                                // Takes the text between the first and last double quote and turns
                                // literal \n into line breaks. Example: DirectFeedback2:
                                // "Update\nfirst" becomes two lines, "Update" and "first".
                                case "DirectFeedback2":
                                    var start = para[1].IndexOf('"');
                                    var end = para[1].LastIndexOf('"');
                                    if (start != -1 && end > start)
                                    {
                                        response.Feedbacks = new FeedbackResponse[] { new FeedbackResponse { Message = para[1].Substring(start + 1, end - start - 1).Replace("\\n", "\n"), AllowUpload = true } };
                                    }
                                    break;
                            }
                        }
                    }

                    if (response.Feedbacks != null)
                    {
                        var caption = "Feedback Ticket: " + Title;
                        var msgText = string.Join("\n\n", response.Feedbacks.Select(f => f.Message));
                        // Upload is offered only if every message allows it.
                        var allowUpload = response.Feedbacks.All(f => f.AllowUpload);
                        if (jsonResonse)
                        {
                            if (allowUpload)
                                msgText += "\n\nContinue to upload the feedback report anyway?";
                            else
                                msgText += "\n\nThe upload is canceled because of an outdated feedback report issue.";
                        }

                        // Only a Yes continues; No, closing the box, or OK when uploads are not
                        // allowed all end in the cancel branch. The box must run on the UI thread,
                        // hence Dispatcher.Invoke.
                        Func<bool> showMessageBox = () => MessageBoxResult.Yes == System.Windows.MessageBox.Show(Application.Current.MainWindow, msgText, caption, allowUpload ? MessageBoxButton.YesNo : MessageBoxButton.OK, MessageBoxImage.Question, MessageBoxResult.No);

                        if (!Application.Current.Dispatcher.Invoke(showMessageBox))
                        {
                            // Clearing both flags makes the report count as Sent after a restart,
                            // too.
                            fileInfo.Attributes = fileInfo.Attributes & ~(FileAttributes.ReadOnly | FileAttributes.Archive); // Remove readonly and archive attributes
                            _UploadProgress = 100;
                            SendState = eSendState.Sent;
                            await httpClient.GetAsync(UriPostUpload + "/Feedback/CancelUpload", cancelToken);
                            return;
                        }
                    }

                    stream.Position = response.StartOffset;

                    if (response.MaxTransmissionSize <= 0)
                        response.MaxTransmissionSize = 0x80000;
                    // Largest power of two not above a sixteenth of the file, then clamped between
                    // 0x1000 and the server limit. Example: 10,000,000 bytes gives 625,000, log2
                    // about 19.25, page 524,288; with a server limit of 1,000,000 it stays
                    // 524,288. A 20,000-byte file gives 1,024, raised to 0x1000.
                    int pageSize = 1 << (int)Math.Log(streamLength / 16, 2);
                    pageSize = Math.Max(0x1000, Math.Min(response.MaxTransmissionSize, pageSize));

                    byte[] buffer = new byte[pageSize];
                    var offset = stream.Position;

                    while (offset < streamLength && !cancelToken.IsCancellationRequested)
                    {
                        _UploadProgress = (double)offset / streamLength;

                        // A short read happens only at the end of the file; the buffer is shrunk
                        // so no stale bytes from the previous chunk are sent.
                        int readLength = stream.Read(buffer, 0, buffer.Length);
                        if (readLength < buffer.Length)
                        {
                            Array.Resize(ref buffer, readLength);
                        }

                        using (MultipartFormDataContent multipartFormContent = new MultipartFormDataContent())
                        {
                            // The server places each chunk by this Offset header, so chunks carry
                            // their absolute position.
                            multipartFormContent.Headers.Add("Offset", offset.ToString());

                            var fileStreamContent = new ByteArrayContent(buffer);
                            fileStreamContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");

                            multipartFormContent.Add(fileStreamContent, "Data", zipFilename);

                            httpResponse = await httpClient.PostAsync(UriPostUpload + "/Feedback/DoUpload/v2", multipartFormContent, cancelToken);
                            httpResponse.EnsureSuccessStatusCode();
                            report = await httpResponse.Content.ReadAsStringAsync();
                        }

                        offset = stream.Position;
                    }

                    if (!cancelToken.IsCancellationRequested)
                    {
                        httpResponse = await httpClient.GetAsync(UriPostUpload + "/Feedback/EndUpload", cancelToken);
                        httpResponse.EnsureSuccessStatusCode();
                        report = await httpResponse.Content.ReadAsStringAsync();

                        // Clearing both flags records on disk that the upload finished.
                        fileInfo.Attributes = fileInfo.Attributes & ~(FileAttributes.ReadOnly | FileAttributes.Archive); // Remove readonly and archive attributes

                        _UploadProgress = 100f;
                        SendState = eSendState.Sent;
                    }
                    else
                    {
                        SendState = eSendState.SendingFault;
                        await httpClient.GetAsync(UriPostUpload + "/Feedback/CancelUpload", cancelToken);
                    }
                }
            }
            catch (Exception e)
            {
                // ReadOnly stays set, so a later Send resumes from the server's offset instead of
                // starting over.
                SendException = e;
                SendState = eSendState.SendingFault;
            }
        }

        /// <summary>
        /// Per-item snapshot with name, inclusion flag and both sizes, copied from a ReportItem.
        /// </summary>
        public class JsonReportItem
        {
            public JsonReportItem() { }
            public JsonReportItem(ReportItem item) {
                FileName = item.FileName;
                Included = item.Included;
                FileSize = item.UncompressedSize;
                FileSizeCompressed = item.CompressedSize;
            }
            public string FileName { get; set; }
            public long FileSize { get; set; }
            public bool Included { get; set; }
            public long FileSizeCompressed { get; set; }
        }
    }
}
