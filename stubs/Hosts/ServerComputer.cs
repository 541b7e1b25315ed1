// Stand-in for the server computers and the services that run on them, outside hosts (other
// computers on the network) that cannot be reached from here. It answers which services a
// computer runs, their description, status, ports and history service, and whether that computer
// reports its ports to others.
//
// State: one file a computer, computers/NAME.txt in the site folder (CIMIO_SITE), NAME being the
// computer's name in any case. A computer with no file cannot be reached. For example
//
//   # whether this computer reports its service ports to other computers: yes or no
//   reports-ports yes
//   # service NAME | DESCRIPTION | STATUS | DLGP PORT | HISTORY SERVICE | HISTORY PORT
//   # STATUS: Running, PartiallyRunning, Stopped, Unknown, NotInstalled, PrimaryActive or
//   # Unavailable; an empty port is 0
//   service CIMIO_OPC | OPC service | Running | 12001 | CIMIO_OPC_HIST | 12002
using System;
using System.Collections.Generic;
using System.IO;

namespace SiteHosts
{
    /// <summary>
    /// One service on a server computer, as its file gives it.
    /// </summary>
    public class ServerService
    {
        public string Name;
        public string Description;
        public string Status;
        public int DlgpPort;
        public string HistoryService;
        public int HistoryPort;
    }

    /// <summary>
    /// A server computer, read from computers/NAME.txt.
    /// </summary>
    public class ServerComputer
    {
        public bool ReportsPorts;
        public List<ServerService> Services = new List<ServerService>();

        /// <summary>
        /// Reads the computer's file. Throws when the computer has none, as it cannot be reached.
        /// </summary>
        public static ServerComputer Connect(string node)
        {
            string folder = Site.PathOf("computers");
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.txt") : new string[0];
            foreach (string file in files)
            {
                if (string.Compare(Path.GetFileNameWithoutExtension(file), node, true) == 0)
                {
                    ServerComputer computer = new ServerComputer();
                    computer.ReportsPorts = Site.IsYes(file, "reports-ports");
                    foreach (string value in Site.Values(file, "service"))
                    {
                        computer.Services.Add(Parse(value));
                    }
                    return computer;
                }
            }
            throw new IOException("Computer " + node + " cannot be reached");
        }

        /// <summary>
        /// Reads "NAME | DESCRIPTION | STATUS | DLGP PORT | HISTORY SERVICE | HISTORY PORT"; fields
        /// left out at the end are empty.
        /// </summary>
        private static ServerService Parse(string value)
        {
            string[] parts = value.Split('|');
            ServerService service = new ServerService();
            service.Name = Field(parts, 0);
            service.Description = Field(parts, 1);
            service.Status = Field(parts, 2);
            service.DlgpPort = Port(Field(parts, 3));
            service.HistoryService = Field(parts, 4);
            service.HistoryPort = Port(Field(parts, 5));
            return service;
        }

        private static string Field(string[] parts, int index)
        {
            return index < parts.Length ? parts[index].Trim() : "";
        }

        private static int Port(string text)
        {
            return text.Length == 0 ? 0 : int.Parse(text);
        }
    }
}
