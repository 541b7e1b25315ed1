using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelneLia.CIMIO.API;
using Xunit;
using static Cimio.Tests.DialogAnswers;

namespace Cimio.Tests
{
    /// <summary>The tabs of the root node's configuration form, in the console window.</summary>
    public class ConfigurationFormTests : ConsoleTest
    {
        private Control Form { get { return window.CurrentView.Control; } }

        private void Tab(string page)
        {
            TabControl tabs = Named<TabControl>(Form, "clientConfigurationTab");
            tabs.SelectedTab = tabs.TabPages[page];
        }

        /// <summary>Selects another node and the root again, so the root gets a new form.</summary>
        private void Reopen()
        {
            window.SelectNode(Node("IOSERVER1"));
            window.SelectNode(Node());
        }

        private static string[] Entries(TreeNode group) { return group.Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray(); }

        [Fact]
        public void VariablesLoadFromTheEnvironmentAndSavedChangesAreReadBackByANewForm()
        {
            Environment.SetEnvironmentVariable("CIMIOPingFrequency", "25");
            Start();
            Assert.Equal("25", Named<TextBox>(Form, "CIMIOPingFrequency").Text);
            Assert.False(Named<Button>(Form, "savevariablesettings").Enabled);
            Named<CheckBox>(Form, "CIMIOChangeoverStandbyCleanup").Checked = true;
            Named<ComboBox>(Form, "CIMIOChangeoverTimeout").SelectedIndex = 3;
            Press(Form, "Save Configuration");
            Assert.Equal(new[] { "1", "100" }, new[] { "CIMIOChangeoverStandbyCleanup", "CIMIOChangeoverTimeout" }.Select(Environment.GetEnvironmentVariable));

            Reopen();
            Assert.True(Named<CheckBox>(Form, "CIMIOChangeoverStandbyCleanup").Checked);
            Assert.Equal(3, Named<ComboBox>(Form, "CIMIOChangeoverTimeout").SelectedIndex);
        }

        [Fact]
        public void DiagnosticsGroupTheEntriesEditThemInTheFiltersAndSaveTheFile()
        {
            Start();
            Tab("diagnosticPage");
            TreeView tree = Named<TreeView>(Form, "logEntryTreeView");
            Assert.Equal(new[] { "Application", "Category", "Device", "ID", "Task" }, tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
            Assert.Equal(new[] { "Device, IOTEST = ON", "Device_log, IOTEST = io.log" }, Entries(tree.Nodes[2]));

            DialogAnswers answers;
            using (answers = new DialogAnswers(filter =>
            {
                ComboBox name = Named<ComboBox>(filter, "targetName");
                Assert.Equal(new[] { "IOTEST", "IOREDUND", "IOSIM" }, name.Items.Cast<string>());
                name.Text = "IOSIM";
                Named<RadioButton>(filter, "logon").Checked = true;
                Named<CheckBox>(filter, "useSeparateLog").Checked = true;
                Press(filter, "Add/Update");
                Press(filter, "OK");
            }, filter =>
            {
                Named<ListBox>(filter, "filterList").SelectedIndex = 0;
                Named<RadioButton>(filter, "logon").Checked = true;
                Press(filter, "Add/Update");
                Press(filter, "OK");
            }))
            {
                tree.SelectedNode = tree.Nodes[2];
                Press(Form, "Add/Update");
                tree.SelectedNode = tree.Nodes[1];
                Press(Form, "Add/Update");
            }
            Assert.Equal(new[] { "Device Filter", "Category Filter" }, answers.Seen);
            Assert.Equal(new[] { "Category, CONNECT = ON" }, Entries(tree.Nodes[1]));
            Assert.Equal(new[] { "Device, IOTEST = ON", "Device_log, IOTEST = io.log", "Device, IOSIM = ON", "Device_log, IOSIM = IOSIM.log" }, Entries(tree.Nodes[2]));

            tree.SelectedNode = tree.Nodes[0].Nodes[2];
            Press(Form, "Remove");
            Named<TextBox>(Form, "diagDefaultLog").Text = "other.log";
            Press(Form, "Save Configuration");
            string saved = File.ReadAllText(CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG");
            Assert.Contains("DefaultLog = other.log", saved);
            Assert.Contains("Device_log, IOSIM = IOSIM.log", saved);
            Assert.Contains("Category, CONNECT = ON", saved);
            Assert.DoesNotContain("IP21CLIENT", saved);
        }

        [Fact]
        public void AChangeMadeOutsideTheFormOffersAReloadButItsOwnSaveDoesNot()
        {
            Start();
            Tab("diagnosticPage");
            string path = CIMIOEnvironment.CIMIOETC + "CIMIO_DIAG.CFG";
            DialogAnswers answers;
            using (answers = new DialogAnswers(Click("Yes")))
            {
                Named<TextBox>(Form, "diagLogSize").Text = "20";
                Press(Form, "Save Configuration");
                Until(() => false);
                Assert.Empty(answers.Seen);

                File.AppendAllText(path, "Task, T1 = ON\n");
                Until(() => answers.Seen.Count > 0);
            }
            Assert.Equal(new[] { "Diagnostic logging configurations have been changed outside, would you like to reload it ?" }, answers.Seen);
            Assert.Equal(new[] { "Task, T1 = ON" }, Entries(Named<TreeView>(Form, "logEntryTreeView").Nodes[4]));
            Assert.Contains("MaxLogSize = 20", File.ReadAllText(path));
        }

        [Fact]
        public void ChecksumAndExcludedNodesReachTheEnvironmentAtOnce()
        {
            Start();
            Tab("checksumPage");
            Named<CheckBox>(Form, "enableChecksum").Checked = true;
            Assert.Equal(1, CIMIOEnvironment.CIMIOChecksum);
            Named<TextBox>(Form, "excludedNodeName").Text = "NODEA";
            Press(Form, "Add");
            Assert.Equal(new[] { "NODEA" }, CIMIOEnvironment.CIMIOExcludedNodes);
            Named<ListBox>(Form, "excludeNodeList").SelectedIndex = 0;
            Press(Form, "Remove");
            Assert.Empty(CIMIOEnvironment.CIMIOExcludedNodes);
        }

        [Fact]
        public void ManagerParametersAreSavedOnlyInRangeAndShownAgain()
        {
            Start();
            Tab("managerParametersPage");
            TextBox timeout = Named<TextBox>(Form, "CimioMgrTimeout");
            string value = timeout.Text == "45" ? "46" : "45";
            KeyPressEventArgs letter = new KeyPressEventArgs('x');
            Raise(timeout, "OnKeyPress", letter);
            Assert.True(letter.Handled);
            timeout.Text = "5";
            Assert.False(Named<Button>(Form, "saveMgrParameters").Enabled);
            timeout.Text = value;
            Press(Form, "Save Configuration");
            Assert.Equal(int.Parse(value) * 10, CIMIOEnvironment.CIMIOMgrTimeout);

            Reopen();
            Assert.Equal(value, Named<TextBox>(Form, "CimioMgrTimeout").Text);
        }
    }
}
