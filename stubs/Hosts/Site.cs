// Shared by the stand-ins for the outside hosts (Historian, ManagerService, ServerComputer):
// finds the site folder they keep their state in and reads and writes its plain text files.
//
// The folder is named by the environment variable CIMIO_SITE. Every file in it is plain text,
// one entry a line: a keyword, a space, then the rest of the line. Blank lines and lines that
// start with '#' are ignored and kept as they are when a stand-in rewrites its file.
using System;
using System.Collections.Generic;
using System.IO;

namespace SiteHosts
{
    /// <summary>
    /// The site folder and the keyword lines of its files.
    /// </summary>
    internal static class Site
    {
        /// <summary>
        /// The path of a file or folder in the site folder named by CIMIO_SITE.
        /// </summary>
        public static string PathOf(string name)
        {
            string folder = Environment.GetEnvironmentVariable("CIMIO_SITE");
            if (string.IsNullOrEmpty(folder))
            {
                throw new InvalidOperationException("CIMIO_SITE does not name the site folder");
            }
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// The keyword of a line, or null for a blank or comment line.
        /// </summary>
        public static string KeywordOf(string line)
        {
            string text = line.Trim();
            if (text.Length == 0 || text.StartsWith("#"))
            {
                return null;
            }
            int space = text.IndexOfAny(new char[] { ' ', '\t' });
            return space < 0 ? text : text.Substring(0, space);
        }

        /// <summary>
        /// The rest of a line after its keyword, trimmed.
        /// </summary>
        public static string RestOf(string line)
        {
            string text = line.Trim();
            return text.Substring(KeywordOf(line).Length).Trim();
        }

        /// <summary>
        /// The rest of every line of the file that starts with the keyword, in file order.
        /// </summary>
        public static List<string> Values(string path, string keyword)
        {
            List<string> values = new List<string>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (string.Equals(KeywordOf(line), keyword, StringComparison.OrdinalIgnoreCase))
                {
                    values.Add(RestOf(line));
                }
            }
            return values;
        }

        /// <summary>
        /// The rest of the first line that starts with the keyword, or "" when there is none.
        /// </summary>
        public static string Value(string path, string keyword)
        {
            List<string> values = Values(path, keyword);
            return values.Count > 0 ? values[0] : "";
        }

        /// <summary>
        /// True when the keyword's value is "yes" in any case.
        /// </summary>
        public static bool IsYes(string path, string keyword)
        {
            return string.Equals(Value(path, keyword), "yes", StringComparison.OrdinalIgnoreCase);
        }
    }
}
