using System.IO;

namespace BelneLia.CIMIO.API
{
    /// <summary>
    /// A logical device: a named connection to a service on a primary server computer and,
    /// when redundant, on a secondary one. Kept one a line in the logical devices file.
    /// </summary>
    public class LogicalDevice
    {
        private CimioServer primaryServer;
        private CimioServer secondaryServer;

        public string Name { get; set; }
        public string PrimaryNode { get; set; }
        public string PrimaryService { get; set; }
        public string PrimaryHistoricalService { get; set; }
        public string SecondaryNode { get; set; }
        public string SecondaryService { get; set; }
        public string SecondaryHistoricalService { get; set; }
        public bool BeRedundant { get; set; }

        /// <summary>
        /// The primary service. The same object is returned on every call; it is filled by
        /// CimioApi.GetServerConfiguration on the first, and callers refresh it the same way.
        /// Its status is Unknown when the primary computer cannot be reached.
        /// </summary>
        public CimioServer GetPrimaryServer()
        {
            if (primaryServer == null)
            {
                primaryServer = Configured(PrimaryNode, PrimaryService);
            }
            return primaryServer;
        }

        /// <summary>
        /// The secondary service, kept like the primary one; null for a device that is not
        /// redundant. Its status is Unknown when the secondary computer cannot be reached.
        /// </summary>
        public CimioServer GetSecondaryServer()
        {
            if (!BeRedundant)
            {
                return null;
            }
            if (secondaryServer == null)
            {
                secondaryServer = Configured(SecondaryNode, SecondaryService);
            }
            return secondaryServer;
        }

        private static CimioServer Configured(string node, string service)
        {
            CimioServer server = new CimioServer();
            server.ServerNode = node;
            server.DLGPService = service;
            try
            {
                CimioApi.GetServerConfiguration(server);
            }
            catch (IOException)
            {
            }
            return server;
        }
    }
}
