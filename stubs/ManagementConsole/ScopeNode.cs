// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: a node of the scope tree, its children, views and actions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    /// <summary>A node of the scope tree shown on the left of the console.</summary>
    public class ScopeNode
    {
        private string displayName;
        private readonly ScopeNodeCollection children;
        private readonly ViewDescriptionCollection viewDescriptions = new ViewDescriptionCollection();
        private readonly ActionsPaneItemCollection actionsPaneItems;

        public ScopeNode()
        {
            children = new ScopeNodeCollection(this);
            actionsPaneItems = new ActionsPaneItemCollection(this);
        }

        public string DisplayName
        {
            get { return displayName; }
            set
            {
                displayName = value;
                NotifyChanged();
            }
        }

        /// <summary>The child nodes; adding or inserting a node makes this node its Parent.</summary>
        public ScopeNodeCollection Children
        {
            get { return children; }
        }

        /// <summary>The node whose Children hold this node, or null.</summary>
        public ScopeNode Parent { get; internal set; }

        public int ImageIndex { get; set; }

        public int SelectedImageIndex { get; set; }

        public StandardVerbs EnabledStandardVerbs { get; set; }

        /// <summary>The views this node offers; the console shows the one at DefaultIndex.</summary>
        public ViewDescriptionCollection ViewDescriptions
        {
            get { return viewDescriptions; }
        }

        /// <summary>The actions shown for this node while it is selected.</summary>
        public ActionsPaneItemCollection ActionsPaneItems
        {
            get { return actionsPaneItems; }
        }

        public string HelpTopic { get; set; }

        /// <summary>
        /// The snap-in whose RootNode is at the top of this node's tree, or null while the tree
        /// is not (yet) under a snap-in.
        /// </summary>
        public SnapIn SnapIn
        {
            get
            {
                ScopeNode top = this;
                while (top.Parent != null)
                {
                    top = top.Parent;
                }
                SnapIn owner = top.OwnerSnapIn;
                return owner != null && owner.RootNode == top ? owner : null;
            }
        }

        /// <summary>Set on the root node by SnapIn.RootNode.</summary>
        internal SnapIn OwnerSnapIn { get; set; }

        /// <summary>Called by the console for the Refresh verb.</summary>
        protected virtual void OnRefresh(AsyncStatus status)
        {
        }

        /// <summary>Called by the console when one of this node's actions is run.</summary>
        protected virtual void OnAction(Action action, AsyncStatus status)
        {
        }

        internal void InvokeRefresh(AsyncStatus status)
        {
            OnRefresh(status);
        }

        internal void InvokeAction(Action action, AsyncStatus status)
        {
            OnAction(action, status);
        }

        /// <summary>Tells the window, if any, that this node's tree has changed.</summary>
        internal void NotifyChanged()
        {
            NotifyChanged(SnapIn);
        }

        internal static void NotifyChanged(SnapIn snapIn)
        {
            if (snapIn != null && snapIn.Window != null)
            {
                snapIn.Window.TreeChanged();
            }
        }
    }

    /// <summary>The children of a scope node; it keeps each child's Parent.</summary>
    public class ScopeNodeCollection : IEnumerable<ScopeNode>
    {
        private readonly ScopeNode owner;
        private readonly List<ScopeNode> items = new List<ScopeNode>();

        internal ScopeNodeCollection(ScopeNode owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(ScopeNode node)
        {
            Insert(items.Count, node);
        }

        public void Insert(int index, ScopeNode node)
        {
            items.Insert(index, node);
            node.Parent = owner;
            owner.NotifyChanged();
        }

        public bool Remove(ScopeNode node)
        {
            if (node == null || !items.Remove(node))
            {
                return false;
            }
            node.Parent = null;
            owner.NotifyChanged();
            return true;
        }

        public void Clear()
        {
            foreach (ScopeNode node in items)
            {
                node.Parent = null;
            }
            items.Clear();
            owner.NotifyChanged();
        }

        public IEnumerator<ScopeNode> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
