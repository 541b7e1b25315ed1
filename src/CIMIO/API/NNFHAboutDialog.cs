/*
 * Builds and shows a fixed-size modal About box with the manager's name and this assembly's
 * version. The constructor is private, so ShowCCMAboutDialog is the only way to open it: it
 * creates the form, shows it modally and disposes of it once it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.CIMIO.API
{
    /// <summary>
    /// The About box of the connection manager: its name and this assembly's version.
    /// </summary>
    public class NNFHAboutDialog : Form
    {
        private NNFHAboutDialog()
        {
            Label title = new Label();
            title.Text = "Connection Manager";
            // A bold copy of the form's own font, so the title matches the dialog's typeface.
            title.Font = new Font(Font, FontStyle.Bold);
            title.Location = new Point(20, 20);
            title.Size = new Size(280, 20);

            Label version = new Label();
            version.Text = "Version " + typeof(NNFHAboutDialog).Assembly.GetName().Version;
            version.Location = new Point(20, 48);
            version.Size = new Size(280, 20);

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(225, 85);
            ok.Size = new Size(75, 23);

            Text = "About Connection Manager";
            ClientSize = new Size(320, 125);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Both Enter and Esc press OK, whose DialogResult closes the modal dialog.
            AcceptButton = ok;
            CancelButton = ok;
            Controls.Add(title);
            Controls.Add(version);
            Controls.Add(ok);
        }

        /// <summary>
        /// Shows the About box and returns when it is closed.
        /// </summary>
        public static void ShowCCMAboutDialog()
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases it after ShowDialog returns.
            using (NNFHAboutDialog dialog = new NNFHAboutDialog())
            {
                dialog.ShowDialog();
            }
        }
    }
}
