using System.Drawing;
using System.Windows.Forms;

namespace Belnelia.Enterprise.CommonDialogs
{
    /// <summary>
    /// A page of an AdvancedWizard, optionally topped by a header band with a title, a subtitle
    /// and an image.
    /// </summary>
    public class WizardPage : Panel
    {
        private const int HeaderHeight = 90;
        private const int HeaderPadding = 16;

        private bool header;
        private string headerTitle = "";
        private string subTitle = "";
        private Font headerFont;
        private Font subTitleFont;
        private Color headerBackgroundColor = Color.White;
        private Image headerImage;
        private bool headerImageVisible;

        /// <summary>
        /// Creates a page without a header.
        /// </summary>
        public WizardPage()
        {
            headerFont = Font;
            subTitleFont = Font;
            TabStops = new string[0];
            ResizeRedraw = true;
        }

        /// <summary>
        /// Whether the header band is drawn.
        /// </summary>
        public bool Header
        {
            get { return header; }
            set { header = value; Invalidate(); }
        }

        /// <summary>
        /// Title drawn in the header band in HeaderFont.
        /// </summary>
        public string HeaderTitle
        {
            get { return headerTitle; }
            set { headerTitle = value; Invalidate(); }
        }

        /// <summary>
        /// Line drawn under the title in SubTitleFont.
        /// </summary>
        public string SubTitle
        {
            get { return subTitle; }
            set { subTitle = value; Invalidate(); }
        }

        /// <summary>
        /// Font of the title.
        /// </summary>
        public Font HeaderFont
        {
            get { return headerFont; }
            set { headerFont = value; Invalidate(); }
        }

        /// <summary>
        /// Font of the subtitle.
        /// </summary>
        public Font SubTitleFont
        {
            get { return subTitleFont; }
            set { subTitleFont = value; Invalidate(); }
        }

        /// <summary>
        /// Colour the header band is filled with.
        /// </summary>
        public Color HeaderBackgroundColor
        {
            get { return headerBackgroundColor; }
            set { headerBackgroundColor = value; Invalidate(); }
        }

        /// <summary>
        /// Image drawn at the right of the header band when HeaderImageVisible is true.
        /// </summary>
        public Image HeaderImage
        {
            get { return headerImage; }
            set { headerImage = value; Invalidate(); }
        }

        /// <summary>
        /// Whether HeaderImage is drawn.
        /// </summary>
        public bool HeaderImageVisible
        {
            get { return headerImageVisible; }
            set { headerImageVisible = value; Invalidate(); }
        }

        /// <summary>
        /// Index in the wizard's pages that Back returns to; Next sets it on the page it moves to.
        /// </summary>
        public int PreviousPage { get; set; }

        /// <summary>
        /// Names of tab stops, kept as the designer sets them.
        /// </summary>
        public string[] TabStops { get; set; }

        /// <summary>
        /// Draws the header band over the background when Header is true.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!header)
            {
                return;
            }

            Rectangle band = new Rectangle(0, 0, ClientSize.Width, HeaderHeight);
            using (Brush back = new SolidBrush(headerBackgroundColor))
            {
                e.Graphics.FillRectangle(back, band);
            }

            int textRight = band.Right - HeaderPadding;
            if (headerImageVisible && headerImage != null)
            {
                int x = band.Right - HeaderPadding - headerImage.Width;
                e.Graphics.DrawImage(headerImage, x, (HeaderHeight - headerImage.Height) / 2, headerImage.Width, headerImage.Height);
                textRight = x - HeaderPadding;
            }

            int width = textRight - HeaderPadding;
            int titleHeight = TextRenderer.MeasureText(headerTitle + " ", headerFont).Height;
            TextRenderer.DrawText(e.Graphics, headerTitle, headerFont,
                new Rectangle(HeaderPadding, HeaderPadding, width, titleHeight), ForeColor, TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, subTitle, subTitleFont,
                new Rectangle(HeaderPadding * 2, HeaderPadding + titleHeight + 4, width - HeaderPadding, HeaderHeight - HeaderPadding * 2 - titleHeight),
                ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}
