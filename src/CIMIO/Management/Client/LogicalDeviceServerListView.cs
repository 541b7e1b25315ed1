using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// Form view of a device node; it registers with the node so the node's refresh updates it, and
    /// unregisters on shutdown.
    /// </summary>
    class LogicalDeviceServerListView : FormView
    {
        private LogicalDeviceListViewControl listControl;

        protected override void OnInitialize(AsyncStatus status)
        {
            base.OnInitialize(status);

            listControl = (LogicalDeviceListViewControl)base.Control;
            ((ClientLogicalDeviceNode)this.ScopeNode).RegisterView(this);
        }

        protected override void OnShutdown(SyncStatus status)
        {
            ((ClientLogicalDeviceNode)this.ScopeNode).UnregisterView(this);

            base.OnShutdown(status);
        }

        public void UpdateView()
        {
            listControl.UpdateView();
        }
    }
}
