using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using SiteHosts;

namespace BelneLia.CIMIO.API
{
    /// <summary>
    /// The connection manager's own logic: the logical devices file, and the questions it asks
    /// the historian, the manager service and the server computers.
    /// </summary>
    /// <remarks>
    /// The logical devices file, cimio_logical_devices.def in CIMIOEnvironment.CIMIOETC, holds one
    /// device a line, its fields separated by '|':
    /// <code>
    /// NAME | PRIMARY NODE | PRIMARY SERVICE | PRIMARY HISTORY SERVICE
    /// NAME | PRIMARY NODE | PRIMARY SERVICE | PRIMARY HISTORY SERVICE | SECONDARY NODE | SECONDARY SERVICE | SECONDARY HISTORY SERVICE
    /// </code>
    /// A line with the secondary fields is a redundant device. Blank lines and lines starting
    /// with '#' are skipped and kept when a device is removed.
    /// </remarks>
    public static class CimioApi
    {
        /// <summary>
        /// The historian record that defines device records.
        /// </summary>
        private const string DeviceDefinition = "IoDeviceRecDef";

        private static string DevicesFile
        {
            get { return CIMIOEnvironment.CIMIOETC + "cimio_logical_devices.def"; }
        }

        #region Logical devices file

        /// <summary>
        /// The devices in the logical devices file, in file order; empty when there is no file.
        /// </summary>
        public static List<LogicalDevice> ListLogicalDevice()
        {
            List<LogicalDevice> devices = new List<LogicalDevice>();
            foreach (string line in DeviceFileLines())
            {
                LogicalDevice device = ParseDevice(line);
                if (device != null)
                {
                    devices.Add(device);
                }
            }
            return devices;
        }

        /// <summary>
        /// Removes the device of that name, in any case, from the logical devices file. Its
        /// historian record is left alone.
        /// </summary>
        public static void RemoveLogicalDevice(LogicalDevice ldn)
        {
            List<string> kept = new List<string>();
            foreach (string line in DeviceFileLines())
            {
                LogicalDevice device = ParseDevice(line);
                if (device == null || string.Compare(device.Name, ldn.Name.Trim(), true) != 0)
                {
                    kept.Add(line);
                }
            }
            File.WriteAllLines(DevicesFile, kept);
        }

        /// <summary>
        /// Adds the device to the logical devices file, then creates its historian record defined
        /// by IoDeviceRecDef, or, with recordExists, keeps the record that is there. When creating
        /// the record fails the device stays in the file and the error is thrown.
        /// </summary>
        public static void AddLogicalDeviceAndRecord(LogicalDevice ldn, bool recordExists)
        {
            // Rewritten whole, so the device goes on a line of its own when the last has no line end.
            List<string> lines = new List<string>(DeviceFileLines());
            lines.Add(FormatDevice(ldn));
            File.WriteAllLines(DevicesFile, lines);
            if (!recordExists)
            {
                Historian.AddRecord(ldn.Name.Trim(), DeviceDefinition);
            }
        }

        /// <summary>
        /// Removes the device from the logical devices file and deletes its historian record.
        /// </summary>
        public static void RemoveLogicalDeviceAndRecord(LogicalDevice ldn)
        {
            RemoveLogicalDevice(ldn);
            Historian.DeleteRecord(ldn.Name.Trim());
        }

        /// <summary>
        /// The first of IODEV1, IODEV2, ... that no device in the file has.
        /// </summary>
        public static string GetDefaultLogicalDeviceName()
        {
            List<LogicalDevice> devices = ListLogicalDevice();
            for (int n = 1; ; n++)
            {
                string name = "IODEV" + n;
                if (!devices.Exists(d => string.Compare(d.Name, name, true) == 0))
                {
                    return name;
                }
            }
        }

        private static string[] DeviceFileLines()
        {
            return File.Exists(DevicesFile) ? File.ReadAllLines(DevicesFile) : new string[0];
        }

        /// <summary>
        /// The device on a line of the file, or null for a blank or comment line.
        /// </summary>
        private static LogicalDevice ParseDevice(string line)
        {
            string text = line.Trim();
            if (text.Length == 0 || text.StartsWith("#"))
            {
                return null;
            }
            string[] parts = text.Split('|');
            LogicalDevice device = new LogicalDevice();
            device.Name = Field(parts, 0);
            device.PrimaryNode = Field(parts, 1);
            device.PrimaryService = Field(parts, 2);
            device.PrimaryHistoricalService = Field(parts, 3);
            device.BeRedundant = parts.Length > 4;
            if (device.BeRedundant)
            {
                device.SecondaryNode = Field(parts, 4);
                device.SecondaryService = Field(parts, 5);
                device.SecondaryHistoricalService = Field(parts, 6);
            }
            return device;
        }

        private static string FormatDevice(LogicalDevice ldn)
        {
            List<string> fields = new List<string> { ldn.Name, ldn.PrimaryNode, ldn.PrimaryService, ldn.PrimaryHistoricalService };
            if (ldn.BeRedundant)
            {
                fields.AddRange(new string[] { ldn.SecondaryNode, ldn.SecondaryService, ldn.SecondaryHistoricalService });
            }
            return string.Join(" | ", fields.ConvertAll(f => (f ?? "").Trim()));
        }

        private static string Field(string[] parts, int index)
        {
            return index < parts.Length ? parts[index].Trim() : "";
        }

        #endregion

        /// <summary>
        /// This computer's name.
        /// </summary>
        public static string GetHostName()
        {
            return Environment.MachineName;
        }

        #region Historian

        public static bool IsIP21Running()
        {
            return Historian.IsRunning();
        }

        /// <summary>
        /// Whether the historian has a record of that name.
        /// </summary>
        public static bool DoesTagAlreadyExist(string name)
        {
            return Historian.FindRecord(name) != null;
        }

        /// <summary>
        /// The id of the record of that name; -1 when there is none.
        /// </summary>
        public static int GetTagRecordId(string name)
        {
            HistorianRecord record = Historian.FindRecord(name);
            return record == null ? -1 : record.Id;
        }

        /// <summary>
        /// The id of the definition record that defines the record of that name; -1 when there is
        /// no such record.
        /// </summary>
        public static int GetTagDefinitionId(string name)
        {
            HistorianRecord record = Historian.FindRecord(name);
            return record == null ? -1 : record.DefinitionId;
        }

        /// <summary>
        /// The historian's collaborative status: -1 when it is in no collaborative group.
        /// </summary>
        public static long GetCollaborativeStatus()
        {
            return Historian.CollaborativeStatus();
        }

        #endregion

        #region Manager service and server computers

        public static bool IsCIMIOManagerRunning()
        {
            return ManagerService.IsRunning();
        }

        /// <summary>
        /// Starts the manager service and waits up to the given number of seconds for it to run.
        /// Throws when the service refuses to start.
        /// </summary>
        public static void StartCIMIOManagerService(int seconds)
        {
            ManagerService.Start();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!ManagerService.IsRunning() && DateTime.Now < end)
            {
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The services on that computer, configured. Throws when it cannot be reached. The wizard
        /// passes 1 for n; the callers do not show what it means, and it is not used.
        /// </summary>
        public static List<CimioServer> ListAllServer(string node, int n)
        {
            List<CimioServer> servers = new List<CimioServer>();
            foreach (ServerService service in ServerComputer.Connect(node.Trim()).Services)
            {
                CimioServer server = new CimioServer();
                server.ServerNode = node.Trim();
                server.DLGPService = service.Name;
                Fill(server, service);
                servers.Add(server);
            }
            return servers;
        }

        /// <summary>
        /// Fills the status, description, ports and history service of server.DLGPService on
        /// server.ServerNode. Throws when the computer cannot be reached; a computer without that
        /// service gives Unknown and clears the rest.
        /// </summary>
        public static void GetServerConfiguration(CimioServer server)
        {
            ServerService service = FindService(ServerComputer.Connect(server.ServerNode.Trim()), server.DLGPService);
            if (service == null)
            {
                server.ServerStatus = CimioServerStatus.Unknown;
                server.Name = "";
                server.DLGPPort = 0;
                server.HistDlgpService = "";
                server.HistDLGPPort = 0;
            }
            else
            {
                Fill(server, service);
            }
        }

        /// <summary>
        /// The DLGP port that computer gives for the service; 0 when the computer does not report
        /// ports to others or has no such service. Throws when it cannot be reached.
        /// </summary>
        public static int GetServiceRemotePort(string service, string node)
        {
            ServerComputer computer = ServerComputer.Connect(node.Trim());
            ServerService found = computer.ReportsPorts ? FindService(computer, service) : null;
            return found == null ? 0 : found.DlgpPort;
        }

        private static ServerService FindService(ServerComputer computer, string name)
        {
            return computer.Services.Find(s => string.Compare(s.Name, name.Trim(), true) == 0);
        }

        private static void Fill(CimioServer server, ServerService service)
        {
            server.ServerStatus = (CimioServerStatus)Enum.Parse(typeof(CimioServerStatus), service.Status, true);
            server.Name = service.Description;
            server.DLGPPort = service.DlgpPort;
            server.HistDlgpService = service.HistoryService;
            server.HistDLGPPort = service.HistoryPort;
        }

        #endregion
    }
}
