// A stand-in for the feedback service that 003_DumpUtil sends crash reports to (Report.SendInternal):
// requests to {UriPostUpload}/Feedback/... with the headers Id, Filename, Length and JsonResponse.
// Reports are kept in <storage folder>/Feedback.
using System.IO;
using System.Net;

namespace UploadService
{
    public partial class UploadService
    {
        string FeedbackFolder => Path.Combine(Folder, "Feedback");

        /// <summary>
        /// Answers, as JSON, the offset already held for the Id.
        /// </summary>
        [Route("GET", "Feedback/BeginUpload")]
        void FeedbackBeginUpload(HttpListenerContext context)
        {
            var startOffset = BeginPart(FeedbackFolder, context.Request.Headers["Id"]);
            Respond(context, 200, $"{{\"startOffset\":{startOffset},\"maxTransmissionSize\":{MaxTransmissionSize},\"feedbacks\":null}}", "application/json");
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
