/*
 * Scope node for one logical device, two levels below a ClientRootScopeNode under a branch node.
 * SetLogicalDevice stores the device and calls Refresh. Refresh reads server status, picks the
 * node's icon from it, gives the root a light refresh, enables or disables Modify and Delete, and
 * updates every registered LogicalDeviceServerListView. OnAction handles Delete and Modify, both
 * gated on the collaborative status and a Yes/No dialog. Delete removes the device and prunes the
 * tree, while Modify runs the root's add wizard with the current device as its starting point.
 */
using System;
using System.Collections.Generic;
using BelneLia.CIMIO.API;
using Microsoft.ManagementConsole;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Advanced;

namespace BelneLia.CIMIO.Management.Client
{
    class ClientLogicalDeviceNode : ScopeNode
    {
        /// <summary>
        /// Refresh enables or disables both actions together and rewrites their descriptions from
        /// service state.
        /// </summary>
        private Microsoft.ManagementConsole.Action deleteAction;
        private Microsoft.ManagementConsole.Action modifyAction;
        /// <summary>
        /// Set by SetLogicalDevice. While it is null, Refresh skips the status query and icon
        /// choice but still refreshes the root, sets the actions and updates the views.
        /// </summary>
        public LogicalDevice Device;
        /// <summary>
        /// Views are added through RegisterView, which ignores duplicates, and UpdateView walks
        /// this list.
        /// </summary>
        private List<LogicalDeviceServerListView> views = new List<LogicalDeviceServerListView>();

        public ClientLogicalDeviceNode()
        {
            // Only the standard Refresh verb is enabled, and OnRefresh handles it.
            this.EnabledStandardVerbs = StandardVerbs.Refresh;

            // One form view, set as the default, so the console creates a
            // LogicalDeviceServerListView hosting a LogicalDeviceListViewControl for this node.
            FormViewDescription ctrlView = new FormViewDescription();
            ctrlView.ControlType = typeof(LogicalDeviceListViewControl);
            ctrlView.ViewType = typeof(LogicalDeviceServerListView);
            ctrlView.DisplayName = "CIMIO Servers";
            this.ViewDescriptions.Add(ctrlView);
            this.ViewDescriptions.DefaultIndex = 0;

            // The last argument is the tag OnAction switches on, so it must match the case labels
            // there.
            modifyAction = new Microsoft.ManagementConsole.Action("Modify",
                                                                          "Modify connection",
                                                                          -1,
                                                                          "ModifyDevice");
            this.ActionsPaneItems.Add(modifyAction);

            deleteAction = new Microsoft.ManagementConsole.Action("Delete",
                                                                          "Delete connection",
                                                                          -1,
                                                                          "RemoveDevice");
            this.ActionsPaneItems.Add(deleteAction);

            this.HelpTopic = "CimIOConnectionManager.chm::/Removing_a_Cim-IO_Interface_Connection.htm";
        }

        /// <summary>
        /// beForceUpdate goes to Refresh, where it decides for a redundant device whether both
        /// servers' configuration is re-read. The display name is copied from device.Name here.
        /// </summary>
        public void SetLogicalDevice(LogicalDevice device, bool beForceUpdate)
        {
            this.Device = device;
            this.DisplayName = device.Name;
            Refresh(beForceUpdate);
        }

        /// <summary>
        /// this function performs the refresh operation
        /// </summary>
        /// <param name="status"></param>
        protected override void OnRefresh(AsyncStatus status)
        {
            base.OnRefresh(status);

            // Always forced, so a redundant device's servers are re-queried.
            Refresh(true);
        }

        protected override void OnAction(Microsoft.ManagementConsole.Action action, AsyncStatus status)
        {
            // Only the values -1 and 1 let Delete or Modify go on; any other value shows a "not
            // allowed" message instead.
            long collaborativeStatus = CimioApi.GetCollaborativeStatus();

            // With the manager service down, no action runs: the root is force-refreshed, which
            // clears its device list and children and records the error, and the method returns.
            if (!CimioApi.IsCIMIOManagerRunning())
            {
                // Assumes the grandparent (root, branch, device) is a ClientRootScopeNode.
                ScopeNode root = this.Parent.Parent;
                ((ClientRootScopeNode)root).Refresh(true);
                return;
            }

            base.OnAction(action, status);

            // The tags were set in the constructor; an unknown tag matches no case and does
            // nothing.
            switch ((string)action.Tag)
            {
                case "RemoveDevice":
                    if (collaborativeStatus == -1 || collaborativeStatus == 1)
                    {
                        MessageBoxParameters messageParameters = new MessageBoxParameters();
                        messageParameters.Text = "Are you sure you want to remove connection " + this.DisplayName + " ?";
                        messageParameters.Buttons = MessageBoxButtons.YesNo;
                        messageParameters.Caption = "Remove connection";

                        if (this.SnapIn.Console.ShowDialog(messageParameters) == DialogResult.Yes)
                        {
                            try
                            {
                                // The device is removed through the API first. If this throws, the
                                // catch shows the message and the tree is left untouched.
                                CimioApi.RemoveLogicalDeviceAndRecord(Device);


                                ScopeNode root = this.Parent.Parent;

                                ScopeNode branchNode = this.Parent;
                                // When this device is the branch's only child, the whole branch is
                                // removed from the root so no empty branch is left. This node is
                                // then removed from the branch in either case.
                                if (branchNode.Children.Count == 1)
                                {
                                    branchNode.Parent.Children.Remove(branchNode);
                                }
                                branchNode.Children.Remove(this);
                                
                                ((ClientRootScopeNode)root).LogicalDeviceList.Remove(Device);
                                ((ClientRootScopeNode)root).Refresh(false);
                                
                            }
                            catch (System.Exception e)
                            {
                                System.Windows.Forms.MessageBox.Show(e.Message);
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Node must be set to the primary in collaborative first."
                                                              , "Delete action not allowed");
                    }
                    break;
                // Same gate and confirmation as Delete, but the work is done by the root's add
                // wizard.
                case "ModifyDevice":

                    if (collaborativeStatus == -1 || collaborativeStatus == 1)
                    {
                        MessageBoxParameters messageParameters = new MessageBoxParameters();
                        messageParameters.Text = "Are you sure you want to modify connection " + this.DisplayName + " ?";
                        messageParameters.Buttons = MessageBoxButtons.YesNo;
                        messageParameters.Caption = "Modify connection";

                        if (this.SnapIn.Console.ShowDialog(messageParameters) == DialogResult.Yes)
                        {
                            try
                            {
                                // Modify reuses the add wizard: the current device is passed as
                                // the starting point, the wizard runs, and the arguments are reset,
                                // even when it fails, so a later plain Add starts empty.
                                ScopeNode root = this.Parent.Parent;
                                ((ClientRootScopeNode)root).SetConnectionArguments(true, Device);
                                try
                                {
                                    ((ClientRootScopeNode)root).AddConnection();
                                }
                                finally
                                {
                                    ((ClientRootScopeNode)root).SetConnectionArguments(false, Device);
                                }
                                ((ClientRootScopeNode)root).Refresh(true);
                            }
                            catch (System.Exception ex)
                            {
                                // Catches failures from the wizard and from the forced root
                                // refresh that follows it. That refresh clears and rebuilds the
                                // whole tree, including this node.
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                        }

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Node must be set to the primary in collaborative first."
                                                              , "Modify action not allowed");
                    }
                    break;
            }
        }

        /// <summary>
        /// Everything but the final UpdateView runs inside one try. Any exception shows a message
        /// box and skips the remaining steps, but registered views are still updated.
        /// </summary>
        public void Refresh(bool beForce)
        {
            try
            {
                if (this.Device != null)
                {
                    // If the manager service is down, the root is force-refreshed, which empties
                    // the tree. The method still goes on to query this device's servers.
                    if (!CimioApi.IsCIMIOManagerRunning())
                    {
                        ScopeNode root = this.Parent.Parent;
                        ((ClientRootScopeNode)root).Refresh(true);
                    }

                    // A redundant device shows one icon for its primary and secondary pair.
                    // Configuration is re-read only when beForce is set; otherwise the last known
                    // ServerStatus values are used.
                    if (Device.BeRedundant)
                    {
                        CimioServer primaryServer = Device.GetPrimaryServer();
                        CimioServer secondaryServer = Device.GetSecondaryServer();

                        if (beForce)
                        {
                            CimioApi.GetServerConfiguration(primaryServer);
                            CimioApi.GetServerConfiguration(secondaryServer);
                        }

                        // Only identical statuses on both servers pick 0, 1 or 9. For example,
                        // primary Running with secondary Stopped matches none of the paired cases
                        // and falls through to 6.
                        if (primaryServer.ServerStatus == CimioServerStatus.Running && secondaryServer.ServerStatus == CimioServerStatus.Running)
                        {
                            this.ImageIndex = 0;
                            this.SelectedImageIndex = 0;
                        }
                        else if (primaryServer.ServerStatus == CimioServerStatus.Stopped && 
                                 secondaryServer.ServerStatus == CimioServerStatus.Stopped)
                        {
                            this.ImageIndex = 1;
                            this.SelectedImageIndex = 1;
                        }
                        else if (primaryServer.ServerStatus == CimioServerStatus.PrimaryActive && 
                                 secondaryServer.ServerStatus == CimioServerStatus.PrimaryActive)
                        {
                            this.ImageIndex = 9;
                            this.SelectedImageIndex = 9;
                        }
                        else
                        {
                            this.ImageIndex = 6;
                            this.SelectedImageIndex = 6;
                        }

                    }
                    else
                    {
                        // A single-server device re-reads its configuration on every call,
                        // whatever beForce is.
                        CimioServer server = Device.GetPrimaryServer();
                        CimioApi.GetServerConfiguration(server);

                        // Running, Stopped and Unavailable map to 0, 1 and 6, and any other
                        // status, such as PrimaryActive, maps to 9.
                        if (server.ServerStatus == CimioServerStatus.Running)
                        {
                            this.ImageIndex = 0;
                            this.SelectedImageIndex = 0;
                        }
                        else if (server.ServerStatus == CimioServerStatus.Stopped)
                        {
                            this.ImageIndex = 1;
                            this.SelectedImageIndex = 1;
                        }
                        else if (server.ServerStatus == CimioServerStatus.Unavailable)
                        {
                            this.ImageIndex = 6;
                            this.SelectedImageIndex = 6;
                        }
                        else
                        {
                            this.ImageIndex = 9;
                            this.SelectedImageIndex = 9;
                        }
                    }
                }
                // A non-forced root refresh keeps the tree as it is and only updates the add
                // action and the root's form views. The null checks skip it while this node is not
                // yet two levels deep.
                if (this.Parent != null && this.Parent.Parent != null)
                {
                    ((ClientRootScopeNode)this.Parent.Parent).Refresh(false);
                }

                // Modify and Delete are enabled only when both services report running. Otherwise
                // both are disabled and their descriptions explain why.
                if (CimioApi.IsIP21Running() && CimioApi.IsCIMIOManagerRunning())
                {
                    deleteAction.Description = "Delete connection";
                    deleteAction.Enabled = true;
                    modifyAction.Description = "Modify connection";
                    modifyAction.Enabled = true;
                }
                else
                {
                    deleteAction.Description = "Delete connection is unavailable while InfoPlus.21 is stopped";
                    deleteAction.Enabled = false;
                    modifyAction.Description = "Modify connection is unavailable while InfoPlus.21 is stopped";
                    modifyAction.Enabled = false;
                }

            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "Error");
            }

            // Outside the try, so the registered views are updated even when the status query
            // failed.
            UpdateView();
        }

        /// <summary>
        /// Duplicates are ignored, so UpdateView reaches each view once.
        /// </summary>
        public void RegisterView(LogicalDeviceServerListView view)
        {
            if (!views.Contains(view))
            {
                views.Add(view);
            }
        }

        /// <summary>
        /// Unregistering a view that was never registered does nothing.
        /// </summary>
        public void UnregisterView(LogicalDeviceServerListView view)
        {
            if (views.Contains(view))
            {
                views.Remove(view);
            }
        }

        /// <summary>
        /// Called at the end of every Refresh. It calls UpdateView on each registered view in
        /// registration order.
        /// </summary>
        public void UpdateView()
        {
            foreach (LogicalDeviceServerListView view in views)
            {
                view.UpdateView();
            }
        }
    }
}
