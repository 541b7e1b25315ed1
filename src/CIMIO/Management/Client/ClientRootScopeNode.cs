/*
 * Root node of the connection tree. Its constructor tries to start the manager service when it is
 * down, then builds the tree through Refresh. A forced Refresh reloads the logical devices from
 * CimioApi and groups them under one branch per primary node name, with redundant devices in a
 * shared branch kept first. Every Refresh, forced or not, sets the add-connection action from
 * service state and updates each registered ClientConfigurationFormView. AddConnection runs a
 * wizard, which child nodes also reuse for Modify through SetConnectionArguments, and places the
 * resulting device in the tree.
 */
using System;
using System.Collections.Generic;
using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;

namespace BelneLia.CIMIO.Management.Client
{
    class ClientRootScopeNode : ScopeNode
    {
        /// <summary>
        /// Filled by ClientConfigurationFormView.OnInitialize. Refresh pushes updates to each view,
        /// and AddConnection uses the first one to select a new node.
        /// </summary>
        private List<View> contentViews = new List<View>();

        /// <summary>
        /// Cleared and reloaded on each forced Refresh. AddConnection and a child's Delete also
        /// update it directly.
        /// </summary>
        public List<LogicalDevice> LogicalDeviceList = new List<LogicalDevice>();
        private Microsoft.ManagementConsole.Action addConnectionAction;
        /// <summary>
        /// Passed to the add wizard and set through SetConnectionArguments while a child node's
        /// Modify runs.
        /// </summary>
        public LogicalDevice OldDevice;
        public bool UseOldDevice = false;
        /// <summary>
        /// Set when the manager service is down or listing devices fails, and cleared after a
        /// successful forced reload. lastError holds the matching text.
        /// </summary>
        private bool errorOccur = false;
        private string lastError;

        public bool ErrorOccur
        {
            get { return this.errorOccur; }
        }

        public string LastError
        {
            get { return this.lastError; }
        }

        public void RegistView(View view)
        {
            contentViews.Add(view);
        }

        /// <summary>
        /// Removing a view that is not in the list just leaves the list unchanged.
        /// </summary>
        public void UnregistView(View view)
        {
            try
            {
                contentViews.Remove(view);
            }
            catch (Exception)
            {
            }
        }

        public ClientRootScopeNode()
        {
            this.DisplayName = "Cim-IO Connections";
            addConnectionAction = new Microsoft.ManagementConsole.Action("Add new connection...", "Add new connection to CIMIO server", -1, "AddConnection");
            // Starts disabled; the Refresh at the end of construction sets its real state.
            addConnectionAction.Enabled = false;
            this.ActionsPaneItems.Add(addConnectionAction);
            this.ActionsPaneItems.Add(new Microsoft.ManagementConsole.Action("About Cim-IO Connection Manager...", "About Cim-IO Connection Mananger", -1, "About"));
            this.EnabledStandardVerbs = StandardVerbs.Refresh;

            FormViewDescription ctrlView = new FormViewDescription();
            ctrlView.DisplayName = "Cim-IO Server Configuration";
            ctrlView.ViewType = typeof(ClientConfigurationFormView);
            ctrlView.ControlType = typeof(ClientConfigurationFormControl);
            this.ViewDescriptions.Add(ctrlView);
            this.ViewDescriptions.DefaultIndex = 0;

            this.ImageIndex = 7;
            this.SelectedImageIndex = 7;

            errorOccur = false;

            // If the service is down, StartCIMIOManagerService is given the value 60 and the
            // service is checked again. A second failure or any exception records the same startup
            // error text.
            try
            {
                if (!CimioApi.IsCIMIOManagerRunning())
                {
                    CimioApi.StartCIMIOManagerService(60);
                    if (!CimioApi.IsCIMIOManagerRunning())
                    {
                        errorOccur = true;
                        lastError = "Problem: The required Aspen Cim-IO Manager service is not running.  It is normally configured to start " +
                                          "automatically when the host computer starts.  If the service already is configured to start " +
                                          "automatically, then check the CIM-IO messages log and the system events log for conditions " +
                                       "that prevented service startup.\r\n";
                    }
                }
            }
            catch (Exception)
            {
                errorOccur = true;
                lastError = "Problem: The required Aspen Cim-IO Manager service is not running.  It is normally configured to start " +
                                  "automatically when the host computer starts.  If the service already is configured to start " +
                                  "automatically, then check the CIM-IO messages log and the system events log for conditions " +
                               "that prevented service startup.\r\n";
            }

            // When startup failed the refresh is not forced, so the tree stays empty and lastError
            // keeps the startup message.
            Refresh(!errorOccur);
        }

        protected override void OnRefresh(AsyncStatus status)
        {
            // The standard Refresh verb always does a full forced reload.
            Refresh(true);
        }

        public void Refresh(bool beForce)
        {           
            // The list and tree are cleared first, so on any failure the node is left empty rather
            // than showing stale devices.
            if (beForce)
            {
                LogicalDeviceList.Clear();
                this.Children.Clear();

                if (CimioApi.IsCIMIOManagerRunning())
                {
                    try
                    {
                        // Each device is placed in its branch, with beNeedUpdate true passed on to
                        // the branch's AddDevice.
                        LogicalDeviceList.AddRange(CimioApi.ListLogicalDevice());

                        foreach (LogicalDevice device in LogicalDeviceList)
                        {
                            AddDeviceToBranch(device, true);
                        }

                        errorOccur = false;
                    }
                    catch (System.Exception e)
                    {
                        // A listing failure also clears any branches already added before the
                        // exception.
                        lastError = e.Message;

                        errorOccur = true;
                        this.Children.Clear();
                    }
                }
                else
                {
                    errorOccur = true;
                    lastError = "Cim-IO manager service is stopped." +
                                "This may be because the license configuration is incorrect, or because the service credentials are invalid.";
                    lastError += Environment.NewLine;
                    lastError += Environment.NewLine;
                    lastError += "Please start the service manually and refresh, may be twice, to resume session.";
                }
            }

            if (this.addConnectionAction != null)
            {
                this.addConnectionAction.Enabled = CimioApi.IsIP21Running();
            }

            // This check needs both services to be running, and it decides the action's final
            // enabled state and description.
            if (CimioApi.IsIP21Running() && CimioApi.IsCIMIOManagerRunning())
            {
                addConnectionAction.Enabled = true;
                addConnectionAction.Description = "Add new connection to Cim-IO server";
            }
            else
            {
                addConnectionAction.Enabled = false;
                addConnectionAction.Description = "Add new connection to Cim-IO server function is unavailable while InfoPlus.21 is stopped";
            }

            // Each view is cast to ClientConfigurationFormView. A failure in one view is swallowed
            // so the others still update.
            foreach (View view in contentViews)
            {
                try
                {
                    ((ClientConfigurationFormView)view).UpdateView();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Add a device to a list.
        /// </summary>
        /// <param name="device"></param>
        /// <returns>Added branch node</returns>
        private ScopeNode AddDeviceToBranch(LogicalDevice device, bool beNeedUpdate = true)
        {
            // Branches are matched by display name, ignoring case: "Redundant Devices" for
            // redundant devices, otherwise the device's PrimaryNode. For example, devices on NODEA
            // and nodea share one branch. The method returns whatever that branch's AddDevice
            // returns.
            ScopeNode newNode = null;
            bool beBranchExist = false;

            foreach (ScopeNode node in this.Children)
            {
                if (string.Compare(device.BeRedundant ? "Redundant Devices" : device.PrimaryNode, node.DisplayName, true) == 0)
                {
                    beBranchExist = true;
                    newNode = ((ClientServerNodeScopeNode)node).AddDevice(device, beNeedUpdate);
                    break;
                }
            }

            if (!beBranchExist)
            {
                ClientServerNodeScopeNode nodeTypeNode = new ClientServerNodeScopeNode();
                nodeTypeNode.DisplayName = device.BeRedundant ? "Redundant Devices" : device.PrimaryNode;

                //adding redundant devices at 0th position so that they are always on top of tree list
                if (device.BeRedundant)
                {
                    this.Children.Insert(0, nodeTypeNode);
                }
                else
                {
                    this.Children.Add(nodeTypeNode);
                }

                newNode = nodeTypeNode.AddDevice(device, beNeedUpdate);
            }

            return newNode;
        }

        protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            switch ((string)action.Tag)
            {
                case "AddConnection":
                    AddConnection();
                    break;
                case "About":
                    BelneLia.CIMIO.API.NNFHAboutDialog.ShowCCMAboutDialog();
                    break;
            }
        }

        /// <summary>
        /// With the service down, a forced Refresh records the error instead of opening the wizard.
        /// </summary>
        public void AddConnection()
        {
            if (!CimioApi.IsCIMIOManagerRunning())
            {
                Refresh(true);
                return;
            }

            // UseOldDevice is false here unless a child node's Modify has set it through
            // SetConnectionArguments.
            AddConnectionWizard wizard = new AddConnectionWizard(UseOldDevice, OldDevice);
            this.SnapIn.Console.ShowDialog(wizard);
            // A null result means the wizard produced no device, and the tree is left unchanged.
            if (wizard.resultDevice != null)
            {
                // Added without update. The Refresh below is forced only when the wizard loaded
                // tag definitions from a file, which rebuilds the whole tree.
                ScopeNode newDeviceNode = AddDeviceToBranch(wizard.resultDevice, false);
                LogicalDeviceList.Add(wizard.resultDevice);

                //If we load tagdef file from LDN file, need to get detail tag information
                if (wizard.LdnInFile)
                {
                    Refresh(true);
                }
                else
                {
                    Refresh(false);
                }

                // Asks the first registered view to select the new node. Any failure is ignored
                // because the device is already added.
                if (contentViews.Count > 0)
                {
                    try
                    {
                        contentViews[0].SelectScopeNode(newDeviceNode);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// ClientLogicalDeviceNode's Modify calls this with true before the wizard and false after
        /// it. Only UseOldDevice goes back to false; OldDevice keeps the last device passed.
        /// </summary>
        public void SetConnectionArguments(bool use, LogicalDevice currDevice)
        {
            this.UseOldDevice = use;
            this.OldDevice = currDevice;
        }
    }
}
