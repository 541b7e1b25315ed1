/*
 * Shows a device node's servers as rows of a details list view inside a console form view.
 * Initialize keeps the form view and fills the list at once, and UpdateView can be called again to
 * rebuild the rows. The rows come from the CimioServer objects the device keeps, so they show
 * whatever those objects last held.
 */
using System.Windows.Forms;
using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// Lists the servers of a device node: the primary one and, for a redundant device, the
    /// secondary one, with their status and ports.
    /// </summary>
    public class LogicalDeviceListViewControl : UserControl, IFormViewControl
    {
        private FormView parentView;
        private ListView serverListView = new ListView();

        public LogicalDeviceListViewControl()
        {
            serverListView.Dock = DockStyle.Fill;
            serverListView.View = System.Windows.Forms.View.Details;
            serverListView.FullRowSelect = true;
            foreach (string column in new string[] { "Server", "Computer", "Service", "Description", "Status", "DLGP port", "History service", "History port" })
            {
                serverListView.Columns.Add(column, 100);
            }
            this.Controls.Add(serverListView);
        }

        void IFormViewControl.Initialize(FormView view)
        {
            parentView = view;
            this.Dock = DockStyle.Fill;
            UpdateView();
        }

        public void UpdateView()
        {
            // UpdateView needs Initialize to have run first, and the view's scope node must be a
            // ClientLogicalDeviceNode, or the cast throws.
            LogicalDevice device = ((ClientLogicalDeviceNode)parentView.ScopeNode).Device;

            // Cleared first so each call rebuilds the rows rather than adding duplicates.
            serverListView.Items.Clear();
            AddServer("Primary", device.GetPrimaryServer());
            if (device.BeRedundant)
            {
                AddServer("Secondary", device.GetSecondaryServer());
            }
        }

        private void AddServer(string role, CimioServer server)
        {
            // The cells follow the column order set in the constructor; the service's description
            // goes under Description.
            serverListView.Items.Add(new ListViewItem(new string[] { role, server.ServerNode, server.DLGPService, server.Name,
                server.ServerStatus.ToString(), server.DLGPPort.ToString(), server.HistDlgpService, server.HistDLGPPort.ToString() }));
        }
    }
}
