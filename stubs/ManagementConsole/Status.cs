// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: the status objects the console passes to node and view
// callbacks. The snap-in only passes them on, so they carry nothing.

namespace Microsoft.ManagementConsole
{
    /// <summary>Passed to OnRefresh, OnAction and OnInitialize.</summary>
    public class AsyncStatus
    {
    }

    /// <summary>Passed to OnShutdown.</summary>
    public class SyncStatus
    {
    }
}
