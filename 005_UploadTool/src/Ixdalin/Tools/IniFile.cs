/*
 * Reads and writes INI-style text made of bracketed section headers and key=value lines, ignoring
 * anything after a semicolon. Sections and keys match case-insensitively. Load replaces all
 * sections with the parsed content, while Save rewrites the whole file from memory in Latin-1.
 * Getters on the file return the default when the section or entry is missing, and SetString
 * creates a section on demand and reports whether the stored value changed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace Ixdalin.Tools
{
    [ComVisible(false)]
    public class IniFile
    {
        public string FilePath { get; private set; }

        /// <summary>
        /// Keyed by section name ignoring case, so [General] and [general] share one entry.
        /// </summary>
        private Dictionary<string, Section> Sections = new Dictionary<string, Section>(System.StringComparer.InvariantCultureIgnoreCase);

        public IniFile(string filePath)
        {
            FilePath = filePath;
        }

        [ComVisible(false)]
        public class Section : Dictionary<string, string>
        {
            public Section() : base(System.StringComparer.InvariantCultureIgnoreCase)
            { }

            public new string this[string name]
            {
                // A missing entry reads as string.Empty instead of throwing KeyNotFoundException
                // as the base indexer would.
                get => this.GetValueOrDefault(name, string.Empty);
                set => base[name] = value;
            }

            public string Name { get; internal set; }

            public string GetString(string entry, string defaultValue = "")
            {
                return this.GetValueOrDefault(entry, defaultValue);
            }

            public bool SetString(string entry, string value)
            {
                // Because the indexer yields string.Empty for a missing entry, setting a missing
                // entry to string.Empty returns false and adds nothing.
                if (this[entry] == value)
                    return false;
                this[entry] = value;
                return true;
            }

            public int GetInt(string entry, int defaultValue = 0)
            {
                // Missing or non-numeric text such as "12a" falls back to defaultValue.
                if (!int.TryParse(GetString(entry), out int value))
                    value = defaultValue;
                return value;
            }

            public uint GetUInt(string entry, uint defaultValue = 0)
            {
                if (!uint.TryParse(GetString(entry), out uint value))
                    value = defaultValue;
                return value;
            }
        }

        public Section this[string name]
        {
            // Returns null for an unknown section, which the file-level getters handle with ?. and
            // ??.
            get => Sections.GetValueOrDefault(name);
            set => Sections[name] = value;
        }

        public string GetString(string section, string entry, string defaultValue = "")
        {
            return this[section]?.GetString(entry, defaultValue) ?? defaultValue;
        }

        public bool SetString(string section, string entry, string value)
        {
            var sectionObj = this[section];
            if (sectionObj == null)
            {
                sectionObj = new Section() { Name = section };
                Sections.Add(section, sectionObj);
            }
            return sectionObj.SetString(entry, value);
        }

        public int GetInt(string section, string entry, int defaultValue = 0)
        {
            return this[section]?.GetInt(entry, defaultValue) ?? defaultValue;
        }

        public void Load(TextReader reader)
        {
            Sections.Clear();
            Section section = null;
            string text;
            while ((text = reader?.ReadLine()) != null)
            {
                // Everything from the first semicolon on is cut, so a value cannot hold ';', and a
                // line like "; note" becomes empty and is skipped.
                int comment = text.IndexOf(';');
                if (comment != -1)
                {
                    text = text.Substring(0, comment);
                }
                if (!string.IsNullOrEmpty(text))
                {
                    // The line is not trimmed, so a header must start at column 0; with leading
                    // spaces it falls to the key=value branch instead.
                    if (text[0] == '[')
                    {
                        comment = text.IndexOf(']');
                        if (comment != -1)
                        {
                            // For "[Upload]" the ']' is at index 7, so Substring(1, 6) gives
                            // "Upload"; a repeated header replaces the earlier section.
                            section = new Section() { Name = text.Substring(1, comment - 1) };
                            Sections[section.Name] = section;
                        }
                    }
                    else if (section != null)
                    {
                        // Lines before the first header are dropped, and only the first '='
                        // splits, so "a = b=c" gives key "a" and value "b=c".
                        comment = text.IndexOf('=');
                        if(comment != -1)
                        {
                            string key = text.Substring(0, comment).Trim();
                            string value = text.Substring(comment+1).Trim();
                            section[key] = value;
                        }
                    }
                }
            }
        }

        public void Load(Stream stream)
        {
            // The final true lets a byte order mark override the Latin-1 default.
            using (StreamReader reader = new StreamReader(stream, Constants.ANSIEncoding, true))
            {
                Load(reader);
            }
        }

        public void Load()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    using (var inifile = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        Load(inifile);
                    }
                }
            }
            catch
            {
                // A read error leaves no sections rather than a partial parse.
                Sections.Clear();
            }

        }

        public void Save()
        {
            try
            {
                using (StreamWriter stream = new StreamWriter(FilePath, false, Constants.ANSIEncoding))
                {
                    foreach (var section in Sections.Values)
                    {
                        stream.WriteLine("[" + section.Name + "]");
                        foreach (var entry in section)
                        {
                            stream.WriteLine(entry.Key + "=" + entry.Value);
                        }
                        stream.WriteLine("");
                    }
                }
            }
            catch
            {
            }
        }
    }
}
