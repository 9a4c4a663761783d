/*
 * Shows an image clipped to a circle, with an optional gradient ring inside the edge. OnResize
 * keeps the control square. OnPaint lets the base class draw the image, stretched by default, then
 * sets the control's Region to an ellipse. It covers the cut edge with a stroke in the parent's
 * back colour and draws the border inset inside it. Setters store their field and invalidate.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace MideNo
{
    [ToolboxBitmap("MideNo.ElvalioPictureBox.bmp")]
    public class ElvalioPictureBox : PictureBox
    {
        private int borderSize = 2;
        private DashStyle borderLineStyle;
        private DashCap borderCapStyle;
        private Color borderColor1 = Color.Red;
        private Color borderColor2 = Color.Blue;
        private float gradientAngle = 45F;
        private bool borderVisibility = true;

        public ElvalioPictureBox() : base()
        {
            Size = new Size(150, 150);
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Size"),
        Description("Size of the border for the Elvalio PictureBox")]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                borderSize = value;
                Invalidate();
            }
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Color 1"),
        Description("Color 1 of the border for the Elvalio PictureBox")]
        public Color BorderColor1
        {
            get { return borderColor1; }
            set
            {
                borderColor1 = value;
                Invalidate();
            }
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Color 2"),
        Description("Color 2 of the border for the Elvalio PictureBox")]
        public Color BorderColor2
        {
            get { return borderColor2; }
            set
            {
                borderColor2 = value;
                Invalidate();
            }
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Linestyle"),
        Description("Style of the borderline for the Elvalio PictureBox")]
        public DashStyle BorderLineStyle
        {
            get { return borderLineStyle; }
            set
            {
                borderLineStyle = value;
                Invalidate();
            }
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Capstyle"),
        Description("Style of the bordercap for the Elvalio PictureBox")]
        public DashCap BorderCapStyle
        {
            get { return borderCapStyle; }
            set
            {
                borderCapStyle = value;
                Invalidate();
            }
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Gradient Angle"),
        Description("Angle of the gradient of the colors for the Elvalio PictureBox")]
        public float GradientAngle
        {
            get { return gradientAngle; }
            set
            {
                gradientAngle = value;
                Invalidate();
            }
        }

        [Category("Elvalio PictureBox"),
        DisplayName("Border Visibility"),
        Description("Visibility of the border for the Elvalio PictureBox. When set to 'True' it will make all the settings for the border obsolete")]
        public bool BorderVisibility
        {
            get { return borderVisibility; }
            set
            {
                borderVisibility = value;
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Height follows width, so resizing to 200x120 gives 200x200, and the ellipse below is
            // a circle.
            Size = new Size(Width, Width);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics graph = pe.Graphics;

            // For a 150x150 control with borderSize 2, rectOuter is (1,1,148,148), rectInner is
            // (3,3,144,144) and the smoothing stroke is 6 wide. With the border hidden, rectInner
            // equals rectOuter and the stroke is 1 wide.
            Rectangle rectOuter = Rectangle.Inflate(ClientRectangle, -1, -1);
            int border = borderVisibility ? borderSize : 0;
            Rectangle rectInner = Rectangle.Inflate(rectOuter, -border, -border);
            int smoothSize = (border > 0) ? (border * 3) : 1;

            // The background pen reads Parent.BackColor, so painting assumes the control has a
            // parent. The gradient runs across rectInner at gradientAngle.
            using (LinearGradientBrush gBrush = new LinearGradientBrush(rectInner, borderColor1, borderColor2, gradientAngle))
            using (GraphicsPath roundPath = new GraphicsPath())
            using (Pen penBackground = new Pen(Parent.BackColor, smoothSize))
            using (Pen penBorder = new Pen(gBrush, border))
            {
                penBorder.DashStyle = borderLineStyle;
                penBorder.DashCap = borderCapStyle;
                roundPath.AddEllipse(rectOuter);
                // The region clips the control, image included, to the ellipse. It is rebuilt on
                // every paint, so it follows size changes.
                Region = new Region(roundPath);

                graph.SmoothingMode = SmoothingMode.AntiAlias;
                // The stroke in the parent's colour covers the jagged pixels left by the region's
                // hard edge. This blends the circle into its parent before the border is drawn on
                // top.
                graph.DrawEllipse(penBackground, rectOuter);
                if (border > 0)
                    graph.DrawEllipse(penBorder, rectInner);
            }
        }
    }
}
