// A stand-in for the update service that 003_DumpUtil's updater mode (-Updater) asks
// (DumpUtil.Updater.Settings): requests to {UriUpdate}/Update/Check and {UriUpdate}/Update/Download,
// and {UriUpdate}/Update, the connection test of its settings dialog.
// It serves the files kept in <storage folder>/Update/<application>/<branch>/<version>/: the
// installer and a changelog (a file whose name starts with "ChangeLog").
using System;
using System.IO;
using System.Linq;
using System.Net;

namespace UploadService
{
    public partial class UploadService
    {
        string UpdateFolder => Path.Combine(Folder, "Update");

        /// <summary>
        /// The connection test of the settings dialog (its TestUrl).
        /// </summary>
        [Route("GET", "Update")]
        void UpdateTest(HttpListenerContext context)
        {
            Respond(context, 200, "OK");
        }

        /// <summary>
        /// Answers the applications, the branches of the asked application and the newest version of
        /// the asked branch, with its installer and changelog named by their path in the update folder.
        /// </summary>
        [Route("GET", "Update/Check")]
        void UpdateCheck(HttpListenerContext context)
        {
            var application = context.Request.QueryString["Application"] ?? "";
            var branch = context.Request.QueryString["Branch"] ?? "";
            var applications = SubFolders(UpdateFolder);
            var branches = applications.Contains(application) ? SubFolders(Path.Combine(UpdateFolder, application)) : new string[0];
            var version = branches.Contains(branch)
                ? SubFolders(Path.Combine(UpdateFolder, application, branch)).Where(v => Version.TryParse(v, out _)).OrderByDescending(Version.Parse).FirstOrDefault()
                : null;
            string installer = null, changeLog = null;
            if (version != null)
            {
                var files = Directory.GetFiles(Path.Combine(UpdateFolder, application, branch, version)).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                changeLog = files.FirstOrDefault(f => f.StartsWith("ChangeLog", StringComparison.OrdinalIgnoreCase));
                installer = files.FirstOrDefault(f => f != changeLog);
                var folder = $"{application}/{branch}/{version}/";
                changeLog = changeLog == null ? null : folder + changeLog;
                installer = installer == null ? null : folder + installer;
            }
            Respond(context, 200, $"{{\"applications\":[{string.Join(",", applications.Select(Json))}],\"branches\":[{string.Join(",", branches.Select(Json))}],"
                + $"\"version\":{Json(version)},\"installer\":{Json(installer)},\"changeLog\":{Json(changeLog)}}}", "application/json");
        }

        /// <summary>
        /// Sends a file of the update folder, named by its path there (query parameter File).
        /// </summary>
        [Route("GET", "Update/Download")]
        void UpdateDownload(HttpListenerContext context)
        {
            var folder = Path.GetFullPath(UpdateFolder) + Path.DirectorySeparatorChar;
            var path = Path.GetFullPath(Path.Combine(folder, context.Request.QueryString["File"] ?? ""));
            if (!path.StartsWith(folder) || !File.Exists(path))
                Respond(context, 404, "No such file");
            else
                Respond(context, 200, File.ReadAllBytes(path), "application/octet-stream");
        }

        static string[] SubFolders(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray() : new string[0];
        }

        static string Json(string text)
        {
            return text == null ? "null" : "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
