namespace BelneLia.CIMIO.API
{
    /// <summary>
    /// The status of a service on its server computer.
    /// </summary>
    public enum CimioServerStatus
    {
        Running,
        PartiallyRunning,
        Stopped,
        Unknown,
        NotInstalled,
        PrimaryActive,
        Unavailable
    }

    /// <summary>
    /// A service (DLGP service) on a server computer. Callers set ServerNode and
    /// DLGPService; CimioApi.GetServerConfiguration fills the rest.
    /// </summary>
    public class CimioServer
    {
        /// <summary>
        /// The server computer's name.
        /// </summary>
        public string ServerNode { get; set; }

        /// <summary>
        /// The name of the service.
        /// </summary>
        public string DLGPService { get; set; }

        /// <summary>
        /// The description shown beside the service.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Unknown until the server computer has been asked.
        /// </summary>
        public CimioServerStatus ServerStatus { get; set; } = CimioServerStatus.Unknown;

        public int DLGPPort { get; set; }

        /// <summary>
        /// The history service that goes with the service, and its port.
        /// </summary>
        public string HistDlgpService { get; set; }

        public int HistDLGPPort { get; set; }
    }
}
