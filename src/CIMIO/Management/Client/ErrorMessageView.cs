/*
 * A control with a bold title over a plain body text; callers fill it by setting Title and Body.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.CIMIO.Management.Client
{
    /// <summary>
    /// Shown in place of the device list when the root node reports an error.
    /// </summary>
    public class ErrorMessageView : UserControl
    {
        private Label titleLabel = new Label();
        private Label bodyLabel = new Label();

        public ErrorMessageView()
        {
            titleLabel.Font = new Font(this.Font, FontStyle.Bold);
            titleLabel.Location = new Point(20, 20);
            // The title grows with its text, while the body keeps a fixed 700 by 150 box in which
            // long text wraps and any overflow is cut off.
            titleLabel.AutoSize = true;
            bodyLabel.Location = new Point(20, 50);
            bodyLabel.Size = new Size(700, 150);
            this.Controls.Add(titleLabel);
            this.Controls.Add(bodyLabel);
        }

        public string Title
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public string Body
        {
            get { return bodyLabel.Text; }
            set { bodyLabel.Text = value; }
        }
    }
}
