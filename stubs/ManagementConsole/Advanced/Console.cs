// Stands in for the management console host program and its API (Microsoft.ManagementConsole).
// Written from the snap-in's calls only: the console as the snap-in sees it, for modal dialogs.
using System.Windows.Forms;

namespace Microsoft.ManagementConsole.Advanced
{
    /// <summary>Shows dialogs modally over the console window (without an owner when none is open).</summary>
    public class Console
    {
        private readonly SnapIn snapIn;

        internal Console(SnapIn snapIn)
        {
            this.snapIn = snapIn;
        }

        public DialogResult ShowDialog(Form form)
        {
            IWin32Window owner = Owner;
            return owner != null ? form.ShowDialog(owner) : form.ShowDialog();
        }

        public DialogResult ShowDialog(MessageBoxParameters parameters)
        {
            IWin32Window owner = Owner;
            return owner != null
                ? MessageBox.Show(owner, parameters.Text, parameters.Caption, parameters.Buttons)
                : MessageBox.Show(parameters.Text, parameters.Caption, parameters.Buttons);
        }

        /// <summary>The console window when it is on screen.</summary>
        private IWin32Window Owner
        {
            get
            {
                Form window = snapIn.Window;
                return window != null && !window.IsDisposed && window.Visible ? window : null;
            }
        }
    }
}
