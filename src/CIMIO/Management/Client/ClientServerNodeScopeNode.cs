using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// Branch node of one server computer, or of all redundant devices; holds a node per device.
    /// </summary>
    class ClientServerNodeScopeNode : ScopeNode
    {
        /// <summary>
        /// Adds a node for the device under this branch and returns it. The node is attached before
        /// it reads the device, because its refresh reaches the root through the branch.
        /// </summary>
        public ClientLogicalDeviceNode AddDevice(LogicalDevice device, bool beNeedUpdate)
        {
            ClientLogicalDeviceNode deviceNode = new ClientLogicalDeviceNode();
            this.Children.Add(deviceNode);
            deviceNode.SetLogicalDevice(device, beNeedUpdate);
            return deviceNode;
        }
    }
}
