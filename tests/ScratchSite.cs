/*
 * Gives each test its own copy of the stubs/example-site tree in a fresh temporary folder and
 * points CIMIO_SITE and CIMIOETC at it. The constructor finds the stub tree, copies it and sets
 * the variables. Dispose restores the CIMIO variables captured before that and deletes the copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Cimio.Tests
{
    /// <summary>
    /// A scratch copy of stubs/example-site that CIMIO_SITE and CIMIOETC point at. The CIMIO
    /// variables are put back as they were on Dispose.
    /// </summary>
    public abstract class ScratchSite : IDisposable
    {
        /// <summary>
        /// Runs before the constructor body, so it holds the CIMIO variables as they were before
        /// CIMIO_SITE and CIMIOETC are set.
        /// </summary>
        private readonly Dictionary<string, string> saved = Variables();
        protected readonly string site;

        protected ScratchSite()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "example-site")))
            {
                // BaseDirectory usually ends in a separator, and GetDirectoryName of C:\a\bin\ is
                // C:\a\bin, the same folder; trimming first makes each step go up one level, to
                // C:\a.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            site = Path.Combine(Path.GetTempPath(), "cimio-site-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(dir, "stubs", "example-site"), site);
            Environment.SetEnvironmentVariable("CIMIO_SITE", site);
            Environment.SetEnvironmentVariable("CIMIOETC", Path.Combine(site, "etc") + Path.DirectorySeparatorChar);
        }

        public virtual void Dispose()
        {
            // Clears every CIMIO variable present now, including any a test added. It then
            // restores the saved ones, so a variable a test cleared comes back too.
            foreach (string name in Variables().Keys)
            {
                Environment.SetEnvironmentVariable(name, null);
            }
            foreach (KeyValuePair<string, string> pair in saved)
            {
                Environment.SetEnvironmentVariable(pair.Key, pair.Value);
            }
            Directory.Delete(site, true);
        }

        private static Dictionary<string, string> Variables()
        {
            Dictionary<string, string> found = new Dictionary<string, string>();
            foreach (DictionaryEntry entry in Environment.GetEnvironmentVariables())
            {
                // Case-sensitive match anywhere in the name, so a name like MY_CIMIO_X counts as
                // well.
                if (((string)entry.Key).Contains("CIMIO"))
                {
                    found[(string)entry.Key] = (string)entry.Value;
                }
            }
            return found;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string sub in Directory.GetDirectories(from))
            {
                Copy(sub, Path.Combine(to, Path.GetFileName(sub)));
            }
        }

        protected string SiteFile(string name) { return Path.Combine(site, name); }

        /// <summary>Rewrites a site file, replacing one text with another.</summary>
        protected void Edit(string name, string from, string to)
        {
            File.WriteAllText(SiteFile(name), File.ReadAllText(SiteFile(name)).Replace(from, to));
        }
    }
}
