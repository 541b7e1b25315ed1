// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: a snap-in owns the root of its scope tree and reaches
// the console through Console.
using Microsoft.ManagementConsole.Host;

namespace Microsoft.ManagementConsole
{
    /// <summary>A snap-in: the console creates one and shows the tree under RootNode.</summary>
    public abstract class SnapIn
    {
        private ScopeNode rootNode;
        private readonly Microsoft.ManagementConsole.Advanced.Console console;

        protected SnapIn()
        {
            console = new Microsoft.ManagementConsole.Advanced.Console(this);
        }

        /// <summary>The top of the scope tree; every node below it reports this snap-in.</summary>
        public ScopeNode RootNode
        {
            get { return rootNode; }
            set
            {
                if (rootNode != null && rootNode.OwnerSnapIn == this)
                {
                    rootNode.OwnerSnapIn = null;
                }
                rootNode = value;
                if (rootNode != null)
                {
                    rootNode.OwnerSnapIn = this;
                }
                ScopeNode.NotifyChanged(this);
            }
        }

        /// <summary>The console hosting this snap-in, for dialogs shown over its window.</summary>
        public Microsoft.ManagementConsole.Advanced.Console Console
        {
            get { return console; }
        }

        /// <summary>The window showing this snap-in, once one has been opened.</summary>
        internal ConsoleWindow Window { get; set; }
    }
}
