/*
 * Draws a straight line across a panel, with a chosen thickness, dash pattern and direction, and
 * optional arrowheads at the start, the end or both. Each setter stores its field and invalidates
 * the control itself. OnPaint builds a new pen from those fields on every paint, so nothing
 * carries over between paints. The line always reaches the edges: through the middle for
 * horizontal and vertical, corner to corner for the diagonals.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MideNo
{
    [ToolboxBitmap(typeof(ElvalioLine))]
    public class ElvalioLine : Panel
    {
        private DashStyle dashStyle;
        private DashCap dashCap;
        private bool showArrow;
        private Elvalio_PublicEnums.LineDirection lineDirection;
        private Elvalio_PublicEnums.LineThickness lineThickness = Elvalio_PublicEnums.LineThickness.Thin;
        private Elvalio_PublicEnums.CheckMarkSize arrowSize = Elvalio_PublicEnums.CheckMarkSize.Medium;
        private Elvalio_PublicEnums.ArrowHeadLocation arrowHeadLocation = Elvalio_PublicEnums.ArrowHeadLocation.End;

        public ElvalioLine()
        {
            // With the default height of 4, a horizontal line is drawn at y = 2, which is Height /
            // 2.
            this.Size = new System.Drawing.Size(150, 4);
        }

        [Category("Elvalio Line"),
        DisplayName("Line Thickness"),
        Description("Linethickness for the Elvalio Line")]
        public Elvalio_PublicEnums.LineThickness LineThickness
        {
            get { return lineThickness; }
            set
            {
                lineThickness = value;
                Invalidate();
            }
        }

        [Category("Elvalio Line"),
        DisplayName("Dash Style"),
        Description("Dashstyle for the Elvalio Line")]
        public DashStyle DashStyle
        {
            get { return dashStyle; }
            set
            {
                dashStyle = value;
                Invalidate();
            }
        }

        [Category("Elvalio Line"),
        DisplayName("Line Direction"),
        Description("Linedirection for the Elvalio Line")]
        public Elvalio_PublicEnums.LineDirection LineDirection
        {
            get { return lineDirection; }
            set
            {
                lineDirection = value;
                Invalidate();
            }
        }

        [Category("Elvalio Line"),
        DisplayName("Dash Cap"),
        Description("Dashcap for the Elvalio Line")]
        public DashCap DashCap
        {
            get { return dashCap; }
            set
            {
                this.dashCap = value;
                Invalidate();
            }
        }

        [Category("Elvalio Line Arrow"),
        DisplayName("Show Arrow"),
        Description("Show an arrow for the Elvalio Line or not")]
        public bool ShowArrow
        {
            get { return showArrow; }
            set
            {
                showArrow = value;
                Invalidate();
            }
        }

        [Category("Elvalio Line Arrow"),
        DisplayName("Arrow Size"),
        Description("Size of the arrow for the Elvalio Line")]
        public Elvalio_PublicEnums.CheckMarkSize ArrowSize
        {
            get { return arrowSize; }
            set
            {
                arrowSize = value;
                Invalidate();
            }
        }

        [Category("Elvalio Line Arrow"),
        DisplayName("Arrow Head Location"),
        Description("Location of the arrow for the Elvalio Line")]
        public Elvalio_PublicEnums.ArrowHeadLocation ArrowHeadLocation
        {
            get { return arrowHeadLocation; }
            set
            {
                arrowHeadLocation = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The numeric value of the LineThickness enum is used directly as the pen width, and
            // the line takes ForeColor.
            Pen pen = new Pen(ForeColor, (int)lineThickness);
            pen.DashStyle = dashStyle;
            pen.DashCap = dashCap;
            if (showArrow)
            {
                // Integer division by three: a value of 20 gives 6, and 10 gives 3.
                // AdjustableArrowCap sizes are multiples of the pen width, so thicker lines get
                // larger arrowheads.
                int capSize = (int)arrowSize / 3;
                // The pen keeps its own copy of the cap, so this one is disposed once set.
                AdjustableArrowCap arrowCap = new AdjustableArrowCap(capSize, capSize);

                if (arrowHeadLocation == Elvalio_PublicEnums.ArrowHeadLocation.Start)
                {
                    pen.CustomStartCap = arrowCap;
                }
                else if (arrowHeadLocation == Elvalio_PublicEnums.ArrowHeadLocation.End)
                {
                    pen.CustomEndCap = arrowCap;
                }
                else
                {
                    // Any location other than Start or End puts the arrowhead on both ends.
                    pen.CustomStartCap = arrowCap;
                    pen.CustomEndCap = arrowCap;
                }
                arrowCap.Dispose();
            }

            // The endpoints reach Width and Height, so the line touches the control's edges. A
            // 150x4 horizontal line runs from (0,2) to (150,2). Any direction other than the three
            // named ones falls to the final branch, from the top-right corner to the bottom-left.
            if (lineDirection == Elvalio_PublicEnums.LineDirection.Horizontal)
            {
                g.DrawLine(pen, new Point(0, Height / 2), new Point(Width, Height / 2));
            }
            else if (lineDirection == Elvalio_PublicEnums.LineDirection.Vertical)
            {
                g.DrawLine(pen, new Point(Width / 2, 0), new Point(Width / 2, Height));
            }
            else if (lineDirection == Elvalio_PublicEnums.LineDirection.Diagonal_TopLeft_BottomRight)
            {
                g.DrawLine(pen, new Point(0, 0), new Point(Width, Height));
            }
            else { g.DrawLine(pen, new Point(Width, 0), new Point(0, Height)); }
            pen.Dispose();
        }
    }
}
