// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: the interface a form view's control implements.

namespace Microsoft.ManagementConsole
{
    /// <summary>Implemented by a FormView's control; Initialize hands it its view.</summary>
    public interface IFormViewControl
    {
        void Initialize(FormView view);
    }
}
