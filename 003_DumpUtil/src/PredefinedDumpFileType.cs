/*
 * Maps file-name endings to display names and gives report files readable alias names. The static
 * constructor loads the suffix pairs and the dump search pattern from the application settings,
 * and falls back to built-in values when either is missing. GetAliasname then replaces a file's
 * matching suffix with its display name, and keeps any text that follows the dump title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.IO;

namespace DumpUtil
{
    internal static class PredefinedDumpFileType
    {
        /// <summary>
        /// Search pattern passed to Directory.EnumerateFiles to find the primary dump of each
        /// report; it becomes "* F.dmp" when the setting is blank.
        /// </summary>
        public static string DumpFileFilter;
        /// <summary>
        /// Suffix-to-display-name table; keys are compared ignoring case, so ".LOG" and ".log" are
        /// the same entry.
        /// </summary>
        static Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        static PredefinedDumpFileType()
        {
            var defaultList = Properties.Settings.Default.PredefinedFileTypes;

            if (defaultList == null)
            {
                defaultList = new StringCollection();
                defaultList.Add("F.dmp=Full Memory Dump");
                defaultList.Add("S.dmp=Small Memory Dump");
                defaultList.Add(".bmsdwd=Workdesk");
                defaultList.Add(".log=Log file");
                defaultList.Add(".png=Screenshot");
            }
            foreach (var entry in defaultList.OfType<string>())
            {
                // Each entry has the form "suffix=display name"; a repeated suffix overwrites the
                // earlier value.
                var pair = entry.Split('=');
                Types[pair[0]] = pair[1];
            }
            DumpFileFilter = Properties.Settings.Default.DumpFileFilter;
            if (string.IsNullOrWhiteSpace(DumpFileFilter))
                DumpFileFilter = "* F.dmp";
        }

        /// <summary>
        /// Returns null when no suffix matches. Example: title "App F" and file "App F_trace.log":
        /// ".log" ends the name, additionalInfo is "App F_trace", skipping title plus one separator
        /// leaves "trace", giving "Log filetrace.log".
        /// </summary>
        internal static string GetAliasname(string dmpFileTitle, string filepath)
        {
            string aliasname = Path.GetFileName(filepath);
            foreach (var type in Types)
            {
                // Matches only when the first occurrence of the key is at the very end of the
                // name.
                if (aliasname.IndexOf(type.Key) >= 0 && aliasname.IndexOf(type.Key) == aliasname.Length - type.Key.Length)
                {
                    var additionalInfo = aliasname.Substring(0, aliasname.Length - type.Key.Length);
                    aliasname = type.Value + additionalInfo.Substring(Math.Min(additionalInfo.Length, dmpFileTitle.Length + 1)) + Path.GetExtension(filepath);
                    return aliasname;
                }
            }
            return null;
        }
    }
}
