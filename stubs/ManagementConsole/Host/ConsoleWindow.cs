// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// The console window: the scope tree on the left, the selected node's view in the middle and its
// actions on the right. Tests can drive it through SelectNode, RunAction and RunRefresh, which
// are what a click in the tree and the action buttons do.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Host
{
    /// <summary>A plain console window hosting one snap-in.</summary>
    public class ConsoleWindow : Form
    {
        private readonly SnapIn snapIn;
        private readonly TreeView tree;
        private readonly Panel viewPane;
        private readonly Label actionsHeader;
        private readonly FlowLayoutPanel actionsPane;
        private readonly ToolTip toolTip = new ToolTip { ShowAlways = true };

        private readonly Dictionary<ScopeNode, TreeNode> treeNodes = new Dictionary<ScopeNode, TreeNode>();
        private ScopeNode selectedNode;
        private List<ScopeNode> selectedAncestors = new List<ScopeNode>();
        private FormView currentView;
        private bool updatingTree;
        private bool syncPending;

        public ConsoleWindow(SnapIn snapIn)
        {
            this.snapIn = snapIn;

            Text = "Management Console";
            ClientSize = new Size(1200, 760);
            StartPosition = FormStartPosition.CenterScreen;

            tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.AfterSelect += Tree_AfterSelect;

            viewPane = new Panel();
            viewPane.Dock = DockStyle.Fill;

            actionsHeader = new Label();
            actionsHeader.Dock = DockStyle.Top;
            actionsHeader.Height = 28;
            actionsHeader.TextAlign = ContentAlignment.MiddleLeft;
            actionsHeader.Font = new Font(Font, FontStyle.Bold);
            actionsHeader.BackColor = SystemColors.ControlDark;
            actionsHeader.ForeColor = SystemColors.ControlLightLight;

            actionsPane = new FlowLayoutPanel();
            actionsPane.Dock = DockStyle.Fill;
            actionsPane.FlowDirection = FlowDirection.TopDown;
            actionsPane.WrapContents = false;
            actionsPane.AutoScroll = true;
            actionsPane.Padding = new Padding(4);

            SplitContainer right = new SplitContainer();
            right.Dock = DockStyle.Fill;
            right.FixedPanel = FixedPanel.Panel2;
            right.Panel1.Controls.Add(viewPane);
            right.Panel2.Controls.Add(actionsPane);
            right.Panel2.Controls.Add(actionsHeader);

            SplitContainer main = new SplitContainer();
            main.Dock = DockStyle.Fill;
            main.FixedPanel = FixedPanel.Panel1;
            main.Panel1.Controls.Add(tree);
            main.Panel2.Controls.Add(right);
            Controls.Add(main);

            // Pane widths are set once the containers have their size.
            main.SplitterDistance = 260;
            right.SplitterDistance = Math.Max(100, ClientSize.Width - 260 - 270);

            snapIn.Window = this;
            Sync();
        }

        /// <summary>The snap-in this window shows.</summary>
        public SnapIn SnapIn
        {
            get { return snapIn; }
        }

        /// <summary>The node selected in the tree.</summary>
        public ScopeNode SelectedNode
        {
            get { return selectedNode; }
        }

        /// <summary>The view shown for the selected node, or null.</summary>
        public FormView CurrentView
        {
            get { return currentView; }
        }

        /// <summary>Selects a node of the snap-in's tree and shows its default view.</summary>
        public void SelectNode(ScopeNode node)
        {
            if (!IsInTree(node))
            {
                throw new ArgumentException("The scope node '" + node.DisplayName + "' is not in the console's tree.", "node");
            }
            if (!treeNodes.ContainsKey(node))
            {
                RebuildTree();
            }
            ShowNode(node);
        }

        /// <summary>
        /// What an action button does: runs the node's OnAction (nothing when the action is
        /// disabled), then shows the tree and actions as they now are.
        /// </summary>
        public void RunAction(ScopeNode node, Action action)
        {
            if (!action.Enabled)
            {
                return;
            }
            try
            {
                node.InvokeAction(action, new AsyncStatus());
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            Sync();
        }

        /// <summary>
        /// What the Refresh button does: runs the node's OnRefresh (nothing when the node does not
        /// enable Refresh), then shows the tree and actions as they now are.
        /// </summary>
        public void RunRefresh(ScopeNode node)
        {
            if ((node.EnabledStandardVerbs & StandardVerbs.Refresh) == 0)
            {
                return;
            }
            try
            {
                node.InvokeRefresh(new AsyncStatus());
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            Sync();
        }

        /// <summary>
        /// Called when nodes or actions change outside an action (e.g. from a view's control):
        /// the window catches up once the current event has been handled.
        /// </summary>
        internal void TreeChanged()
        {
            if (syncPending || updatingTree || IsDisposed || !IsHandleCreated)
            {
                return;
            }
            syncPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                if (syncPending && !IsDisposed)
                {
                    Sync();
                }
            });
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            CloseView();
            if (snapIn.Window == this)
            {
                snapIn.Window = null;
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Rebuilds the tree from RootNode and keeps the selection on the same node, or on its
        /// nearest ancestor still in the tree, or on the root.
        /// </summary>
        private void Sync()
        {
            syncPending = false;
            ScopeNode root = snapIn.RootNode;
            Text = root != null && !string.IsNullOrEmpty(root.DisplayName)
                ? "Management Console - " + root.DisplayName
                : "Management Console";
            RebuildTree();

            ScopeNode target = null;
            if (selectedNode != null && IsInTree(selectedNode))
            {
                target = selectedNode;
            }
            else
            {
                foreach (ScopeNode ancestor in selectedAncestors)
                {
                    if (IsInTree(ancestor))
                    {
                        target = ancestor;
                        break;
                    }
                }
            }
            ShowNode(target ?? root);
        }

        private bool IsInTree(ScopeNode node)
        {
            ScopeNode top = node;
            while (top.Parent != null)
            {
                top = top.Parent;
            }
            return top == snapIn.RootNode;
        }

        private void RebuildTree()
        {
            updatingTree = true;
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear();
                treeNodes.Clear();
                if (snapIn.RootNode != null)
                {
                    tree.Nodes.Add(BuildTreeNode(snapIn.RootNode));
                }
                tree.ExpandAll();
            }
            finally
            {
                tree.EndUpdate();
                updatingTree = false;
            }
        }

        private TreeNode BuildTreeNode(ScopeNode node)
        {
            TreeNode treeNode = new TreeNode(node.DisplayName ?? string.Empty);
            treeNode.Tag = node;
            treeNodes[node] = treeNode;
            foreach (ScopeNode child in node.Children)
            {
                treeNode.Nodes.Add(BuildTreeNode(child));
            }
            return treeNode;
        }

        /// <summary>Shows the node's view (unless it already is shown), tree selection and actions.</summary>
        private void ShowNode(ScopeNode node)
        {
            if (node != selectedNode)
            {
                CloseView();
                selectedNode = node;
                selectedAncestors = new List<ScopeNode>();
                if (node != null)
                {
                    for (ScopeNode ancestor = node.Parent; ancestor != null; ancestor = ancestor.Parent)
                    {
                        selectedAncestors.Add(ancestor);
                    }
                    OpenView(node);
                }
            }

            TreeNode treeNode;
            updatingTree = true;
            try
            {
                tree.SelectedNode = selectedNode != null && treeNodes.TryGetValue(selectedNode, out treeNode) ? treeNode : null;
            }
            finally
            {
                updatingTree = false;
            }
            ShowActions();
        }

        /// <summary>Creates the node's default view, initializes it and shows its control.</summary>
        private void OpenView(ScopeNode node)
        {
            if (node.ViewDescriptions.Count == 0)
            {
                return;
            }
            FormView view = null;
            try
            {
                FormViewDescription description = node.ViewDescriptions[node.ViewDescriptions.DefaultIndex];
                view = (FormView)Activator.CreateInstance(description.ViewType);
                view.ScopeNode = node;
                view.SnapIn = snapIn;
                view.ControlType = description.ControlType;
                currentView = view;
                view.InvokeInitialize(new AsyncStatus());
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            // The view may have selected another node while initializing; then it is closed.
            if (view != null && currentView == view && view.Control != null)
            {
                view.Control.Dock = DockStyle.Fill;
                viewPane.Controls.Add(view.Control);
            }
        }

        private void CloseView()
        {
            FormView view = currentView;
            if (view == null)
            {
                return;
            }
            currentView = null;
            try
            {
                view.InvokeShutdown(new SyncStatus());
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            if (view.Control != null)
            {
                viewPane.Controls.Remove(view.Control);
                DisposeLater(view.Control);
            }
        }

        private void ShowActions()
        {
            ScopeNode node = selectedNode;
            toolTip.RemoveAll();
            List<Control> old = new List<Control>();
            foreach (Control control in actionsPane.Controls)
            {
                old.Add(control);
            }
            actionsPane.Controls.Clear();
            foreach (Control control in old)
            {
                DisposeLater(control);
            }

            actionsHeader.Text = node != null ? " " + node.DisplayName : string.Empty;
            if (node == null)
            {
                return;
            }
            foreach (Action action in node.ActionsPaneItems)
            {
                Action clicked = action;
                Button button = NewActionButton(action.DisplayName, action.Description);
                button.Enabled = action.Enabled;
                button.Click += delegate { RunAction(node, clicked); };
                actionsPane.Controls.Add(button);
            }
            if ((node.EnabledStandardVerbs & StandardVerbs.Refresh) != 0)
            {
                Button refresh = NewActionButton("Refresh", "Refresh");
                refresh.Click += delegate { RunRefresh(node); };
                actionsPane.Controls.Add(refresh);
            }
        }

        private Button NewActionButton(string text, string description)
        {
            Button button = new Button();
            button.Text = text ?? string.Empty;
            button.TextAlign = ContentAlignment.MiddleLeft;
            button.Width = 240;
            button.Height = 28;
            if (!string.IsNullOrEmpty(description))
            {
                toolTip.SetToolTip(button, description);
            }
            return button;
        }

        /// <summary>
        /// Disposes a control after the current event: the control being removed may be the one
        /// whose event is running (an action button, or a view's control selecting another node).
        /// </summary>
        private void DisposeLater(Control control)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke((MethodInvoker)control.Dispose);
            }
            else
            {
                control.Dispose();
            }
        }

        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (updatingTree || e.Node == null)
            {
                return;
            }
            ScopeNode node = e.Node.Tag as ScopeNode;
            if (node == null)
            {
                return;
            }
            try
            {
                ShowNode(node);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>Shows an exception from the snap-in in a message box, as the console does.</summary>
        internal void ShowError(Exception ex)
        {
            ShowError(this, ex);
        }

        internal static void ShowError(Form window, Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            if (window != null && !window.IsDisposed && window.Visible)
            {
                MessageBox.Show(window, ex.Message, "Snap-in error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(ex.Message, "Snap-in error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
