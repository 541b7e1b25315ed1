// Stand-in for the manager service on this computer, an outside host program (a system service)
// that cannot run here. It answers whether the service runs and starts it on request.
//
// State: the file manager.txt in the site folder (CIMIO_SITE), for example
//
//   # whether the manager service is running: yes or no
//   running yes
//   # whether a start request succeeds: yes or no
//   startable yes
//
// A start request that succeeds sets "running yes" in the file.
using System;
using System.Collections.Generic;
using System.IO;

namespace SiteHosts
{
    /// <summary>
    /// The manager service, read from and written to manager.txt.
    /// </summary>
    public static class ManagerService
    {
        private static string FilePath
        {
            get { return Site.PathOf("manager.txt"); }
        }

        /// <summary>
        /// Whether the manager service is running.
        /// </summary>
        public static bool IsRunning()
        {
            return Site.IsYes(FilePath, "running");
        }

        /// <summary>
        /// Starts the service. Throws when the file says it cannot be started.
        /// </summary>
        public static void Start()
        {
            if (!Site.IsYes(FilePath, "startable"))
            {
                throw new InvalidOperationException("The manager service could not be started");
            }
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(FilePath))
            {
                if (!string.Equals(Site.KeywordOf(line), "running", StringComparison.OrdinalIgnoreCase))
                {
                    lines.Add(line);
                }
            }
            lines.Add("running yes");
            File.WriteAllLines(FilePath, lines);
        }
    }
}
