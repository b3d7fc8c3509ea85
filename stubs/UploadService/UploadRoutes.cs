// A stand-in for the Remote Upload Service that 005_UploadTool calls (UploadManager, UploadItem):
// multipart POSTs to {ServiceUri}/Upload/..., each carrying TeamName and TeamToken. Files are kept
// in <storage folder>/Upload.
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace UploadService
{
    public partial class UploadService
    {
        string UploadFolder => Path.Combine(Folder, "Upload");

        /// <summary>
        /// Reads the form and answers 401 when its team name and token are not the pair the
        /// service was started with; gives null then.
        /// </summary>
        Dictionary<string, byte[]> ReadTeamForm(HttpListenerContext context)
        {
            var form = ReadForm(context.Request);
            if (TeamName != "" && Field(form, "TeamName") == TeamName && Field(form, "TeamToken") == TeamToken)
                return form;
            Respond(context, 401, "Unknown team name or token.");
            return null;
        }

        /// <summary>
        /// Answers the UploadSettings JSON kept as UploadSettings.json in the storage folder.
        /// </summary>
        [Route("POST", "Upload/GetSettings")]
        void GetSettings(HttpListenerContext context)
        {
            if (ReadTeamForm(context) == null)
                return;
            var path = Path.Combine(Folder, "UploadSettings.json");
            if (File.Exists(path))
                Respond(context, 200, File.ReadAllText(path), "application/json");
            else
                Respond(context, 404, "No UploadSettings.json in the storage folder.");
        }

        [Route("POST", "Upload/BeginUpload")]
        void BeginUpload(HttpListenerContext context)
        {
            var form = ReadTeamForm(context);
            if (form == null)
                return;
            var startOffset = BeginPart(UploadFolder, Field(form, "Id"));
            Respond(context, 200, $"MaxTransmissionSize: {MaxTransmissionSize}\r\nStartOffset: {startOffset}\r\n");
        }

        [Route("POST", "Upload/DoUpload")]
        void DoUpload(HttpListenerContext context)
        {
            var form = ReadTeamForm(context);
            if (form == null)
                return;
            WritePart(UploadFolder, Field(form, "Id"), long.Parse(Field(form, "Offset")), form.TryGetValue("Data", out var data) ? data : new byte[0]);
            Respond(context, 200, "OK");
        }

        /// <summary>
        /// Stores the file under its Filename and its UploadFileInfo beside it as &lt;Filename&gt;.json.
        /// </summary>
        [Route("POST", "Upload/EndUpload")]
        void EndUpload(HttpListenerContext context)
        {
            var form = ReadTeamForm(context);
            if (form == null)
                return;
            var path = CompletePart(UploadFolder, Field(form, "Id"), Field(form, "Filename"));
            File.WriteAllText(path + ".json", Field(form, "UploadFileInfo"));
            Respond(context, 200, "OK");
        }
    }
}
