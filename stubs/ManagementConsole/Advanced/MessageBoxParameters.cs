// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: the contents of a message box the console shows.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>Text, caption and buttons of a message box shown by Console.ShowDialog.</summary>
    public class MessageBoxParameters
    {
        public string Text { get; set; }

        public string Caption { get; set; }

        public MessageBoxButtons Buttons { get; set; }
    }
}
