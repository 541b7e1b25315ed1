using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// The snap-in that the console loads; its root is the connections node.
    /// </summary>
    public class ManagerSnapIn : SnapIn
    {
        public ManagerSnapIn()
        {
            this.RootNode = new ClientRootScopeNode();
        }
    }
}
