/*
 * A wizard form that creates a logical device connection to a server, or redefines an existing
 * one, and its device record. The Welcome, Configure, Summary and Progress pages go in at indexes
 * 0 to 3 in both the wizard and the stage panel, so one index addresses a page and its stage. Each
 * Next runs ValidatePageChanges, which checks the page being left and blocks the move if there is
 * any message. Leaving Configure fills the Summary list, and leaving Summary runs
 * AddLogicalDevice. What the Welcome page finds (LdnInFile, LdnRecordExists, OldDevice) decides
 * what later pages fill in, ask about, list and do.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Belnelia.Enterprise.CommonDialogs;


namespace BelneLia.CIMIO.Management.Client
{
    public class AddConnectionWizard : Form
    {
        /// <summary>
        /// Set on each Welcome-page Next from the tag lookup for the trimmed name. It is read only
        /// in that same check.
        /// </summary>
        private bool TagExists;
        /// <summary>
        /// True when the name entered on the Welcome page matches a device in the logical devices
        /// file.
        /// </summary>
        public bool LdnInFile;
        /// <summary>
        /// True only when a tag with the name exists and its definition id equals the id looked up
        /// for "IoDeviceRecDef". It picks Add or Modify for the record line on the summary and for
        /// the first progress line. It is also passed to AddLogicalDeviceAndRecord.
        /// </summary>
        private bool LdnRecordExists;
        /// <summary>
        /// Comes from the constructor when editing. Each Next on the Welcome page sets it again, to
        /// the device in the file whose name matches in any case, or to null when none does.
        /// </summary>
        public BelneLia.CIMIO.API.LogicalDevice OldDevice;
        /// <summary>
        /// Read only during initialization, where true fills the name box from OldDevice instead of
        /// the default name.
        /// </summary>
        public bool UseOldDevice = false;
        /// <summary>
        /// Null from the start of AddLogicalDevice until both the connection test and the add
        /// succeed. It stays null after any failure.
        /// </summary>
        public BelneLia.CIMIO.API.LogicalDevice resultDevice;
        private System.ComponentModel.IContainer components;
        private BelneLia.Enterprise.CommonDialogs.WizardStagePanel wizardStagePanel1;
        private AdvancedWizard WizardAddConnection;
        private WizardPage wizardPageWelcome;
        private Label label3;
        private Label label2;
        private WizardPage wizardProgress;
        private Label progressMainStatus;
        private WizardPage wizardSummary;
        private ListBox actionsList;
        private Label label20;
        private WizardPage wizardConnectionPage;
        private CheckBox enableRedundant;
        private TextBox logicalDeviceName;
        private Label label8;
        private TextBox primaryServerNode;
        private Label label4;
        private Label label11;
        private Label label10;
        private Label label1;
        private TextBox redundantNode;
        private Label label12;
        private Button buttonDiscoverServers;
        private ListView serverListView;
        private ColumnHeader columnName;
        private ColumnHeader columnDesc;
        private ColumnHeader columnStatus;
        private TextBox progressTextBox;

        /// <summary>
        /// A wizard for a new device: the name box gets the default logical device name.
        /// </summary>
        public AddConnectionWizard(): base()
        {
            this.ConnectionInitialization();
        }

        /// <summary>
        /// With use set to true, ldn must not be null, because initialization reads its Name.
        /// </summary>
        public AddConnectionWizard(bool use,BelneLia.CIMIO.API.LogicalDevice ldn)
        {
            this.UseOldDevice = use;
            this.OldDevice = ldn;
            this.ConnectionInitialization();
        }

        /// <summary>
        /// InitializeComponent must run first, because AddPage and the text assignments use the
        /// controls it creates.
        /// </summary>
        private void ConnectionInitialization()
        {
            InitializeComponent();

            // Each page is inserted at the same index as its stage, so stage indexes and page
            // indexes stay aligned. PageChanged and StageClicked rely on this.
            AddPage(wizardPageWelcome, "Welcome", 0);
            AddPage(wizardConnectionPage, "Configure", 1);
            AddPage(wizardSummary, "Summary", 2);
            AddPage(wizardProgress, "Progress", 3);

            if (UseOldDevice)
            {
                logicalDeviceName.Text = OldDevice.Name.Trim();
            }
            else
            {
                logicalDeviceName.Text = BelneLia.CIMIO.API.CimioApi.GetDefaultLogicalDeviceName();
            }

            // The primary server defaults to this machine's host name. For an existing device, the
            // Welcome page can replace it with that device's primary node.
            primaryServerNode.Text = BelneLia.CIMIO.API.CimioApi.GetHostName();
            // The redundant box follows the check box from the start, because CheckedChanged fires
            // only on later changes.
            redundantNode.Enabled = enableRedundant.Checked;

            // The order of the images gives the image indexes that DiscoverServers chooses: 0
            // stopped, 1 partly running, 2 running, 3 any other status.
            ImageList il = new ImageList();
            try
            {
                il.Images.Add(new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream("BelneLia.CIMIO.Management.Client.images.Stopped.bmp")));
                il.Images.Add(new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream("BelneLia.CIMIO.Management.Client.images.PartiallyRunning.bmp")));
                il.Images.Add(new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream("BelneLia.CIMIO.Management.Client.images.Running.bmp")));
                il.Images.Add(new Bitmap(typeof(ManagerSnapIn).Assembly.GetManifestResourceStream("BelneLia.CIMIO.Management.Client.images.unknown.bmp")));
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error");
            }

            serverListView.SmallImageList = il;
            serverListView.LargeImageList = il;
        }

        
     
        #region "Local Methods"

        /// <summary>
        /// The stage name and the page are inserted at the same index. Nothing is added when either
        /// is already present, so repeated calls cannot add duplicates or break the alignment. The
        /// current stage is set again from the current page's new position.
        /// </summary>
        private void AddPage(WizardPage p, string stagename, int index)
        {
            if ((!wizardStagePanel1.Stages.Contains(stagename)) && (!WizardAddConnection.WizardPages.Contains(p)))
            {
                wizardStagePanel1.Stages.Insert(index, stagename);
                WizardAddConnection.WizardPages.Insert(index, p);
                wizardStagePanel1.ResetContext();
                wizardStagePanel1.CurrentStage = wizardStagePanel1.Stages[WizardAddConnection.WizardPages.IndexOf(WizardAddConnection.CurrentPage)];
            }
        }

        /// <summary>
        /// The page's index is taken before it is removed, and the stage at that same index is
        /// removed too, which keeps the two lists aligned. The current page must still be in the
        /// list for the last lookup.
        /// </summary>
        private void RemovePage(WizardPage p)
        {
            if (WizardAddConnection.WizardPages.Contains(p))
            {
                int index = WizardAddConnection.WizardPages.IndexOf(p);
                WizardAddConnection.WizardPages.Remove(p);
                wizardStagePanel1.Stages.RemoveAt(index);
                wizardStagePanel1.ResetContext();
                wizardStagePanel1.CurrentStage = wizardStagePanel1.Stages[WizardAddConnection.WizardPages.IndexOf(WizardAddConnection.CurrentPage)];
            }
        }
        #endregion

        #region "Wizard Methods"
        /// <summary>
        /// The wizard passes its event args on. Setting AllowPageChange to false in the check is
        /// what keeps the user on the page.
        /// </summary>
        private void WizardAddConnection_Next(object sender, WizardEventArgs e)
        {
            ValidatePageChanges(e);
        }

        /// <summary>
        /// Finish becomes enabled only after AddLogicalDevice succeeds. This handler just ends the
        /// dialog with OK.
        /// </summary>
        private void WizardAddConnection_Finish(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void WizardAddConnection_Cancel(object sender, System.EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// e.TabIndex is used directly as a stage index. This works because AddPage keeps the stage
        /// and page lists in the same order.
        /// </summary>
        private void WizardAddConnection_PageChanged(object sender, PageChangedEventArgs e)
        {
            wizardStagePanel1.CurrentStage = wizardStagePanel1.Stages[e.TabIndex];
        }

        private void wizardStagePanel1_StageClicked(object sender, BelneLia.Enterprise.CommonDialogs.StageClickedEventArgs e)
        {

            if (e != null)
            {
                WizardPage nextPage = null;
                int nextTab;

                nextTab = wizardStagePanel1.Stages.IndexOf(e.NewStage);
                // Only an earlier stage is taken: a later one would skip the checks that Next runs.
                if (nextTab >= WizardAddConnection.WizardPages.IndexOf(WizardAddConnection.CurrentPage))
                {
                    e.AllowChange = false;
                    return;
                }
                // Because the lists are aligned, the stage index also selects the page to go back
                // to.
                nextPage = WizardAddConnection.WizardPages[nextTab];
                WizardAddConnection.GoToPage(nextPage);

            }
        }

        private void enableRedundant_CheckedChanged(object sender, EventArgs e)
        {
            redundantNode.Enabled = enableRedundant.Checked;
        }
        
        /// <summary>
        /// The page after the current one is found by index, so the handling of Summary and
        /// Progress happens while leaving the page before them. The wait cursor stays until every
        /// check and action in this method has finished.
        /// </summary>
        private void ValidatePageChanges(WizardEventArgs args)
        {
            WizardPage currentPage = WizardAddConnection.CurrentPage;
            WizardPage nextPage = WizardAddConnection.WizardPages[args.CurrentTabIndex + 1];

            this.Cursor = Cursors.WaitCursor;

            string[] errorMessage = null;

            // Only the Welcome and Configure pages have checks. Leaving Summary goes straight to
            // the action branch.
            if (currentPage == wizardPageWelcome)
            {
                errorMessage = VerifyWelcomePage();
            }
            else if (currentPage == wizardConnectionPage)
            {
                errorMessage = VerifyServerPage();
            }

            // All the messages are joined with newlines, so the user sees every problem at once.
            // For example, two messages give "A\nB\n".
            if ((errorMessage != null) && (errorMessage.Length > 0))
            {
                string errmessage = "";
                foreach (string msg in errorMessage)
                {
                    errmessage += msg;
                    errmessage += "\n";
                }

                // A "Cancel" entry means the user has already turned down a warning box. In that
                // case no error box is shown, but the page change is still blocked.
                if (!errmessage.Contains("Cancel"))
                {
                    MessageBox.Show(errmessage, "Error");
                }
                args.AllowPageChange = false;
            }
            else if (nextPage == wizardSummary)
            {
                ListAllActions();
            }
            else if (nextPage == wizardProgress)
            {
                // This runs before the Progress page shows, and the page change is not blocked by
                // a failure. Success or failure is written to the progress controls instead.
                DoAction(this);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the device state for later pages and returns at most one message. An empty array
        /// lets the wizard move on.
        /// </summary>
        private string[] VerifyWelcomePage()
        {
            List<string> lsMsg = new List<string>();

            if (logicalDeviceName.Text.Trim().Length == 0)
            {
                lsMsg.Add("Logical device can't be blank");
                return lsMsg.ToArray();
            }
            else
            {
                // Each Next looks the name up afresh, so a name entered after going back to this
                // page is not taken for the one before.
                this.LdnInFile = false;
                this.LdnRecordExists = false;
                this.OldDevice = null;
                // The match ignores case. The name box forces upper case, so a typed "PLANT1"
                // still matches a file entry "Plant1". Only the first match is kept.
                foreach (BelneLia.CIMIO.API.LogicalDevice ldn in BelneLia.CIMIO.API.CimioApi.ListLogicalDevice())
                {
                    if (String.Compare(ldn.Name, logicalDeviceName.Text.Trim(), true) == 0)
                    {
                        this.LdnInFile = true;
                        this.OldDevice = ldn;
                        break;
                    }
                }

                // A device can be in the file without a record, or the other way round. Only an
                // existing record leads to the warning below.
                this.TagExists = BelneLia.CIMIO.API.CimioApi.DoesTagAlreadyExist(logicalDeviceName.Text.Trim());

                if (this.TagExists)
                {
                    // The record is reused only when its definition matches the device record
                    // definition. Any other record with this name stops the wizard on this page.
                    if (BelneLia.CIMIO.API.CimioApi.GetTagRecordId("IoDeviceRecDef") == BelneLia.CIMIO.API.CimioApi.GetTagDefinitionId(logicalDeviceName.Text.Trim()))
                    {
                        this.LdnRecordExists = true;
                    }
                    else
                    {
                        lsMsg.Add("A record NOT defined by IoDevRecDef exists with the logical device name entered");
                        return lsMsg.ToArray();
                    }

                    // The default button is Cancel. Anything but OK returns the "Cancel" marker,
                    // which blocks the page with no error box.
                    if (MessageBox.Show(logicalDeviceName.Text.Trim() + " is " +
                    ((this.LdnInFile == false)?"NOT":"") + " in the cimio_logical_devices.def file.\n" +
                    "Record " + logicalDeviceName.Text.Trim() + " exists and it is defined by IoDeviceRecDef. \n\n" +
                    "1. Click OK if you want to reuse the this device definitions, or\n" +
                    "2. Click Cancel to enter a different logical device name.",
                    "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    { 
                        lsMsg.Add("Cancel");
                        return lsMsg.ToArray();
                    }

                    // The Configure page is filled from the file entry only when the device is in
                    // the file. If only the record exists, the page keeps the values it already
                    // had.
                    if (this.LdnInFile)
                    {
                        primaryServerNode.Text = this.OldDevice.PrimaryNode;
                        // Passing the device preselects its primary service in the list once
                        // discovery has run against the node just set.
                        this.DiscoverServers(this.OldDevice);

                        if (this.OldDevice.BeRedundant)
                        {
                            redundantNode.Text = this.OldDevice.SecondaryNode;
                            enableRedundant.Checked = true;
                        }
                    }
                }
            }

            return lsMsg.ToArray();
        }

        /// <summary>
        /// Collects every problem, not just the first. The only early return is when the user
        /// cancels the redefinition warning. The redundancy messages are added at the end.
        /// </summary>
        private string[] VerifyServerPage()
        {
            List<string> lsMsg = new List<string>();
            string sName = primaryServerNode.Text.Trim();

            if (sName.Length == 0)
            {
                lsMsg.Add("Server node name can't be blank");
            }

            if (serverListView.SelectedItems.Count == 0)
            {
                lsMsg.Add("A Cim-IO server must be selected");
            }
            else if ((this.OldDevice != null) && this.OldDevice.BeRedundant &&
                ((redundantNode.Text.Length == 0)||(enableRedundant.Checked==false)))
            {
                // Only asked here: the device is redefined in the file by AddLogicalDevice, which
                // takes out a device in the file before adding it again.
                if (MessageBox.Show("Device " + logicalDeviceName.Text.Trim() + " currently is " +
                ((this.OldDevice.BeRedundant == false) ? "NOT" : "") + " redundant but you have changed this configuration.\n\n" +
                "1. Click OK if you want to redefine the this device's configuration, or\n" +
                "2. Click Cancel to enter a different device or configuration.",
                "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    lsMsg.Add("Cancel");
                    return lsMsg.ToArray();
                }
            }

            // The connection is probed only when both a service and a node are given. If the
            // status is Unknown or the lookup throws, the same message is given.
            if (serverListView.SelectedItems.Count > 0)
            {
                if (sName.Length > 0)
                {
                    BelneLia.CIMIO.API.CimioServer server = new
                    BelneLia.CIMIO.API.CimioServer();

                    server.ServerNode = this.primaryServerNode.Text.Trim();
                    server.DLGPService = serverListView.SelectedItems[0].Text.Trim();

                    try
                    {
                        BelneLia.CIMIO.API.CimioApi.GetServerConfiguration(server);
                        if (server.ServerStatus == BelneLia.CIMIO.API.CimioServerStatus.Unknown)
                        {
                            lsMsg.Add("Can't connect to Cim-IO server " + server.DLGPService + " in node " + server.ServerNode);
                        }
                    }
                    catch (Exception)
                    {
                        lsMsg.Add("Can't connect to Cim-IO server " + server.DLGPService + " in node " + server.ServerNode);
                    }
                }
            }
            
            lsMsg.AddRange(VerfiyRedundantConfiguration());
            return lsMsg.ToArray();
        }

        /// <summary>
        /// Does nothing unless redundancy is checked. It then checks, in order, for a blank node, a
        /// node the same as the primary (ignoring case), and a reachable secondary. Ports are
        /// compared only after the secondary answers.
        /// </summary>
        private string[] VerfiyRedundantConfiguration()
        {
            List<string> lsMsg = new List<string>();
            string sRedundantNode = redundantNode.Text;

            int port1 = 0;
            int port2 = 0;

            bool bHasRemotePort = false;
            bool hasHistDLGP = false;

            int hist1 = 0;
            int hist2 = 0;

            if (enableRedundant.Checked)
            {
                // The untrimmed text is tested here, so a node of only spaces passes this check
                // and is then compared in trimmed form.
                if (sRedundantNode.Length == 0)
                {
                    lsMsg.Add("Redundancy server computer name can't be blank");
                }
                else if (String.Compare(sRedundantNode.Trim(), primaryServerNode.Text.Trim(), true) == 0)
                {
                    lsMsg.Add("Redundancy server computer should different from primary server computer");
                }
                else if (serverListView.SelectedItems.Count > 0)
                {
                    string sDLGPServices2 = serverListView.SelectedItems[0].Text;

                    if ((sRedundantNode.Length > 0) && (sDLGPServices2.Length > 0))
                    {
                        BelneLia.CIMIO.API.CimioServer server = new
                        BelneLia.CIMIO.API.CimioServer();

                        server.DLGPService = sDLGPServices2; server.ServerNode = sRedundantNode;


                        try
                        {
                            BelneLia.CIMIO.API.CimioApi.GetServerConfiguration(server);
                            if (server.ServerStatus == BelneLia.CIMIO.API.CimioServerStatus.Unknown)
                            {
                                lsMsg.Add("Can't connect to Cim-IO server " + sDLGPServices2 + " in node " + sRedundantNode);
                            }
                            else
                            {
                                // A remote port greater than zero sets both flags. When it is zero
                                // or less, both flags are false and the port checks below run.
                                bHasRemotePort = BelneLia.CIMIO.API.CimioApi.GetServiceRemotePort(server.DLGPService, server.ServerNode) > 0;
                                hasHistDLGP = bHasRemotePort;

                                port2 = server.DLGPPort;
                                hist2 = server.HistDLGPPort;

                                BelneLia.CIMIO.API.CimioServer serverPrimary = new
                                BelneLia.CIMIO.API.CimioServer();

                                serverPrimary.ServerNode = this.primaryServerNode.Text.Trim();
                                serverPrimary.DLGPService = serverListView.SelectedItems[0].Text.Trim();

                                try
                                {
                                    BelneLia.CIMIO.API.CimioApi.GetServerConfiguration(serverPrimary);
                                    port1 = serverPrimary.DLGPPort;
                                    hist1 = serverPrimary.HistDLGPPort;
                                }
                                catch (Exception)
                                {
                                    // VerifyServerPage tells of the primary that cannot be reached;
                                    // its ports are unknown, so none are compared.
                                    return lsMsg.ToArray();
                                }


                                // The main and history ports must match between the two nodes only
                                // when the remote port lookup returned zero or less.
                                if (!hasHistDLGP || !bHasRemotePort)
                                {
                                    // For example, main ports 5000 on the primary and 5001 on the
                                    // secondary give one message. Equal history ports give no
                                    // second one.
                                    if (port1 != port2)
                                    {
                                        lsMsg.Add(String.Format("Because computer {0} runs Cim-IO older than v8.4, it requires that Cim-IO services and ports of connections be defined in both client and server computers and that port numbers match. In this case DLGP service {1} ports don't match {2} in {3} while {4} in {5}", hasHistDLGP ? server.ServerNode : serverPrimary.ServerNode, serverPrimary.DLGPService, port1, serverPrimary.ServerNode, port2, server.ServerNode));
                                    }
                                }

                                if (!hasHistDLGP || !bHasRemotePort)
                                {
                                    if (hist1 != hist2)
                                    {
                                        lsMsg.Add(String.Format("Because computer {0} runs Cim-IO older than v8.4, it requires that Cim-IO services and ports of connections be defined in both client and server computers and that port numbers match. In this case History service {1} ports don't match {2} in {3} while {4} in {5}", hasHistDLGP ? server.ServerNode : serverPrimary.ServerNode, serverPrimary.HistDlgpService, hist1, serverPrimary.ServerNode, hist2, server.ServerNode));
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            lsMsg.Add("Can't connect to Cim-IO server " + sDLGPServices2 + " in node " + sRedundantNode);
                        }
                    }
                }

            }

            return lsMsg.ToArray();
        }

        /// <summary>
        /// Called only after the Configure check passed, so a server is selected and item 0 of the
        /// selection exists. The first line says Add or Modify from LdnInFile, and the last line
        /// uses LdnRecordExists.
        /// </summary>
        private void ListAllActions()
        {
            actionsList.Items.Clear();
            actionsList.Items.Add(string.Format("1. {0} logical device {1}", (LdnInFile == false) ? "Add" : "Modify", logicalDeviceName.Text));
            actionsList.Items.Add(string.Format("   Logical device name: {0}", logicalDeviceName.Text));
            actionsList.Items.Add(string.Format("   Cim-IO server computer: {0}", primaryServerNode.Text));
            actionsList.Items.Add(string.Format("   Cim-IO server service: {0}", serverListView.SelectedItems[0].Text));
            if (enableRedundant.Checked)
            {
                actionsList.Items.Add(string.Format("       Redundant server computer:{0}", redundantNode.Text));
            }
            actionsList.Items.Add(string.Format("2. {0} InfoPlus.21 device record ", (this.LdnRecordExists == false) ? "Add" : "Modify"));
        }

        /// <summary>
        /// Static and untyped. The argument must be an AddConnectionWizard, or the cast throws.
        /// </summary>
        public static void DoAction(object wizard)
        {
            ((AddConnectionWizard)wizard).AddLogicalDevice();
        }

        /// <summary>
        /// Back, the stage panel and Finish are turned off while it runs. Each failure path turns
        /// Back and the stage panel on again, and only success turns Finish on. Progress lines are
        /// appended to the text box as the steps happen.
        /// </summary>
        private void AddLogicalDevice()
        {
            this.resultDevice = null;
            WizardAddConnection.BackButtonEnabled = false;

            wizardStagePanel1.Enabled = false;
            WizardAddConnection.FinishButtonEnabled = false;

            progressTextBox.Text = "";

            progressMainStatus.Text = "Creating Logical Device";

            BelneLia.CIMIO.API.LogicalDevice ldn;
            BelneLia.CIMIO.API.CimioServer Server;

            progressTextBox.Text += ((this.LdnRecordExists == false)?"Adding":"Modify") + " logical device " + logicalDeviceName.Text + "\r\n";

            ldn = new BelneLia.CIMIO.API.LogicalDevice();

            ldn.Name = this.logicalDeviceName.Text;
            ldn.PrimaryNode = primaryServerNode.Text;
            // Name, node and service come from the controls as typed. The node and service used
            // for the lookup below are trimmed.
            ldn.PrimaryService = serverListView.SelectedItems[0].Text;

            Server = new BelneLia.CIMIO.API.CimioServer();
            Server.DLGPService = serverListView.SelectedItems[0].Text.Trim();
            Server.ServerNode = primaryServerNode.Text.Trim();

            // A failed lookup is told in the progress text. The device is then saved without a
            // primary history service.
            try
            {
                BelneLia.CIMIO.API.CimioApi.GetServerConfiguration(Server);
                ldn.PrimaryHistoricalService = Server.HistDlgpService;
            }
            catch (Exception error) { progressTextBox.Text += error.Message + "\r\n"; }

            if (enableRedundant.Checked)
            {
                // The secondary uses the same service name as the primary, on the redundant node.
                ldn.BeRedundant = true;
                ldn.SecondaryNode = redundantNode.Text.Trim();
                ldn.SecondaryService = serverListView.SelectedItems[0].Text.Trim();
                BelneLia.CIMIO.API.CimioServer server2 = new BelneLia.CIMIO.API.CimioServer();
                server2.DLGPService = ldn.SecondaryService;
                server2.ServerNode = ldn.SecondaryNode;

                try
                {
                    BelneLia.CIMIO.API.CimioApi.GetServerConfiguration(server2);
                    ldn.SecondaryHistoricalService = server2.HistDlgpService;
                }
                catch (Exception error) { progressTextBox.Text += error.Message + "\r\n"; }
            }

            try
            {
                //TEST CONNECTION TO VERIFY VALID REDUNDANT COMPUTER
                ldn.GetPrimaryServer();
                // If either call throws, the method returns before the file or the record is
                // changed. The user can then go back and fix the settings.
                ldn.GetSecondaryServer();
            }
            catch (Exception error)
            {
                progressTextBox.Text += error.Message + "\r\n";
                progressMainStatus.Text = "Create connection failed.";
                
                WizardAddConnection.BackButtonEnabled = true;

                wizardStagePanel1.Enabled = true;
                return;
            }


            try
            {
                progressMainStatus.Text = "Creating InfoPlus.21 device record.";

                // A device already in the file is taken out first, so that the add below writes
                // its new definition in its place.
                if (this.LdnInFile)
                {
                    progressTextBox.Text +="Device " + ldn.Name + " will be redefined in logical devices file...\r\n";
                    BelneLia.CIMIO.API.CimioApi.RemoveLogicalDevice(ldn);
                }

                else
                {
                    progressTextBox.Text += "Creating InfoPlus.21 device record...\r\n";
                }

                // The flag tells the call whether the Welcome page found a record of the right
                // definition to reuse.
                BelneLia.CIMIO.API.CimioApi.AddLogicalDeviceAndRecord(ldn, this.LdnRecordExists);

                progressTextBox.Text += "Create Infoplus.21 device record succeeded.\r\n";
                    
                progressMainStatus.Text = "Creating InfoPlus.21 device record succeeded.";

                WizardAddConnection.FinishButtonEnabled = true;
            }
            catch (Exception error)
            {
                progressTextBox.Text += error.Message + "\r\n";
                
                // If the add fails, the device is removed again so the file keeps no half-made
                // entry. A device that was already in the file gets its first definition back,
                // because it was taken out at the start.
                BelneLia.CIMIO.API.CimioApi.RemoveLogicalDevice(ldn);
                if (!this.LdnInFile)
                {
                    progressTextBox.Text+="Device " + ldn.Name + " was removed from logical devices file...\r\n";
                }
                else
                {
                    // OldDevice is the file entry matched on the Welcome page. It is written back
                    // with its record marked as existing, restoring what the removal at the start
                    // took out.
                    BelneLia.CIMIO.API.CimioApi.AddLogicalDeviceAndRecord(this.OldDevice, true);
                    progressTextBox.Text += "Device " + ldn.Name + " was restored in logical devices file...\r\n";
                }

                progressMainStatus.Text = "Create InfoPlus.21 device record failed.";

                WizardAddConnection.BackButtonEnabled = true;

                wizardStagePanel1.Enabled = true;
                return;
            }

            // Reached only after the add succeeded.
            this.resultDevice = ldn;
        }


        /// <summary>
        /// Discovery with no device keeps no earlier choice: the first service found is selected.
        /// </summary>
        private void buttonDiscoverServers_Click(object sender, EventArgs e)
        {
            this.DiscoverServers(null);
        }

        /// <summary>
        /// SelIdx counts items from one, so zero means no match. For example, if the device's
        /// service is the second item, SelIdx is 2 and item 1 is selected. With no device or no
        /// match, item 0 is selected.
        /// </summary>
        public void DiscoverServers(BelneLia.CIMIO.API.LogicalDevice Device)
        {
            int SelIdx = 0;
            serverListView.Items.Clear();

            // With a blank node the list is simply left empty and no lookup runs.
            if(primaryServerNode.Text.Trim().Length>0)
            {
                this.Cursor = Cursors.WaitCursor;
                List<BelneLia.CIMIO.API.CimioServer> servers = new List<BelneLia.CIMIO.API.CimioServer>();
            
                try
                {
                    // If the lookup throws, servers stays the empty list made above, so the list
                    // view stays empty after the message.
                    servers = API.CimioApi.ListAllServer(primaryServerNode.Text.Trim(), 1);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("No CIMIO server found", "Discover Cim-IO Server");
                }

                this.Cursor = Cursors.Default;

                foreach (BelneLia.CIMIO.API.CimioServer server in servers)
                {
                    int nImage = 0;

                    switch (server.ServerStatus)
                    {
                        case BelneLia.CIMIO.API.CimioServerStatus.Running:
                            nImage = 2;
                            break;
                        case BelneLia.CIMIO.API.CimioServerStatus.PartiallyRunning:
                            nImage = 1;
                            break;
                        case BelneLia.CIMIO.API.CimioServerStatus.Stopped:
                            nImage = 0;
                            break;
                        default:
                            nImage = 3;
                            break;
                    }

                    ListViewItem lvi = new ListViewItem(server.DLGPService, nImage);
                    lvi.SubItems.Add(server.Name);
                    lvi.SubItems.Add(server.ServerStatus.ToString());
                    serverListView.Items.Add(lvi);

                    if (Device != null)
                    {
                        // The service names are compared with case. If the same service appears
                        // more than once, the last one found wins.
                        if (Device.PrimaryService == server.DLGPService)
                        {
                            SelIdx = serverListView.Items.Count;
                        }
                    }
               }

                // After the one-based count is turned back into an index, a count of 0 or 1
                // selects the first item.
                if (serverListView.Items.Count > 0)
                {
                    if ((SelIdx - 1) < 1)
                    {
                        SelIdx = 1;
                    }
                    serverListView.Items[SelIdx - 1].Selected = true;
                }
            }
        }


        #endregion
        #region "Dispose"

        /// <summary>
        /// components is disposed only when disposing is true and it is not null. The base form
        /// then disposes the controls it contains.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddConnectionWizard));
            this.WizardAddConnection = new Belnelia.Enterprise.CommonDialogs.AdvancedWizard();
            this.wizardPageWelcome = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.label10 = new System.Windows.Forms.Label();
            this.logicalDeviceName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.wizardProgress = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.progressTextBox = new System.Windows.Forms.TextBox();
            this.progressMainStatus = new System.Windows.Forms.Label();
            this.wizardSummary = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.actionsList = new System.Windows.Forms.ListBox();
            this.label20 = new System.Windows.Forms.Label();
            this.wizardConnectionPage = new Belnelia.Enterprise.CommonDialogs.WizardPage();
            this.buttonDiscoverServers = new System.Windows.Forms.Button();
            this.serverListView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDesc = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.redundantNode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.primaryServerNode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.enableRedundant = new System.Windows.Forms.CheckBox();
            this.wizardStagePanel1 = new BelneLia.Enterprise.CommonDialogs.WizardStagePanel();
            this.WizardAddConnection.SuspendLayout();
            this.wizardPageWelcome.SuspendLayout();
            this.wizardProgress.SuspendLayout();
            this.wizardSummary.SuspendLayout();
            this.wizardConnectionPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // WizardAddConnection
            // 
            this.WizardAddConnection.BackButtonEnabled = false;
            this.WizardAddConnection.BackButtonText = "< Back";
            this.WizardAddConnection.ButtonLayout = Belnelia.Enterprise.CommonDialogs.ButtonLayoutKind.FinishNextBackCancelHelp;
            this.WizardAddConnection.CancelButtonText = "&Cancel";
            this.WizardAddConnection.Controls.Add(this.wizardPageWelcome);
            this.WizardAddConnection.Controls.Add(this.wizardProgress);
            this.WizardAddConnection.Controls.Add(this.wizardSummary);
            this.WizardAddConnection.Controls.Add(this.wizardConnectionPage);
            this.WizardAddConnection.CurrentPageIsFinishPage = false;
            this.WizardAddConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardAddConnection.FinishButton = false;
            this.WizardAddConnection.FinishButtonEnabled = false;
            this.WizardAddConnection.FinishButtonText = "&Finish";
            this.WizardAddConnection.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.WizardAddConnection.HelpButton = false;
            this.WizardAddConnection.HelpButtonText = "&Help";
            this.WizardAddConnection.Location = new System.Drawing.Point(0, 0);
            this.WizardAddConnection.Name = "WizardAddConnection";
            this.WizardAddConnection.NextButtonEnabled = false;
            this.WizardAddConnection.NextButtonText = "&Finish";
            this.WizardAddConnection.ProcessKeys = false;
            this.WizardAddConnection.Size = new System.Drawing.Size(837, 576);
            this.WizardAddConnection.TabIndex = 1;
            this.WizardAddConnection.Cancel += new System.EventHandler(this.WizardAddConnection_Cancel);
            this.WizardAddConnection.Next += new Belnelia.Enterprise.CommonDialogs.WizardEventHandler(this.WizardAddConnection_Next);
            this.WizardAddConnection.Finish += new System.EventHandler(this.WizardAddConnection_Finish);
            this.WizardAddConnection.PageChanged += new Belnelia.Enterprise.CommonDialogs.PageChangedEventHandler(this.WizardAddConnection_PageChanged);
            // 
            // wizardPageWelcome
            // 
            this.wizardPageWelcome.BackColor = System.Drawing.Color.White;
            this.wizardPageWelcome.BackgroundImage = global::BelneLia.CIMIO.Management.Client.Properties.Resources._837x90_WizardHeader;
            this.wizardPageWelcome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardPageWelcome.Controls.Add(this.label10);
            this.wizardPageWelcome.Controls.Add(this.logicalDeviceName);
            this.wizardPageWelcome.Controls.Add(this.label8);
            this.wizardPageWelcome.Controls.Add(this.label3);
            this.wizardPageWelcome.Controls.Add(this.label2);
            this.wizardPageWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardPageWelcome.Header = true;
            this.wizardPageWelcome.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardPageWelcome.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardPageWelcome.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardPageWelcome.HeaderImage")));
            this.wizardPageWelcome.HeaderImageVisible = false;
            this.wizardPageWelcome.HeaderTitle = "Welcome to Add Cim-IO IP.21 Connection Wizard";
            this.wizardPageWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizardPageWelcome.Name = "wizardPageWelcome";
            this.wizardPageWelcome.PreviousPage = 0;
            this.wizardPageWelcome.Size = new System.Drawing.Size(837, 576);
            this.wizardPageWelcome.SubTitle = "";
            this.wizardPageWelcome.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardPageWelcome.TabIndex = 1;
            this.wizardPageWelcome.TabStops = new string[0];
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(228, 277);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(521, 38);
            this.label10.TabIndex = 6;
            this.label10.Text = "Please enter a device name that represents the connection between this client and" +
                " the Cim-IO server computer.";
            // 
            // logicalDeviceName
            // 
            this.logicalDeviceName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.logicalDeviceName.Location = new System.Drawing.Point(470, 435);
            this.logicalDeviceName.MaxLength = 15;
            this.logicalDeviceName.Name = "logicalDeviceName";
            this.logicalDeviceName.Size = new System.Drawing.Size(171, 20);
            this.logicalDeviceName.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(227, 438);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(108, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Logical device name:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(227, 229);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(527, 27);
            this.label3.TabIndex = 3;
            this.label3.Text = "This wizard will help you configure a new connection with local or remote Cim-IO " +
                "server.";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(227, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(523, 71);
            this.label2.TabIndex = 2;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // wizardProgress
            // 
            this.wizardProgress.BackColor = System.Drawing.Color.White;
            this.wizardProgress.BackgroundImage = global::BelneLia.CIMIO.Management.Client.Properties.Resources._837x90_WizardHeader;
            this.wizardProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardProgress.Controls.Add(this.progressTextBox);
            this.wizardProgress.Controls.Add(this.progressMainStatus);
            this.wizardProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardProgress.Header = true;
            this.wizardProgress.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardProgress.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardProgress.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardProgress.HeaderImage")));
            this.wizardProgress.HeaderImageVisible = false;
            this.wizardProgress.HeaderTitle = "Progress";
            this.wizardProgress.Location = new System.Drawing.Point(0, 0);
            this.wizardProgress.Name = "wizardProgress";
            this.wizardProgress.PreviousPage = 0;
            this.wizardProgress.Size = new System.Drawing.Size(837, 576);
            this.wizardProgress.SubTitle = "";
            this.wizardProgress.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardProgress.TabIndex = 7;
            this.wizardProgress.TabStops = new string[0];
            // 
            // progressTextBox
            // 
            this.progressTextBox.BackColor = System.Drawing.Color.White;
            this.progressTextBox.Location = new System.Drawing.Point(220, 173);
            this.progressTextBox.Multiline = true;
            this.progressTextBox.Name = "progressTextBox";
            this.progressTextBox.ReadOnly = true;
            this.progressTextBox.Size = new System.Drawing.Size(559, 312);
            this.progressTextBox.TabIndex = 3;
            // 
            // progressMainStatus
            // 
            this.progressMainStatus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressMainStatus.Location = new System.Drawing.Point(217, 109);
            this.progressMainStatus.Name = "progressMainStatus";
            this.progressMainStatus.Size = new System.Drawing.Size(559, 61);
            this.progressMainStatus.TabIndex = 2;
            this.progressMainStatus.Text = "Create connection success.";
            // 
            // wizardSummary
            // 
            this.wizardSummary.BackColor = System.Drawing.Color.White;
            this.wizardSummary.BackgroundImage = global::BelneLia.CIMIO.Management.Client.Properties.Resources._837x90_WizardHeader;
            this.wizardSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardSummary.Controls.Add(this.actionsList);
            this.wizardSummary.Controls.Add(this.label20);
            this.wizardSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardSummary.Header = true;
            this.wizardSummary.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardSummary.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardSummary.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardSummary.HeaderImage")));
            this.wizardSummary.HeaderImageVisible = false;
            this.wizardSummary.HeaderTitle = "Summary";
            this.wizardSummary.Location = new System.Drawing.Point(0, 0);
            this.wizardSummary.Name = "wizardSummary";
            this.wizardSummary.PreviousPage = 0;
            this.wizardSummary.Size = new System.Drawing.Size(837, 576);
            this.wizardSummary.SubTitle = "";
            this.wizardSummary.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardSummary.TabIndex = 5;
            this.wizardSummary.TabStops = new string[0];
            // 
            // actionsList
            // 
            this.actionsList.FormattingEnabled = true;
            this.actionsList.Items.AddRange(new object[] {
            "1. Create Logical device "});
            this.actionsList.Location = new System.Drawing.Point(230, 207);
            this.actionsList.MultiColumn = true;
            this.actionsList.Name = "actionsList";
            this.actionsList.Size = new System.Drawing.Size(492, 290);
            this.actionsList.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(234, 133);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(503, 42);
            this.label20.TabIndex = 1;
            this.label20.Text = "You have completed the Add Cim-IO IP.21 Connection Wizard . The following operati" +
                "ons will be done after click Next button.";
            // 
            // wizardConnectionPage
            // 
            this.wizardConnectionPage.BackColor = System.Drawing.Color.White;
            this.wizardConnectionPage.BackgroundImage = global::BelneLia.CIMIO.Management.Client.Properties.Resources._837x90_WizardHeader;
            this.wizardConnectionPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardConnectionPage.Controls.Add(this.buttonDiscoverServers);
            this.wizardConnectionPage.Controls.Add(this.serverListView);
            this.wizardConnectionPage.Controls.Add(this.redundantNode);
            this.wizardConnectionPage.Controls.Add(this.label12);
            this.wizardConnectionPage.Controls.Add(this.label1);
            this.wizardConnectionPage.Controls.Add(this.label11);
            this.wizardConnectionPage.Controls.Add(this.primaryServerNode);
            this.wizardConnectionPage.Controls.Add(this.label4);
            this.wizardConnectionPage.Controls.Add(this.enableRedundant);
            this.wizardConnectionPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardConnectionPage.Header = true;
            this.wizardConnectionPage.HeaderBackgroundColor = System.Drawing.Color.Transparent;
            this.wizardConnectionPage.HeaderFont = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.wizardConnectionPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardConnectionPage.HeaderImage")));
            this.wizardConnectionPage.HeaderImageVisible = false;
            this.wizardConnectionPage.HeaderTitle = "Configure Connection";
            this.wizardConnectionPage.Location = new System.Drawing.Point(0, 0);
            this.wizardConnectionPage.Name = "wizardConnectionPage";
            this.wizardConnectionPage.PreviousPage = 0;
            this.wizardConnectionPage.Size = new System.Drawing.Size(837, 576);
            this.wizardConnectionPage.SubTitle = "";
            this.wizardConnectionPage.SubTitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.wizardConnectionPage.TabIndex = 8;
            this.wizardConnectionPage.TabStops = new string[0];
            // 
            // buttonDiscoverServers
            // 
            this.buttonDiscoverServers.Location = new System.Drawing.Point(647, 178);
            this.buttonDiscoverServers.Name = "buttonDiscoverServers";
            this.buttonDiscoverServers.Size = new System.Drawing.Size(75, 23);
            this.buttonDiscoverServers.TabIndex = 12;
            this.buttonDiscoverServers.Text = "Discover";
            this.buttonDiscoverServers.UseVisualStyleBackColor = true;
            this.buttonDiscoverServers.Click += new System.EventHandler(this.buttonDiscoverServers_Click);
            // 
            // serverListView
            // 
            this.serverListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnDesc,
            this.columnStatus});
            this.serverListView.FullRowSelect = true;
            this.serverListView.HideSelection = false;
            this.serverListView.Location = new System.Drawing.Point(249, 247);
            this.serverListView.MultiSelect = false;
            this.serverListView.Name = "serverListView";
            this.serverListView.Size = new System.Drawing.Size(472, 136);
            this.serverListView.TabIndex = 11;
            this.serverListView.UseCompatibleStateImageBehavior = false;
            this.serverListView.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 150;
            // 
            // columnDesc
            // 
            this.columnDesc.Text = "Description";
            this.columnDesc.Width = 230;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = 80;
            // 
            // redundantNode
            // 
            this.redundantNode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.redundantNode.Location = new System.Drawing.Point(407, 503);
            this.redundantNode.Name = "redundantNode";
            this.redundantNode.Size = new System.Drawing.Size(275, 20);
            this.redundantNode.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(249, 506);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(142, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "Redundant server computer:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(245, 397);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(492, 46);
            this.label1.TabIndex = 8;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(245, 123);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(531, 47);
            this.label11.TabIndex = 7;
            this.label11.Text = "Please enter the name of the Cim-IO Server Computer.    Then select a Cim-IO serv" +
                "ice from the list of available services on that computer.";
            // 
            // primaryServerNode
            // 
            this.primaryServerNode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.primaryServerNode.Location = new System.Drawing.Point(388, 181);
            this.primaryServerNode.MaxLength = 31;
            this.primaryServerNode.Name = "primaryServerNode";
            this.primaryServerNode.Size = new System.Drawing.Size(242, 20);
            this.primaryServerNode.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(247, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Cim-IO server computer:";
            // 
            // enableRedundant
            // 
            this.enableRedundant.AutoSize = true;
            this.enableRedundant.Location = new System.Drawing.Point(248, 451);
            this.enableRedundant.Name = "enableRedundant";
            this.enableRedundant.Size = new System.Drawing.Size(152, 17);
            this.enableRedundant.TabIndex = 3;
            this.enableRedundant.Text = "Enable Cim-IO redundancy";
            this.enableRedundant.UseVisualStyleBackColor = true;
            this.enableRedundant.CheckedChanged += new System.EventHandler(this.enableRedundant_CheckedChanged);
            // 
            // wizardStagePanel1
            // 
            this.wizardStagePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.wizardStagePanel1.BackColor = System.Drawing.Color.Transparent;
            this.wizardStagePanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardStagePanel1.BackgroundImage")));
            this.wizardStagePanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.wizardStagePanel1.CurrentStage = null;
            this.wizardStagePanel1.Location = new System.Drawing.Point(0, 91);
            this.wizardStagePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.wizardStagePanel1.Name = "wizardStagePanel1";
            this.wizardStagePanel1.Size = new System.Drawing.Size(171, 485);
            this.wizardStagePanel1.TabIndex = 0;
            this.wizardStagePanel1.StageClicked += new BelneLia.Enterprise.CommonDialogs.StageClickedEventHandler(this.wizardStagePanel1_StageClicked);
            // 
            // AddConnectionWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(837, 576);
            this.Controls.Add(this.wizardStagePanel1);
            this.Controls.Add(this.WizardAddConnection);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddConnectionWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Cim-IO IP.21 Connection Wizard";
            this.WizardAddConnection.ResumeLayout(false);
            this.wizardPageWelcome.ResumeLayout(false);
            this.wizardPageWelcome.PerformLayout();
            this.wizardProgress.ResumeLayout(false);
            this.wizardProgress.PerformLayout();
            this.wizardSummary.ResumeLayout(false);
            this.wizardConnectionPage.ResumeLayout(false);
            this.wizardConnectionPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
