using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using static DumpUtil.Updater.Tests.UpdaterTests;
using Service = UploadService.UploadService;

// The proxy test sets the process's default proxy; no other test may make requests meanwhile.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DumpUtil.Tests
{
    public partial class ReportTests
    {
        [Fact]
        public async Task CreateHttpClient_WithoutProxyGoesDirectWhileDefaultProxyPointsElsewhere()
        {
            var url = $"http://127.0.0.1:{FreePort()}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            _ = listener.GetContextAsync().ContinueWith(t => Service.Respond(t.Result, 200, "direct"));
            // The process's default proxy on a closed port: .NET Framework's HttpClientHandler takes it
            // from WebRequest.DefaultWebProxy, Mono's (SocketsHttpHandler) from http_proxy.
            var defaultProxy = WebRequest.DefaultWebProxy;
            var httpProxy = Environment.GetEnvironmentVariable("http_proxy");
            var closedProxy = $"http://127.0.0.1:{FreePort()}";
            WebRequest.DefaultWebProxy = new WebProxy(closedProxy);
            Environment.SetEnvironmentVariable("http_proxy", closedProxy);
            try
            {
                using (var httpClient = new DumpUtil.Settings.ProxySettings { UseSystemProxy = false }.CreateHttpClient(url))
                    Assert.Equal("direct", await httpClient.GetStringAsync(url));
            }
            finally
            {
                WebRequest.DefaultWebProxy = defaultProxy;
                Environment.SetEnvironmentVariable("http_proxy", httpProxy);
                listener.Close();
            }
        }

        /// <summary>
        /// Report.SendInternal, the program's one path that reads the BeginUpload answer and decides on
        /// its tickets, refers to WPF (MessageBox, Application.Current) and does not load under Mono. So
        /// the requests it makes for a declined ticket are made here: BeginUpload with its headers, the
        /// answer read into its BeginUploadResponse, then CancelUpload.
        /// </summary>
        [Fact]
        public async Task BeginUpload_TicketDecliningUploadThenCancelUploadStoresNothing()
        {
            var report = CollectReport();
            var service = new Service();
            var port = FreePort();
            service.Start(port, Path.Combine(Folder, "service"), "", "");
            var feedback = Directory.CreateDirectory(Path.Combine(service.Folder, "Feedback")).FullName;
            File.WriteAllText(Path.Combine(feedback, "Tickets.json"), "[{\"regEx\":\"^App .* F\\\\.zip$\",\"message\":\"Known issue\",\"allowUpload\":false}]");
            var uri = $"http://127.0.0.1:{port}/UploadFeedback";
            try
            {
                using (var httpClient = Global.Proxy.CreateHttpClient(uri))
                {
                    httpClient.DefaultRequestHeaders.Add("Id", report.Id.ToString());
                    httpClient.DefaultRequestHeaders.Add("Filename", report.ZipFileInfo.Name);
                    var response = JsonSerializer.Deserialize<Report.BeginUploadResponse>(await httpClient.GetStringAsync(uri + "/Feedback/BeginUpload"), JsonSerializerOptions.Web);
                    Assert.False(response.Feedbacks.Single().AllowUpload);
                    Assert.Equal("Known issue", response.Feedbacks.Single().Message);
                    (await httpClient.GetAsync(uri + "/Feedback/CancelUpload")).EnsureSuccessStatusCode();
                }
            }
            finally
            {
                service.Stop();
            }
            Assert.Equal(new[] { "Tickets.json" }, Directory.GetFiles(feedback).Select(Path.GetFileName));
        }
    }
}
