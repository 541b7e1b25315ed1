using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// Shown in place of the device list while there are no logical devices; its link starts
    /// adding a connection.
    /// </summary>
    public class MesssageViewControl : UserControl
    {
        private Label messageLabel = new Label();
        private LinkLabel addNewLink = new LinkLabel();

        /// <summary>
        /// Raised when the user clicks the add-new link.
        /// </summary>
        public event MethodInvoker OnAddNewClick;

        public MesssageViewControl()
        {
            messageLabel.Text = "There are no connections defined on this computer.";
            messageLabel.Location = new Point(20, 20);
            messageLabel.AutoSize = true;
            addNewLink.Text = "Add new connection...";
            addNewLink.Location = new Point(20, 50);
            addNewLink.AutoSize = true;
            addNewLink.LinkClicked += (sender, e) =>
            {
                if (OnAddNewClick != null)
                {
                    OnAddNewClick();
                }
            };
            this.Controls.Add(messageLabel);
            this.Controls.Add(addNewLink);
        }

        public bool EnableLinkButton
        {
            get { return addNewLink.Enabled; }
            set { addNewLink.Enabled = value; }
        }
    }
}
