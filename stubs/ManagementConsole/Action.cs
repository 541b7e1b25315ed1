// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: an action a node offers, and a node's list of them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.ManagementConsole
{
    /// <summary>An action shown as a button while its node is selected.</summary>
    public class Action
    {
        private string displayName;
        private string description;
        private bool enabled = true;

        public Action(string displayName, string description, int imageIndex, object tag)
        {
            this.displayName = displayName;
            this.description = description;
            ImageIndex = imageIndex;
            Tag = tag;
        }

        public string DisplayName
        {
            get { return displayName; }
            set
            {
                displayName = value;
                Changed();
            }
        }

        /// <summary>Shown as the action's tooltip.</summary>
        public string Description
        {
            get { return description; }
            set
            {
                description = value;
                Changed();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Changed();
            }
        }

        public int ImageIndex { get; set; }

        public object Tag { get; set; }

        /// <summary>The node whose ActionsPaneItems hold this action.</summary>
        internal ScopeNode Owner { get; set; }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.NotifyChanged();
            }
        }
    }

    /// <summary>The actions of a scope node, in the order they are shown.</summary>
    public class ActionsPaneItemCollection : IEnumerable<Action>
    {
        private readonly ScopeNode owner;
        private readonly List<Action> items = new List<Action>();

        internal ActionsPaneItemCollection(ScopeNode owner)
        {
            this.owner = owner;
        }

        public void Add(Action action)
        {
            items.Add(action);
            action.Owner = owner;
            owner.NotifyChanged();
        }

        public IEnumerator<Action> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
