// A stand-in for the remote upload and feedback services that 005_UploadTool and 003_DumpUtil
// talk to: an HttpListener on 127.0.0.1 that keeps the uploaded files in a storage folder. This
// file holds the start-up and the shared dispatcher; each service's routes are [Route] methods of
// this partial class in their own file (UploadRoutes.cs, FeedbackRoutes.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace UploadService
{
    /// <summary>
    /// Marks a handler: method ("GET"/"POST") and the path the request URL ends with, so any
    /// base path in front of it (e.g. /UploadFeedback) is accepted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class RouteAttribute : Attribute
    {
        public string Method { get; }
        public string Path { get; }

        public RouteAttribute(string method, string path)
        {
            Method = method;
            Path = path;
        }
    }

    public partial class UploadService
    {
        public string Folder { get; private set; }
        public string TeamName { get; private set; }
        public string TeamToken { get; private set; }
        const int MaxTransmissionSize = 0x80000;

        /// <summary>
        /// Raised with the route's path before its handler runs.
        /// </summary>
        public event Action<string> Requested;

        private HttpListener Listener;
        private readonly List<(RouteAttribute Route, Action<HttpListenerContext> Handler)> Routes;

        public UploadService()
        {
            Routes = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(m => m.GetCustomAttribute<RouteAttribute>() != null)
                .Select(m => (m.GetCustomAttribute<RouteAttribute>(), (Action<HttpListenerContext>)Delegate.CreateDelegate(typeof(Action<HttpListenerContext>), this, m)))
                .ToList();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out var port))
            {
                Console.Error.WriteLine("Usage: UploadService.exe <port> <storage folder> [<team name> <team token>]");
                Environment.ExitCode = 1;
                return;
            }
            var service = new UploadService();
            service.Start(port, args[1], args.Length > 2 ? args[2] : "", args.Length > 3 ? args[3] : "");
            Console.WriteLine($"Listening on http://127.0.0.1:{port}/, storage folder {Path.GetFullPath(args[1])}. Ctrl+C ends.");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port, string folder, string teamName, string teamToken)
        {
            Folder = folder;
            TeamName = teamName;
            TeamToken = teamToken;
            Directory.CreateDirectory(folder);
            Listener = new HttpListener();
            Listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            Listener.Start();
            Task.Run(Listen);
        }

        public void Stop()
        {
            Listener?.Close();
            Listener = null;
        }

        private async Task Listen()
        {
            var listener = Listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch
                {
                    break;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            var route = Routes.FirstOrDefault(r => r.Route.Method == context.Request.HttpMethod
                && path.EndsWith("/" + r.Route.Path, StringComparison.OrdinalIgnoreCase));
            try
            {
                if (route.Handler == null)
                {
                    Respond(context, 404, "No route for " + context.Request.HttpMethod + " " + path);
                    return;
                }
                Requested?.Invoke(route.Route.Path);
                route.Handler(context);
            }
            catch (Exception ex)
            {
                try
                {
                    Respond(context, 500, ex.GetType().Name + ": " + ex.Message);
                }
                catch { }
            }
        }

        public static void Respond(HttpListenerContext context, int statusCode, string text, string contentType = "text/plain")
        {
            Respond(context, statusCode, Encoding.UTF8.GetBytes(text), contentType + "; charset=utf-8");
        }

        public static void Respond(HttpListenerContext context, int statusCode, byte[] body, string contentType)
        {
            var response = context.Response;
            response.StatusCode = statusCode;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>
        /// Parts of a multipart/form-data body by their name; a missing part reads as empty.
        /// </summary>
        public static Dictionary<string, byte[]> ReadForm(HttpListenerRequest request)
        {
            var form = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
            byte[] body;
            using (var memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                body = memory.ToArray();
            }
            var boundary = Encoding.ASCII.GetBytes("--" + Regex.Match(request.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value);
            var headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            for (int pos = IndexOf(body, boundary, 0); pos >= 0;)
            {
                int start = IndexOf(body, headerEnd, pos + boundary.Length);
                int next = start < 0 ? -1 : IndexOf(body, boundary, start + headerEnd.Length);
                if (next < 0)
                    break;
                var headers = Encoding.UTF8.GetString(body, pos + boundary.Length, start - pos - boundary.Length);
                var name = Regex.Match(headers, "[;\\s]name=\"?([^\";\\r\\n]*)").Groups[1].Value;
                start += headerEnd.Length;
                // The CRLF in front of the next boundary belongs to the boundary.
                form[name] = body.Skip(start).Take(next - 2 - start).ToArray();
                pos = next;
            }
            return form;
        }

        public static string Field(Dictionary<string, byte[]> form, string name)
        {
            return form.TryGetValue(name, out var value) ? Encoding.UTF8.GetString(value) : "";
        }

        private static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// An unfinished upload is kept as &lt;Id&gt;.part in its service's folder.
        /// </summary>
        private string PartPath(string folder, string id)
        {
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Guid.Parse(id).ToString() + ".part");
        }

        /// <summary>
        /// Starts an upload or finds the one held for this id: gives the bytes already stored.
        /// </summary>
        protected long BeginPart(string folder, string id)
        {
            lock (this)
            {
                var path = PartPath(folder, id);
                if (!File.Exists(path))
                    File.WriteAllBytes(path, new byte[0]);
                return new FileInfo(path).Length;
            }
        }

        protected void WritePart(string folder, string id, long offset, byte[] data)
        {
            lock (this)
            {
                using (var stream = new FileStream(PartPath(folder, id), FileMode.Open, FileAccess.Write))
                {
                    stream.Position = offset;
                    stream.Write(data, 0, data.Length);
                }
            }
        }

        /// <summary>
        /// Moves the finished upload to its file name in the folder and gives that path.
        /// </summary>
        protected string CompletePart(string folder, string id, string filename)
        {
            lock (this)
            {
                var path = Path.Combine(folder, Path.GetFileName(filename));
                File.Delete(path);
                File.Move(PartPath(folder, id), path);
                return path;
            }
        }

        protected void CancelPart(string folder, string id)
        {
            lock (this)
            {
                File.Delete(PartPath(folder, id));
            }
        }
    }
}
