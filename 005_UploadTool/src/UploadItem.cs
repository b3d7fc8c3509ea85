/*
 * Represents one file in the inbox folder together with its JSON sidecar (the same path plus the
 * metadata extension), and uploads it to the service in chunks. The file's Archive attribute
 * records whether it still has to be sent: UploadManager sets it when the item is queued and
 * SendInternal clears it on success. As a result, the constructor can restore Idle or Sent after a
 * restart. SendInternal posts BeginUpload, then one DoUpload per chunk, then EndUpload with the
 * sidecar contents, and moves SendState through Sending to Sent or SendingFault. While an item is
 * Sending, a static 200 ms dispatcher timer shared by all items raises UploadProgress change
 * notifications.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Threading;
using System.Windows;
using System.Text.Json.Nodes;
using UploadTool.Settings;
using System.Net.Http.Headers;

namespace UploadTool
{
    /// <summary>
    /// The size shown in the debugger is in whole KB, for example 5000 bytes shows as 4 KB.
    /// </summary>
    [DebuggerDisplay("{FileTitle,nq} - {FileSize/1024,d} KB - {SendState}")]
    public class UploadItem : NotifyPropertyChangedImpl
    {
        public Guid Id { get => MetaData.Id; }

        /// <summary>
        /// Parsed from the sidecar file; Id comes from here, so an item needs this set before Id is
        /// read.
        /// </summary>
        UploadFileInfo MetaData { get; set; }
        UploadManager UploadManager { get; set; }
        /// <summary>
        /// Created in the static constructor, so its ticks run on the dispatcher of whichever
        /// thread first uses UploadItem.
        /// </summary>
        static DispatcherTimer Timer;

        static UploadItem()
        {
            Timer = new DispatcherTimer();
            Timer.Interval = TimeSpan.FromMilliseconds(200);
            Timer.Start();
        }

        #region enum eSendState
        public enum eSendState
        {
            Idle,
            Queued,
            Sending,
            SendingFault,
            Sent,
            Deleted
        }
        #endregion
        /// <summary>
        /// Changed only through the SendState property so that OnPropertyChanged can react to each
        /// transition.
        /// </summary>
        protected eSendState _SendState = eSendState.Idle;

        public eSendState SendState
        {
            get => _SendState;
            internal set => SetProperty(ref _SendState, value);
        }
        protected double _UploadProgress = 0;

        Exception _SendException = null;
        public Exception SendException
        {
            get => _SendException;
            internal set => SetPropertyObject(ref _SendException, value);
        }

        /// <summary>
        /// Taken from the sidecar's last write time, which SendInternal sets to the moment an
        /// upload finished.
        /// </summary>
        public DateTime SendTime { get; private set; }

        public string FilePath { get; protected set; }

        public string FileTitle { get => Path.GetFileNameWithoutExtension(FilePath); }
        public long FileSize { get; protected set; }
        public DateTime CreationTime { get; protected set; }

        /// <summary>
        /// True both while the item waits in the queue and while its bytes are going out.
        /// </summary>
        public bool IsUploading
        { get => SendState == UploadItem.eSendState.Queued || SendState == UploadItem.eSendState.Sending; }

        public double UploadProgress { get => _UploadProgress; }

        protected UploadItem()
        {
        }
        public UploadItem(UploadManager uploadManager, string filePath)
        {
            UploadManager = uploadManager;
            FilePath = filePath;
            var fileInfo = new FileInfo(filePath);
            FileSize = fileInfo.Length;
            CreationTime = fileInfo.CreationTime;
            // A cleared Archive bit means an earlier run finished the upload, so the item starts
            // as Sent and is not queued again.
            SendState = fileInfo.Attributes.HasFlag(FileAttributes.Archive) ? eSendState.Idle : eSendState.Sent;
            var text = File.ReadAllText(filePath + UploadManager.MetaFileExtension);

            MetaData = new UploadFileInfo(JsonNode.Parse(text).AsObject());

            // A sidecar without an id gets a new one written back, so the same id is used in every
            // request and after restarts.
            if (MetaData.Id == Guid.Empty)
            {
                MetaData.Id = Guid.NewGuid();
                File.WriteAllText(filePath + UploadManager.MetaFileExtension, MetaData.JsonObject.ToJsonString(new() { WriteIndented = true }));
            }

            SendTime = File.GetLastWriteTime(FilePath + UploadManager.MetaFileExtension);
        }
        /// <summary>
        /// Reacts only to SendState changes, after the normal notification has gone out.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            if (args.PropertyName == nameof(SendState))
            {
                // The bit is set while the item waits for upload.
                if (SendState == eSendState.Queued)
                {
                    try
                    {
                        // Set Archvie Bit as long as it is send, so we can remove it from the UploadQueue, when this program restarts
                        new FileInfo(FilePath).Attributes |= FileAttributes.Archive;
                    }
                    catch { }
                }
                // Progress is raised only while sending; each other state raises one final update
                // and unsubscribes, and removing a handler that was never added does nothing.
                if (SendState == eSendState.Sending)
                {
                    Timer.Tick += RaisePeriodicPropertyChanged;
                }
                else
                {
                    RaisePeriodicPropertyChanged(null, null);
                    Timer.Tick -= RaisePeriodicPropertyChanged;
                }
            }
        }
        internal void Send()
        {
            UploadManager.Resend(this);
        }
        /// <summary>
        /// Removes the sidecar and then the data file; a Sending item is left untouched.
        /// </summary>
        internal void Delete()
        {
            if (SendState != eSendState.Sending)
            {
                File.Delete(FilePath + UploadManager.MetaFileExtension);
                File.Delete(FilePath);
            }
        }
        void RaisePeriodicPropertyChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(UploadProgress));
        }
        /// <summary>
        /// Uploads the file once; callers must have set SendState to Queued first, otherwise the
        /// method returns without doing anything.
        /// </summary>
        internal async Task SendInternal(CancellationToken cancelToken)
        {
            var uriPostUpload = UploadManager.ServiceUri + "/Upload";
            var fileInfo = new FileInfo(FilePath);

            bool canContinue;
            // The state check and the switch to Sending happen under one lock, so only one of
            // several concurrent callers proceeds.
            lock (this)
            {
                if (SendState != eSendState.Queued)
                    return;

                SendException = null;
                // ReadOnly is set below and cleared only after EndUpload succeeds, so a file that
                // is already read-only is treated as a resumable earlier attempt.
                bool wasReadOnly = fileInfo.Attributes.HasFlag(FileAttributes.ReadOnly);
                // Make it read-only (so no otherone could accidently write to this temp file (while uploading))
                fileInfo.Attributes |= FileAttributes.Archive | FileAttributes.ReadOnly;
                SendState = eSendState.Sending;
                canContinue = wasReadOnly;
            }

            try
            {
                // Default chunk ceiling of 524,288 bytes, used when the server names no other size
                // or sends one that does not parse.
                int maxTransmissionSize = 0x80000;
                _UploadProgress = 0.0;
                using (var httpClient = AppSettings.Default.Proxy.CreateHttpClient(uriPostUpload))
                using (var stream = fileInfo.OpenRead())
                {
                    var streamLength = stream.Length;
                    var fileName = System.IO.Path.GetFileName(FilePath);

                    using (var multipartFormContent = new MultipartFormDataContent())
                    {
                        UploadManager.AddTeamFields(multipartFormContent);

                        multipartFormContent.Add(new StringContent(Id.ToString()), "Id");
                        multipartFormContent.Add(new StringContent(fileName ?? ""), "Filename");
                        multipartFormContent.Add(new StringContent($"{streamLength}"), "Length");
                        var response = await httpClient.PostAsync(uriPostUpload + "/BeginUpload", multipartFormContent, cancelToken);


                        response.EnsureSuccessStatusCode();

                        // The BeginUpload reply is read as "Key:Value" lines; lines with any other
                        // number of colons and unknown keys are ignored.
                        foreach (var s in (await response.Content.ReadAsStringAsync()).Split('\n').Where(s => !string.IsNullOrWhiteSpace(s)))
                        {
                            var ss = s.Split(':');
                            if (ss.Length == 2)
                            {
                                switch (ss[0].Trim())
                                {
                                    case "MaxTransmissionSize":
                                        if (!int.TryParse(ss[1], out maxTransmissionSize))
                                            maxTransmissionSize = 0x80000;
                                        break;
                                    case "StartOffset":
                                        // The server's resume offset is honoured only for a
                                        // resumed attempt; a fresh upload always starts at byte 0.
                                        if (!canContinue)
                                            continue;
                                        // An offset that fails to parse becomes 0, which restarts
                                        // at the beginning.
                                        long.TryParse(ss[1], out var startOffset);
                                        stream.Position = startOffset;
                                        break;
                                }
                            }
                        }
                    }
                    // Aims for about sixteen chunks, rounded down to a power of two: 10,485,760
                    // bytes gives 655,360, then 524,288.
                    var bufferSize = 1 << (int)(Math.Log(streamLength / 16) / Math.Log(2));
                    // Clamped to at least 4096 bytes and at most the server limit, so a
                    // 100,000-byte file uses 4096-byte chunks.
                    bufferSize = Math.Max(0x1000, Math.Min(maxTransmissionSize, bufferSize));
                    byte[] buffer = new byte[bufferSize];

                    // Starts at the resume offset if the server supplied one and it was honoured.
                    var offset = stream.Position;

                    while (offset < streamLength && !cancelToken.IsCancellationRequested)
                    {
                        // Progress is updated before each chunk is read, so it shows the share
                        // already confirmed by the server.
                        _UploadProgress = (double)offset / streamLength;
                        var bytesRead = stream.Read(buffer, 0, buffer.Length);

                        // A short final read shrinks the buffer, so only real file bytes go into
                        // the last chunk.
                        if (bytesRead < buffer.Length)
                            Array.Resize(ref buffer, bytesRead);

                        using (var multipartFormContent = new MultipartFormDataContent())
                        {
                            UploadManager.AddTeamFields(multipartFormContent);

                            multipartFormContent.Add(new StringContent(Id.ToString()), "Id");
                            multipartFormContent.Add(new StringContent(fileName ?? ""), "Filename");
                            // The position before the read tells the server where this chunk
                            // belongs.
                            multipartFormContent.Add(new StringContent($"{offset}"), "Offset");

                            var data = new ByteArrayContent(buffer);
                            data.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                            multipartFormContent.Add(data, "Data", fileName);

                            // Send it
                            var response = await httpClient.PostAsync(uriPostUpload + "/DoUpload", multipartFormContent, cancelToken);

                            response.EnsureSuccessStatusCode();
                            await response.Content.ReadAsStringAsync();
                        }
                        // Any failed request throws before this line, so the offset moves only
                        // past chunks the server accepted.
                        offset = stream.Position;
                    }
                    // Cancellation is checked only between chunks; a cancelled upload ends as
                    // SendingFault with no exception recorded.
                    if (!cancelToken.IsCancellationRequested)
                    {
                        var metaData = File.ReadAllText(FilePath + UploadManager.MetaFileExtension);

                        using (var multipartFormContent = new MultipartFormDataContent())
                        {
                            UploadManager.AddTeamFields(multipartFormContent);

                            multipartFormContent.Add(new StringContent(Id.ToString()), "Id");
                            multipartFormContent.Add(new StringContent(fileName ?? ""), "Filename");
                            multipartFormContent.Add(new StringContent(metaData ?? ""), "UploadFileInfo");

                            // Tell EndUpload
                            var response = await httpClient.PostAsync(uriPostUpload + "/EndUpload", multipartFormContent, cancelToken);
                            response.EnsureSuccessStatusCode();
                            await response.Content.ReadAsStringAsync();
                        }
                        // Clearing both bits marks the file as done, so it loads as Sent after a
                        // restart and a later attempt starts from the beginning.
                        fileInfo.Attributes &= ~(FileAttributes.ReadOnly | FileAttributes.Archive);
                        _UploadProgress = 1;
                        SendState = eSendState.Sent;
                        SendTime = DateTime.Now;
                        // Storing the send time on the sidecar lets the constructor restore
                        // SendTime, which the outdated-file cleanup uses.
                        File.SetLastWriteTime(FilePath + UploadManager.MetaFileExtension, SendTime);
                    }
                    else
                    {
                        SendState = eSendState.SendingFault;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the file keeps its ReadOnly and Archive bits, so a later attempt
                // may resume at the server's offset.
                SendException = ex;
                SendState = eSendState.SendingFault;
            }
        }
    }
}
