// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: a view shown in the console for the selected node.
using System;

namespace Microsoft.ManagementConsole
{
    /// <summary>A view of a scope node; the console creates it and sets ScopeNode and SnapIn.</summary>
    public abstract class View
    {
        /// <summary>The node this view shows.</summary>
        public ScopeNode ScopeNode { get; internal set; }

        public SnapIn SnapIn { get; internal set; }

        /// <summary>Selects the node in the console's tree, which then shows its view.</summary>
        public void SelectScopeNode(ScopeNode node)
        {
            if (SnapIn == null || SnapIn.Window == null)
            {
                throw new InvalidOperationException("The view is not shown in a console window.");
            }
            SnapIn.Window.SelectNode(node);
        }
    }
}
