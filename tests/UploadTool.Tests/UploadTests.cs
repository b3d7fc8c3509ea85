/*
 * Runs the upload job end to end against an UploadService started on a free loopback port, with a
 * fresh temporary folder for each test. Each test calls Connect to save the client settings and
 * initialize the manager. It then queues files with Queue, polls their SendState through WaitFor,
 * and compares the service's stored copy with the source bytes. QueueStopped hooks the service's
 * Requested event to halt the queue partway through a file, and it shares the Chunks counter with
 * the resume test. Dispose stops the queue before the service and only then deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;
using Service = UploadService.UploadService;

namespace UploadTool.Tests
{
    /// <summary>
    /// The upload job through UploadManager, UploadQueue and UploadItem against the upload service
    /// stand-in on a free loopback port.
    /// </summary>
    public partial class UploadTests : IDisposable
    {
        /// <summary>
        /// 300000 bytes need several upload chunks, so stopping at the third chunk leaves the file
        /// unfinished.
        /// </summary>
        const int Size = 300000;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder for
        /// settings, inbox and service files.
        /// </summary>
        readonly string Folder = Path.Combine(Path.GetTempPath(), "UploadTests-" + Guid.NewGuid());
        readonly Service Service = new Service();
        readonly UploadManager Manager = new UploadManager();
        readonly int Port;
        int Chunks;

        public UploadTests()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped again so that the
            // service can bind to that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Service.Start(Port, Path.Combine(Folder, "service"), "team", "token");
        }

        public void Dispose()
        {
            // The null check covers a queue that was never set up. Waiting for the stop means no
            // upload is still running while the service stops and the folder is deleted.
            Manager.UploadQueue?.Stop().Wait();
            Service.Stop();
            Directory.Delete(Folder, true);
        }

        void Connect(string token)
        {
            new AppSettings { ServiceUri = $"http://127.0.0.1:{Port}", Username = "team", Password = token }.Save();
            File.WriteAllText(Path.Combine(Service.Folder, "UploadSettings.json"), "{\"InboxFolder\":\"\",\"FileMerger\":{\"Logger\":{\"Key\":\"Value\"}}}");
            Manager.Initialize(Path.Combine(Folder, "inbox"));
        }

        /// <summary>
        /// Writes a data file and its meta file outside the watched inbox. Linux keeps no Archive
        /// bit, so the item reads as Sent: it is queued as OnFileArrived queues an unsent item.
        /// </summary>
        UploadItem Queue(string name, int size)
        {
            var path = Path.Combine(Folder, name);
            var data = new byte[size];
            // Seeding with the size makes the bytes repeatable, and files of different sizes get
            // different content.
            new Random(size).NextBytes(data);
            File.WriteAllBytes(path, data);
            File.WriteAllText(path + ".json", "{}");
            var item = new UploadItem(Manager, path);
            Manager.UploadQueue.Send(item);
            return item;
        }

        /// <summary>
        /// Queues a file and stops the queue at the third chunk; Chunks counts every chunk sent.
        /// </summary>
        async Task<UploadItem> QueueStopped(string name)
        {
            Service.Requested += route =>
            {
                // Only DoUpload requests are counted; the stop is started from inside the handler
                // while the third chunk is being served.
                if (route == "Upload/DoUpload" && ++Chunks == 3)
                    Manager.UploadQueue.Stop();
            };
            var item = Queue(name, Size);
            await WaitFor(() => item.SendState == UploadItem.eSendState.SendingFault);
            await Manager.UploadQueue.Stop();
            return item;
        }

        static async Task WaitFor(Func<bool> done)
        {
            // Polls at most 400 times at 50 ms, about 20 seconds; on timeout it returns quietly
            // and the caller's asserts report the failure.
            for (int i = 0; i < 400 && !done(); i++)
                await Task.Delay(50);
        }

        string Stored(UploadItem item) => Path.Combine(Service.Folder, "Upload", Path.GetFileName(item.FilePath));

        [Fact]
        public async Task QueuedFilesArriveWhole()
        {
            Connect("token");
            Assert.Null(await Manager.GetSettingsTask);
            // The inbox copy is written indented, so the nested Logger section from the compact
            // input shows up with a space after the colon.
            Assert.Contains("\"Key\": \"Value\"", File.ReadAllText(Path.Combine(Folder, "inbox", "settings.json")));

            var items = new[] { Queue("a.bin", Size), Queue("b.dat", Size / 2) };
            await WaitFor(() => Array.TrueForAll(items, i => i.SendState == UploadItem.eSendState.Sent));
            foreach (var item in items)
            {
                Assert.Equal(UploadItem.eSendState.Sent, item.SendState);
                Assert.Equal(1, item.UploadProgress);
                Assert.Equal(File.ReadAllBytes(item.FilePath), File.ReadAllBytes(Stored(item)));
                Assert.Contains(item.Id.ToString(), File.ReadAllText(Stored(item) + ".json"));
            }
        }

        [Fact]
        public async Task StoppedUploadResumesAtServiceOffset()
        {
            Connect("token");
            var item = await QueueStopped("c.bin");
            Assert.False(File.Exists(Stored(item)));

            // Once Chunks is past 3 the handler no longer stops the queue, and Chunks - 100 counts
            // only the chunks of the resumed upload.
            Chunks = 100;
            Manager.UploadQueue.TryConnect();
            await WaitFor(() => item.SendState == UploadItem.eSendState.Sent);
            Assert.Equal(File.ReadAllBytes(item.FilePath), File.ReadAllBytes(Stored(item)));
            // 300000 bytes go in 16 KB chunks: 19 from the start; the service held at least the
            // two chunks sent before the stop.
            Assert.InRange(Chunks - 100, 1, 17);
        }

        [Fact]
        public async Task WrongTokenEndsInError()
        {
            Connect("wrong");
            // The wrong password makes the settings request fail with 401, and the task's result
            // carries that message.
            Assert.Contains("StatusCode: 401", (await Manager.GetSettingsTask).Message);

            var item = Queue("d.bin", Size);
            await WaitFor(() => item.SendState == UploadItem.eSendState.SendingFault);
            Assert.IsType<HttpRequestException>(item.SendException);
            Assert.Contains("401", Manager.LastException.Message);
        }
    }
}
