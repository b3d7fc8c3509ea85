// A stand-in for the feedback service that 003_DumpUtil sends crash reports to (Report.SendInternal):
// requests to {UriPostUpload}/Feedback/... with the headers Id, Filename, Length and JsonResponse.
// Reports are kept in <storage folder>/Feedback, beside the known-issue tickets (Tickets.json).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace UploadService
{
    public partial class UploadService
    {
        string FeedbackFolder => Path.Combine(Folder, "Feedback");

        /// <summary>
        /// The connection test of the settings dialog (its TestUrl).
        /// </summary>
        [Route("GET", "Feedback")]
        void FeedbackTest(HttpListenerContext context)
        {
            Respond(context, 200, "OK");
        }

        /// <summary>
        /// Answers, as JSON, the offset already held for the Id and the feedbacks: the tickets of
        /// Tickets.json (an array of {"regEx", "message", "allowUpload"}) whose regEx matches the
        /// report's file name; null when none matches or there is no such file.
        /// </summary>
        [Route("GET", "Feedback/BeginUpload")]
        void FeedbackBeginUpload(HttpListenerContext context)
        {
            var startOffset = BeginPart(FeedbackFolder, context.Request.Headers["Id"]);
            var path = Path.Combine(FeedbackFolder, "Tickets.json");
            var json = new JavaScriptSerializer();
            var tickets = File.Exists(path)
                ? json.Deserialize<Dictionary<string, object>[]>(File.ReadAllText(path)).Where(t => Regex.IsMatch(context.Request.Headers["Filename"] ?? "", (string)t["regEx"])).ToArray()
                : new Dictionary<string, object>[0];
            Respond(context, 200, $"{{\"startOffset\":{startOffset},\"maxTransmissionSize\":{MaxTransmissionSize},\"feedbacks\":{(tickets.Length == 0 ? "null" : json.Serialize(tickets))}}}", "application/json");
        }

        [Route("POST", "Feedback/DoUpload/v2")]
        void FeedbackDoUpload(HttpListenerContext context)
        {
            var form = ReadForm(context.Request);
            WritePart(FeedbackFolder, context.Request.Headers["Id"], long.Parse(context.Request.Headers["Offset"]), form.TryGetValue("Data", out var data) ? data : new byte[0]);
            Respond(context, 200, "OK");
        }

        [Route("GET", "Feedback/EndUpload")]
        void FeedbackEndUpload(HttpListenerContext context)
        {
            CompletePart(FeedbackFolder, context.Request.Headers["Id"], context.Request.Headers["Filename"]);
            Respond(context, 200, "OK");
        }

        [Route("GET", "Feedback/CancelUpload")]
        void FeedbackCancelUpload(HttpListenerContext context)
        {
            CancelPart(FeedbackFolder, context.Request.Headers["Id"]);
            Respond(context, 200, "OK");
        }
    }
}
