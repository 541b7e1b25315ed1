// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: the standard verbs a node can enable.
using System;

namespace Microsoft.ManagementConsole
{
    [Flags]
    public enum StandardVerbs
    {
        None = 0,
        /// <summary>The console shows a Refresh button that calls the node's OnRefresh.</summary>
        Refresh = 1
    }
}
