using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace UploadTool.Tests
{
    public partial class UploadTests
    {
        [Fact]
        public async Task FailedFileIsSentWithTheNextFile()
        {
            Connect("token");
            var failed = await QueueStopped("e.bin");

            // The failed file goes with the next one at once, not after the 10 s retry timer.
            var next = Queue("f.bin", Size / 2);
            await WaitFor(() => !Manager.UploadQueue.IsActive);
            Assert.Equal(QueueState.Idle, Manager.UploadQueue.State);
            Assert.Equal(UploadItem.eSendState.Sent, next.SendState);
            Assert.Equal(UploadItem.eSendState.Sent, failed.SendState);
            Assert.Equal(File.ReadAllBytes(failed.FilePath), File.ReadAllBytes(Stored(failed)));
        }
    }
}
