using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLia.Enterprise.CommonDialogs
{
    /// <summary>
    /// A panel listing the wizard's stages one per row from the top, marking the current one.
    /// Pressing the mouse on a stage and releasing it on a stage raises StageClicked.
    /// </summary>
    public class WizardStagePanel : Panel
    {
        /// <summary>
        /// Height in pixels of each stage's row; row i starts at i * StageHeight.
        /// </summary>
        public const int StageHeight = 28;

        private const int TextIndent = 16;

        private readonly List<string> stages = new List<string>();
        private string[] shownStages = new string[0];
        private string currentStage;
        private string pressedStage;

        /// <summary>
        /// Raised when the mouse is released over a stage. Unless a handler sets AllowChange to
        /// false, the released stage then becomes CurrentStage.
        /// </summary>
        public event StageClickedEventHandler StageClicked;

        /// <summary>
        /// Creates an empty panel.
        /// </summary>
        public WizardStagePanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// The stage names in order. Changes show after ResetContext.
        /// </summary>
        public List<string> Stages
        {
            get { return stages; }
        }

        /// <summary>
        /// The stage drawn as current, or null for none.
        /// </summary>
        public string CurrentStage
        {
            get { return currentStage; }
            set { currentStage = value; Invalidate(); }
        }

        /// <summary>
        /// Rebuilds the shown rows from Stages.
        /// </summary>
        public void ResetContext()
        {
            shownStages = stages.ToArray();
            Invalidate();
        }

        /// <summary>
        /// Remembers the stage under the mouse as the old stage of the click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            pressedStage = StageAt(e.Location);
        }

        /// <summary>
        /// Raises StageClicked when released over a stage while enabled, and makes that stage
        /// current unless a handler refuses.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            string oldStage = pressedStage;
            string newStage = StageAt(e.Location);
            pressedStage = null;
            if (!Enabled || newStage == null)
            {
                return;
            }

            StageClickedEventArgs args = new StageClickedEventArgs(oldStage, newStage);
            if (StageClicked != null)
            {
                StageClicked(this, args);
            }
            if (args.AllowChange)
            {
                CurrentStage = newStage;
            }
        }

        /// <summary>
        /// Draws each shown stage in its row, the current one in bold with a marker.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (Brush marker = new SolidBrush(color))
            {
                for (int i = 0; i < shownStages.Length; i++)
                {
                    Rectangle row = new Rectangle(TextIndent, i * StageHeight, ClientSize.Width - TextIndent, StageHeight);
                    bool current = shownStages[i] == currentStage;
                    if (current)
                    {
                        int middle = row.Top + StageHeight / 2;
                        e.Graphics.FillPolygon(marker, new Point[] {
                            new Point(4, middle - 5), new Point(10, middle), new Point(4, middle + 5) });
                    }
                    TextRenderer.DrawText(e.Graphics, shownStages[i], current ? bold : Font, row, color,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        /// <summary>
        /// The shown stage whose row holds the point, or null.
        /// </summary>
        private string StageAt(Point p)
        {
            if (!ClientRectangle.Contains(p))
            {
                return null;
            }
            int index = p.Y / StageHeight;
            return index < shownStages.Length ? shownStages[index] : null;
        }
    }
}
