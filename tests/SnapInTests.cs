/*
 * Drives the management snap-in in a console window on a scratch site. ConsoleTest opens the
 * window, finds scope nodes by a path of display names, runs their actions, flattens list views
 * into strings and calls protected event methods by reflection. Each test calls Start before any
 * helper that uses window. It edits the site's stub files to set up what the snap-in reads,
 * answers the dialogs it expects through a DialogAnswers scope, then checks nodes, list rows, the
 * API's device list and the texts in Seen. Dispose closes the window before the base class removes
 * the site.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelneLia.CIMIO.API;
using BelneLia.CIMIO.Management.Client;
using Microsoft.ManagementConsole;
using BelneLia.Enterprise.CommonDialogs;
using Microsoft.ManagementConsole.Host;
using Xunit;
using static Cimio.Tests.DialogAnswers;

namespace Cimio.Tests
{
    /// <summary>The snap-in started in the console window on a scratch copy of the example site.</summary>
    public abstract class ConsoleTest : ScratchSite
    {
        // The designer captions the wizard's Next button "&Finish".
        protected const string Next = "Finish";
        /// <summary>
        /// Null until Start; Dispose uses it without a check, which holds because each test here
        /// calls Start.
        /// </summary>
        protected ConsoleWindow window;

        protected void Start()
        {
            // Start may run twice in one test, as when site files change between starts, so the
            // earlier window is closed first.
            if (window != null)
                window.Dispose();
            window = new ConsoleWindow(new ManagerSnapIn());
            window.Show();
        }

        public override void Dispose()
        {
            // The window goes first, while the site folder and the variables it was started with
            // still exist; base.Dispose then restores the variables and deletes the folder.
            window.Dispose();
            base.Dispose();
        }

        protected ScopeNode Node(params string[] path)
        {
            // An empty path returns the root. A name with no match gives null, which Node returns
            // if it is the last name; otherwise the next step throws on node.Children.
            ScopeNode node = window.SnapIn.RootNode;
            foreach (string name in path)
            {
                node = node.Children.FirstOrDefault(child => child.DisplayName == name);
            }
            return node;
        }

        /// <summary>
        /// Keeps the children's order, so assertions on it also check order, such as "Redundant
        /// Devices" before "IOSERVER1".
        /// </summary>
        protected static string[] Names(ScopeNode node) { return node.Children.Select(child => child.DisplayName).ToArray(); }

        protected static Microsoft.ManagementConsole.Action ActionOf(ScopeNode node, string name)
        {
            // First throws InvalidOperationException when no action has this display name.
            return node.ActionsPaneItems.First(action => action.DisplayName == name);
        }

        protected void Run(ScopeNode node, string action) { window.RunAction(node, ActionOf(node, action)); }

        protected static string[] Rows(ListView list)
        {
            // SubItems includes the item's own text as its first entry, and all entries are joined
            // by single spaces, so a row reads like "IOTEST Running None". A sub-item containing a
            // space cannot be told apart from two sub-items.
            return list.Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
        }

        protected static void Raise(Control control, string method, EventArgs e)
        {
            // Looks up a non-public instance method, such as a protected OnMouseDown, whose one
            // parameter has e's runtime type. If none is found, GetMethod returns null and Invoke
            // throws NullReferenceException.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Lets the window handle its events until done says so, five seconds at most.</summary>
        protected static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            // Polls every 20 ms, about 250 times in five seconds. On timeout it returns quietly,
            // so the caller must check the condition itself.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    public class SnapInTests : ConsoleTest
    {
        /// <summary>
        /// Sets Text directly; no key events are raised.
        /// </summary>
        private static void Type(Form wizard, string box, string text) { Named<TextBox>(wizard, box).Text = text; }

        private static void Pick(Form wizard, string service)
        {
            // First throws if no item in the list has this text.
            Named<ListView>(wizard, "serverListView").Items.Cast<ListViewItem>().First(item => item.Text == service).Selected = true;
        }

        private static bool Showing(Form wizard, string page) { return Named<Control>(wizard, page).Visible; }

        /// <summary>Clicks the stage in this row of the wizard's stage panel.</summary>
        private static void ClickStage(Form wizard, int row)
        {
            Control stages = Find<WizardStagePanel>(wizard, panel => true);
            // y lands 5 pixels into the given row, e.g. row 2 gives 2 * StageHeight + 5. Press and
            // release fall on the same point, and the panel takes the release row as the new
            // stage.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, row * WizardStagePanel.StageHeight + 5, 0);
            Raise(stages, "OnMouseDown", click);
            Raise(stages, "OnMouseUp", click);
        }

        [Fact]
        public void StartShowsABranchPerServerRedundantFirstAndTheDevicesWithTheirStatuses()
        {
            // IOREDUND's secondary computer cannot be reached, and an unset CIMIOETC is the current folder.
            File.Delete(SiteFile("computers/IOSERVER2.txt"));
            Environment.SetEnvironmentVariable("CIMIOETC", null);
            string folder = Environment.CurrentDirectory;
            // The current directory is process-wide, so the finally puts it back even if Start
            // throws.
            Environment.CurrentDirectory = SiteFile("etc");
            // Declared outside the using so Seen can still be read after the scope ends; the later
            // tests follow the same pattern.
            DialogAnswers answers;
            try
            {
                using (answers = new DialogAnswers(Click("OK")))
                    Start();
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
            // Only the device node's own refresh tells of the computer.
            Assert.Equal(new[] { "Computer IOSERVER2 cannot be reached" }, answers.Seen);
            Assert.Equal(new[] { "Redundant Devices", "IOSERVER1" }, Names(Node()));
            Assert.Equal(new[] { "IOTEST", "IOSIM" }, Names(Node("IOSERVER1")));
            Assert.Equal(new[] { "IOTEST Running None", "IOREDUND Running Unknown", "IOSIM Stopped None" },
                Rows(Named<ListView>(window, "logicalDeviceListView")));
        }

        [Fact]
        public void WithoutDevicesTheMessageLinkOpensTheWizardAndWithTheManagerDownTheErrorShows()
        {
            // An empty devices file leaves the snap-in with no devices, so the root shows its
            // message view instead of nodes.
            File.WriteAllText(SiteFile("etc/cimio_logical_devices.def"), "");
            Start();
            MesssageViewControl message = Find<MesssageViewControl>(window, control => control.Visible);
            DialogAnswers answers;
            using (answers = new DialogAnswers(Click("Cancel")))
                Raise(Find<LinkLabel>(message, link => link.Enabled), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
            Assert.Equal(new[] { "Add Cim-IO IP.21 Connection Wizard" }, answers.Seen);
            // Cancelling the wizard must add nothing.
            Assert.Empty(Node().Children);

            // A stopped manager that cannot be started; the second Start opens a fresh window,
            // which is expected to show the error view instead.
            File.WriteAllText(SiteFile("manager.txt"), "running no\nstartable no\n");
            Start();
            Assert.StartsWith("Problem: The required", Find<ErrorMessageView>(window, control => control.Visible).Body);
        }

        [Fact]
        public void AddConnectionRunsTheWizardAndAddsTheDeviceNode()
        {
            Start();
            using (new DialogAnswers(wizard =>
            {
                Type(wizard, "logicalDeviceName", "IONEW");
                // A later stage is not taken, as it would skip the checks of Next.
                ClickStage(wizard, 2);
                Assert.True(Showing(wizard, "wizardPageWelcome"));
                Press(wizard, Next);
                Type(wizard, "primaryServerNode", "IOSERVER2");
                // Pick selects from serverListView, so it comes after Discover for the typed
                // computer.
                Press(wizard, "Discover");
                Pick(wizard, "CIMIO_SIM");
                Press(wizard, Next);
                // Matched exactly, with its three leading spaces.
                Assert.Contains("   Cim-IO server service: CIMIO_SIM", Named<ListBox>(wizard, "actionsList").Items.Cast<string>());
                Assert.Equal("Summary", Find<WizardStagePanel>(wizard, panel => true).CurrentStage);
                Press(wizard, Next);
                // Checked right after Press returns, so the record is expected to be created by
                // then.
                Assert.Equal("Creating InfoPlus.21 device record succeeded.", Named<Label>(wizard, "progressMainStatus").Text);
                Press(wizard, "Finish");
            }))
                Run(Node(), "Add new connection...");
            // Single throws if IONEW is missing or listed twice.
            LogicalDevice added = CimioApi.ListLogicalDevice().Single(device => device.Name == "IONEW");
            Assert.Equal("IOSERVER2 CIMIO_SIM", added.PrimaryNode + " " + added.PrimaryService);
            Assert.True(CimioApi.DoesTagAlreadyExist("IONEW"));
            // Same compares instances: the new node under the IOSERVER2 branch must be the one
            // selected.
            Assert.Same(Node("IOSERVER2", "IONEW"), window.SelectedNode);
        }

        [Fact]
        public void WelcomeRefusesBlankNamesAndOtherRecordsAndOffersADeviceRecordForReuse()
        {
            Start();
            DialogAnswers answers;
            using (answers = new DialogAnswers(wizard =>
            {
                // A single space counts as blank; the expected message is Seen[1].
                Type(wizard, "logicalDeviceName", " ");
                Press(wizard, Next);
                // ATCAI already names a record not made for a device (Seen[2]), so the wizard
                // stays on Welcome.
                Type(wizard, "logicalDeviceName", "ATCAI");
                Press(wizard, Next);
                Assert.True(Showing(wizard, "wizardPageWelcome"));
                // IOSPARE has a device record but is not in the devices file. After the message in
                // Seen[3], the wizard goes on to the connection page with that record to reuse.
                Type(wizard, "logicalDeviceName", "IOSPARE");
                Press(wizard, Next);
                Assert.True(Showing(wizard, "wizardConnectionPage"));

                // Back on Welcome by its stage, a new name is no longer taken for a reused record.
                ClickStage(wizard, 0);
                Type(wizard, "logicalDeviceName", "IONEW");
                Press(wizard, Next);
                Type(wizard, "primaryServerNode", "IOSERVER1");
                Press(wizard, "Discover");
                Pick(wizard, "CIMIO_OPC");
                Press(wizard, Next);
                // The second action adds a device record, so IONEW is not treated as the reused
                // IOSPARE; the expected text ends with a space.
                Assert.Equal("2. Add InfoPlus.21 device record ", Named<ListBox>(wizard, "actionsList").Items.Cast<string>().Last());

                // Nor is a new name taken for a redundant device in the file entered before it.
                ClickStage(wizard, 0);
                Type(wizard, "logicalDeviceName", "IOREDUND");
                Press(wizard, Next);
                // Entering a redundant device sets the redundancy box from its definition; Seen[4]
                // holds the message for names already in the file.
                Assert.True(Named<CheckBox>(wizard, "enableRedundant").Checked);
                ClickStage(wizard, 0);
                Type(wizard, "logicalDeviceName", "IONEW");
                Press(wizard, Next);
                // Unchecked before Next, so the summary's first action adds IONEW as a new device.
                Named<CheckBox>(wizard, "enableRedundant").Checked = false;
                Press(wizard, Next);
                Assert.Equal("1. Add logical device IONEW", Named<ListBox>(wizard, "actionsList").Items[0]);
                Press(wizard, "Cancel");
            }, Click("OK"), Click("OK"), Click("OK"), Click("OK"), Click("OK")))
                Run(Node(), "Add new connection...");
            Assert.Equal("Logical device can't be blank\n", answers.Seen[1]);
            Assert.Equal("A record NOT defined by IoDevRecDef exists with the logical device name entered\n", answers.Seen[2]);
            Assert.StartsWith("IOSPARE is NOT in the cimio_logical_devices.def file.\nRecord IOSPARE exists", answers.Seen[3]);
            // The two spaces between "is" and "in" are part of the expected text.
            Assert.StartsWith("IOREDUND is  in the cimio_logical_devices.def file.", answers.Seen[4]);
            Assert.Equal(5, answers.Seen.Count);
            // Three devices, as at the start: the cancelled wizard changed nothing.
            Assert.Equal(3, CimioApi.ListLogicalDevice().Count);
        }

        [Fact]
        public void ConfigureRefusesNoServiceAnUnreachableOneAndMismatchedRedundantPorts()
        {
            Start();
            DialogAnswers answers;
            using (answers = new DialogAnswers(wizard =>
            {
                Type(wizard, "logicalDeviceName", "IONEW");
                Press(wizard, Next);
                // Discover on NOWHERE finds no server (Seen[1]), so the following Next has none
                // picked (Seen[2]).
                Type(wizard, "primaryServerNode", "NOWHERE");
                Press(wizard, "Discover");
                Press(wizard, Next);
                Type(wizard, "primaryServerNode", "IOSERVER1");
                Press(wizard, "Discover");
                // CIMIO_DDE is listed on IOSERVER1 but cannot be connected to (Seen[3]).
                Pick(wizard, "CIMIO_DDE");
                Press(wizard, Next);
                Pick(wizard, "CIMIO_SIM");
                Named<CheckBox>(wizard, "enableRedundant").Checked = true;
                // The same computer as the primary is refused for redundancy (Seen[4]).
                Type(wizard, "redundantNode", "IOSERVER1");
                Press(wizard, Next);
                // IOSERVER2 is accepted as a computer, but its ports for CIMIO_SIM differ from the
                // primary's. One message (Seen[5]) names both the DLGP and History services, and
                // the page stays.
                Type(wizard, "redundantNode", "IOSERVER2");
                Press(wizard, Next);
                Assert.True(Showing(wizard, "wizardConnectionPage"));

                // A backup computer that reports its ports needs no matching ports.
                Type(wizard, "primaryServerNode", "IOSERVER2");
                Press(wizard, "Discover");
                Pick(wizard, "CIMIO_SIM");
                Type(wizard, "redundantNode", "IOSERVER1");
                // With the roles swapped, the ports check passes and the summary shows.
                Press(wizard, Next);
                Assert.True(Showing(wizard, "wizardSummary"));
                Press(wizard, "Cancel");
            }, Click("OK"), Click("OK"), Click("OK"), Click("OK"), Click("OK")))
                Run(Node(), "Add new connection...");
            // Skip(1) passes over Seen[0], the first entry recorded when the wizard runs.
            Assert.Equal(new[] { "No CIMIO server found", "A Cim-IO server must be selected\n", "Can't connect to Cim-IO server CIMIO_DDE in node IOSERVER1\n",
                "Redundancy server computer should different from primary server computer\n" }, answers.Seen.Skip(1).Take(4));
            Assert.Contains("DLGP service CIMIO_SIM ports don't match 12021 in IOSERVER1", answers.Seen[5]);
            Assert.Contains("History service CIMIO_SIM_HIST ports don't match", answers.Seen[5]);
            // Six in all: the first entry and the five refusals, one per OK answer.
            Assert.Equal(6, answers.Seen.Count);
        }

        [Fact]
        public void ModifyConfirmsAndRedefinesTheDeviceInTheWizard()
        {
            Start();
            DialogAnswers answers;
            // The first answer is the Yes to the confirmation in Seen[0]; the wizard then opens
            // with IOTEST's current definition filled in.
            using (answers = new DialogAnswers(Click("Yes"), wizard =>
            {
                Assert.Equal("IOTEST", Named<TextBox>(wizard, "logicalDeviceName").Text);
                Press(wizard, Next);
                Assert.Equal("CIMIO_OPC", Named<ListView>(wizard, "serverListView").SelectedItems[0].Text);
                Pick(wizard, "CIMIO_SIM");
                Press(wizard, Next);
                // The summary now names a modification rather than an addition.
                Assert.Equal("1. Modify logical device IOTEST", Named<ListBox>(wizard, "actionsList").Items[0]);
                Press(wizard, Next);
                Press(wizard, "Finish");
            }, Click("OK")))
                Run(Node("IOSERVER1", "IOTEST"), "Modify");
            Assert.Equal("Are you sure you want to modify connection IOTEST ?", answers.Seen[0]);
            Assert.Equal("CIMIO_SIM", CimioApi.ListLogicalDevice().Single(device => device.Name == "IOTEST").PrimaryService);
            // The branch listed IOTEST before IOSIM at start; after the change, IOTEST is expected
            // last.
            Assert.Equal(new[] { "IOSIM", "IOTEST" }, Names(Node("IOSERVER1")));
        }

        [Fact]
        public void ModifyKeepsTheDeviceWhenTheWizardIsCancelledOrItsRecordCannotBeMade()
        {
            Start();
            DialogAnswers answers;
            using (answers = new DialogAnswers(Click("Yes"), wizard =>
            {
                Press(wizard, Next);
                // Turning off redundancy on a redundant device brings the message in Seen[3], and
                // CIMIO_DDE brings the connection refusal in Seen[4]. Cancelling must leave the
                // device redundant.
                Named<CheckBox>(wizard, "enableRedundant").Checked = false;
                Pick(wizard, "CIMIO_DDE");
                Press(wizard, Next);
                Press(wizard, "Cancel");
            }, Click("OK"), Click("OK"), Click("OK")))
                Run(Node("Redundant Devices", "IOREDUND"), "Modify");
            Assert.StartsWith("Device IOREDUND currently is  redundant", answers.Seen[3]);
            Assert.Equal("Can't connect to Cim-IO server CIMIO_DDE in node IOSERVER1\n", answers.Seen[4]);
            Assert.True(CimioApi.ListLogicalDevice().Single(device => device.Name == "IOREDUND").BeRedundant);

            // IOTEST has no device record, and a record of that name appears before the last step.
            Edit("historian.txt", "record 100 2 IOTEST", "");
            // The root is refreshed so the snap-in reads the edited historian file before Modify
            // runs.
            window.RunRefresh(Node());
            using (new DialogAnswers(Click("Yes"), wizard =>
            {
                Press(wizard, Next);
                Type(wizard, "primaryServerNode", "IOSERVER1");
                Press(wizard, "Discover");
                Pick(wizard, "CIMIO_SIM");
                Press(wizard, Next);
                // Added between Summary and the last Next, so the record name is already taken
                // when the wizard tries to create it.
                File.AppendAllText(SiteFile("historian.txt"), "record 300 3 IOTEST\n");
                Press(wizard, Next);
                Assert.Equal("Create InfoPlus.21 device record failed.", Named<Label>(wizard, "progressMainStatus").Text);
                Press(wizard, "Cancel");
            }))
                Run(Node("IOSERVER1", "IOTEST"), "Modify");
            // The failed create and the Cancel leave IOTEST on CIMIO_OPC.
            Assert.Equal("CIMIO_OPC", CimioApi.ListLogicalDevice().Single(device => device.Name == "IOTEST").PrimaryService);
        }

        [Fact]
        public void DeleteConfirmsAndRemovesDeviceRecordNodeAndEmptiedBranch()
        {
            Start();
            // No answers the first confirmation, Yes the second.
            using (new DialogAnswers(Click("No"), Click("Yes")))
            {
                Run(Node("Redundant Devices", "IOREDUND"), "Delete");
                // Declining leaves the node in place.
                Assert.NotNull(Node("Redundant Devices", "IOREDUND"));
                Run(Node("Redundant Devices", "IOREDUND"), "Delete");
            }
            // The Redundant Devices branch goes once its only device is deleted.
            Assert.Equal(new[] { "IOSERVER1" }, Names(Node()));
            Assert.DoesNotContain(CimioApi.ListLogicalDevice(), device => device.Name == "IOREDUND");
            Assert.False(CimioApi.DoesTagAlreadyExist("IOREDUND"));
        }

        [Fact]
        public void ModifyAndDeleteAreRefusedOutsideTheCollaborativePrimaryAndOffWhileTheHistorianIsStopped()
        {
            // Changing collaborative from -1 to 2 is expected to put this node out of the primary
            // role.
            Edit("historian.txt", "collaborative -1", "collaborative 2");
            Start();
            ScopeNode device = Node("IOSERVER1", "IOSIM");
            DialogAnswers answers;
            using (answers = new DialogAnswers(Click("OK"), Click("OK")))
            {
                Run(device, "Delete");
                Run(device, "Modify");
            }
            // Distinct folds the two identical refusals into one; the count on the next line keeps
            // both.
            Assert.Equal(new[] { "Node must be set to the primary in collaborative first." }, answers.Seen.Distinct());
            Assert.Equal(2, answers.Seen.Count);
            // Neither refused action changed the three devices.
            Assert.Equal(3, CimioApi.ListLogicalDevice().Count);

            // With the historian stopped, a refresh of one device is expected to disable its
            // actions and the root's add action too.
            Edit("historian.txt", "running yes", "running no");
            window.RunRefresh(device);
            Assert.False(ActionOf(device, "Delete").Enabled);
            Assert.False(ActionOf(device, "Modify").Enabled);
            Assert.False(ActionOf(Node(), "Add new connection...").Enabled);
        }

        [Fact]
        public void RefreshReadsStatusesAndTheDevicesFileAgain()
        {
            Start();
            ScopeNode simulator = Node("IOSERVER1", "IOSIM");
            ScopeNode redundant = Node("Redundant Devices", "IOREDUND");
            Assert.Equal(new[] { 1, 0 }, new[] { simulator.ImageIndex, redundant.ImageIndex });
            Edit("computers/IOSERVER1.txt", "simulator | Stopped", "simulator | Running");
            Edit("computers/IOSERVER2.txt", "CIMIO_OPC | OPC service | Running", "CIMIO_OPC | OPC service | Stopped");
            // Each node gets its own refresh after the stub files are edited, before the indices
            // are read again.
            window.RunRefresh(simulator);
            window.RunRefresh(redundant);
            Assert.Equal(new[] { 0, 6 }, new[] { simulator.ImageIndex, redundant.ImageIndex });

            // A device line in the same " | " form; a root refresh is expected to read it and add
            // IOLATE under the IOSERVER2 branch.
            File.AppendAllText(SiteFile("etc/cimio_logical_devices.def"), "IOLATE | IOSERVER2 | CIMIO_OPC | CIMIO_OPC_HIST\n");
            window.RunRefresh(Node());
            Assert.NotNull(Node("IOSERVER2", "IOLATE"));
        }

        [Fact]
        public void AboutShowsTheProgramsNameAndVersion()
        {
            Start();
            DialogAnswers answers;
            using (answers = new DialogAnswers(about =>
            {
                // The about dialog is checked by its labels and closed with its OK button inside
                // the answer.
                Assert.NotNull(Find<Label>(about, label => label.Text == "Connection Manager"));
                Assert.NotNull(Find<Label>(about, label => label.Text.StartsWith("Version ")));
                Press(about, "OK");
            }))
                Run(Node(), "About Cim-IO Connection Manager...");
            Assert.Equal(new[] { "About Connection Manager" }, answers.Seen);
        }

        [Fact]
        public void DeviceViewListsItsServersAndActivatingAListedDeviceSelectsItsNode()
        {
            Start();
            // Selecting a device node shows that device's own view; its first list row is for the
            // primary server.
            window.SelectNode(Node("Redundant Devices", "IOREDUND"));
            Assert.Equal(new[] { "Primary IOSERVER1 CIMIO_OPC OPC service Running 12001 CIMIO_OPC_HIST 12002" },
                Rows(Find<ListView>(window.CurrentView.Control, list => true)).Take(1));

            // Back at the root, activating a row of the device list is expected to select that
            // device's node.
            window.SelectNode(Node());
            ListView devices = Named<ListView>(window, "logicalDeviceListView");
            devices.Items.Cast<ListViewItem>().First(item => item.Text == "IOSIM").Selected = true;
            // OnItemActivate is raised directly, since a real activation would need a double-click
            // or Enter on the list.
            Raise(devices, "OnItemActivate", EventArgs.Empty);
            Assert.Same(Node("IOSERVER1", "IOSIM"), window.SelectedNode);
        }
    }
}
