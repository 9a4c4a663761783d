/*
 * Draws a checkbox entirely by hand in OnPaint, with an optional image shown before or after the
 * caption. A frame and an inner square are drawn, square-cornered or rounded depending on
 * BorderRadius, and the inner square is filled with the color for the current CheckState. The
 * image is not painted directly: a hidden PictureBox added by the constructor is found by name on
 * each paint, then sized, positioned and shown. Each property setter invalidates so the next paint
 * picks up the change, and turning AutoSize on is undone and replaced by a computed width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
namespace MideNo
{
    [ToolboxBitmap(typeof(ElvalioCheckBox))]
    public class ElvalioCheckBox : CheckBox
    {
        private Color checkedColor = Color.Green;
        private Color unCheckedColor = Color.Transparent;
        private Color indeterminateColor = Color.LightGray;
        private Color borderColor = Color.Black;
        private int borderSize = 2;
        private int borderRadius = 3;
        /// <summary>
        /// The enum's numeric value is used directly as a pixel length, for the box side in OnPaint
        /// and for the image side.
        /// </summary>
        private Elvalio_PublicEnums.CheckMarkSize checkMarkSize = Elvalio_PublicEnums.CheckMarkSize.Medium;
        private Elvalio_PublicEnums.CheckMarkSize checkMarkImageSize = Elvalio_PublicEnums.CheckMarkSize.XLarge;
        private Elvalio_PublicEnums.ImageLocationToText imageLocationToText = Elvalio_PublicEnums.ImageLocationToText.AfterText;
        /// <summary>
        /// Each setter below stores the value and calls Invalidate, so nothing changes on screen
        /// until the next OnPaint.
        /// </summary>
        [Category("Elvalio CheckBox Colors"), DisplayName("Checked Color"), Description("Checked Color for the Elvalio CheckBox")]
        public Color CheckedColor { get { return checkedColor; } set { checkedColor = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Colors"), DisplayName("Unchecked Color"), Description("Unchecked Color for the Elvalio CheckBox")]
        public Color UnCheckedColor { get { return unCheckedColor; } set { unCheckedColor = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Colors"), DisplayName("Indeterminate Color"), Description("Indeterminate color for the Elvalio CheckBox")]
        public Color IndeterminateColor { get { return indeterminateColor; } set { indeterminateColor = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Colors"), DisplayName("Border Color"), Description("Bordercolor for the Elvalio CheckBox")]
        public Color BorderColor { get { return borderColor; } set { borderColor = value; this.Invalidate(); } }
        /// <summary>
        /// A value of 1 is raised to 2, then anything at or above the current radius is clamped to
        /// radius minus one. With the default radius 3, setting 5 or 1 both give 2. The clamp is
        /// checked only against the radius at the time of the call, and BorderRadius's setter does
        /// not revisit it.
        /// </summary>
        [Category("Elvalio CheckBox Border/Size"), DisplayName("Border Size"), Description("Bordersize for the Elvalio CheckBox")]
        public int BorderSize { get { return borderSize; } set { borderSize = value == 1 ? 2 : value; if (borderSize >= borderRadius) { borderSize = borderRadius - 1; } this.Invalidate(); } }
        [Category("Elvalio CheckBox Border/Size"), DisplayName("Border Radius"), Description("Borderradius for the Elvalio CheckBox")]
        public int BorderRadius { get { return borderRadius; } set { borderRadius = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Image"), DisplayName("Image to Show"), Description("Image to show with the text for the Elvalio CheckBox")]
        public Image ImageWithText { get { return imageWithText; } set { imageWithText = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Image"), DisplayName("Image Location"), Description("Imagelocation with the text for the Elvalio CheckBox")]
        public Elvalio_PublicEnums.ImageLocationToText ImageLocationToText { get { return imageLocationToText; } set { imageLocationToText = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Image"), DisplayName("Show Image"), Description("Whether or not to show the image with the text for the Elvalio CheckBox")]
        public bool ShowImage { get { return showImage; } set { showImage = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Border/Size"), DisplayName("Check Size"), Description("Size of the checkbox for the Elvalio CheckBox")]
        public Elvalio_PublicEnums.CheckMarkSize CheckMarkSize { get { return checkMarkSize; } set { checkMarkSize = value; this.Invalidate(); } }
        [Category("Elvalio CheckBox Image"), DisplayName("Image Size"), Description("Size of the image with the text for the Elvalio CheckBox")]
        public Elvalio_PublicEnums.CheckMarkSize CheckMarkImageSize { get { return checkMarkImageSize; } set { checkMarkImageSize = value; this.Invalidate(); } }
        /// <summary>
        /// Null by default, so OnPaint uses the text-only path until an image is set and ShowImage
        /// is true.
        /// </summary>
        private Image imageWithText;
        private bool showImage = false;
        public ElvalioCheckBox()
        {
            // A height of 21 keeps OnPaint's vertical centring from pushing the box or text off
            // the control.
            this.MinimumSize = new Size(0, 21);
            this.Padding = new Padding(0, 2, 0, 0);
            // OnPaint looks this PictureBox up by the name "pbImageWithText", so the name must
            // stay the same. The image is still null here, and the size is replaced on every
            // paint.
            PictureBox pbImageWithText = new PictureBox();
            pbImageWithText.Size = new Size((int)checkMarkSize, (int)checkMarkSize);
            pbImageWithText.Name = "pbImageWithText";
            pbImageWithText.SizeMode = PictureBoxSizeMode.Zoom;
            pbImageWithText.Image = imageWithText;
            Controls.Add(pbImageWithText);
            pbImageWithText.Visible = false;
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics graph = pe.Graphics;
            graph.SmoothingMode = SmoothingMode.AntiAlias;

            // Example: for a box of 16 with border 2, the inner square is 16 - 4 - 4 = 8, leaving
            // a 2-pixel gap inside the pen on each side.
            float boxSize = (int)checkMarkSize;
            float checkSize = boxSize - (borderSize * 2) - 4;

            // borderSize / 2 is integer division, so a border of 3 gives X = 1.5, keeping the
            // pen's outer half inside the client area.
            RectangleF rectBorder = new RectangleF() { X = 0.5f + borderSize / 2, Y = (Height - boxSize) / 2, Width = boxSize, Height = boxSize };
            Rectangle rectFill = Rectangle.Round(rectBorder);

            // The inner square is centred horizontally inside the frame and vertically on the
            // control, not on the frame.
            var rectClick = new RectangleF() { X = rectBorder.X + ((rectBorder.Width - checkSize) / 2), Y = (Height - checkSize) / 2, Width = checkSize, Height = checkSize };
            Rectangle rectClickFill = Rectangle.Round(rectClick);

            using (Pen checkBoxBorder = new Pen(borderColor, borderSize))
            using (SolidBrush checkedBrush = new SolidBrush(checkedColor))
            using (SolidBrush uncheckedBrush = new SolidBrush(unCheckedColor))
            using (SolidBrush indeterminateBrush = new SolidBrush(indeterminateColor))
            {
                // Base OnPaint is not called, so the whole client area is cleared and everything
                // is redrawn here.
                graph.Clear(BackColor);
                // A radius of 2 or less draws square corners. Otherwise the path radius is reduced
                // by the border width so the curve follows the pen's inner edge.
                if (borderRadius <= 2)
                {
                    graph.DrawRectangle(checkBoxBorder, rectFill);
                }
                else
                {
                    GraphicsPath pathFill = Elvalio_PublicHelpers.GetFigurePath(rectFill, borderRadius - borderSize);
                    graph.DrawPath(checkBoxBorder, pathFill);
                    pathFill.Dispose();
                }

                // Any state other than Checked or Unchecked, which means Indeterminate, takes the
                // indeterminate brush.
                if (borderRadius <= 2)
                {
                    if (this.CheckState == CheckState.Checked)
                    {
                        graph.FillRectangle(checkedBrush, rectClick);
                    }
                    else if (this.CheckState == CheckState.Unchecked)
                    {
                        graph.FillRectangle(uncheckedBrush, rectClick);
                    }
                    else
                    {
                        graph.FillRectangle(indeterminateBrush, rectClick);
                    }
                }
                else
                {
                    GraphicsPath pathClick = Elvalio_PublicHelpers.GetFigurePath(rectClickFill, borderRadius - borderSize);
                    if (this.CheckState == CheckState.Checked)
                    {
                        graph.FillPath(checkedBrush, pathClick);
                    }
                    else if (this.CheckState == CheckState.Unchecked)
                    {
                        graph.FillPath(uncheckedBrush, pathClick);
                    }
                    else
                    {
                        graph.FillPath(indeterminateBrush, pathClick);
                    }
                    pathClick.Dispose();
                }
            }

            // Indexing [0] throws if the constructor's PictureBox is no longer among the child
            // controls.
            var pBox = (PictureBox)(this.Controls.Find("pbImageWithText", true)[0]);
            using (SolidBrush foreColorBrush = new SolidBrush(this.ForeColor))
            {
                if (!showImage || imageWithText == null)
                {
                    // The text starts 10 pixels past the box plus twice the border. Its Y centres
                    // the measured text height, then adds Padding.Top, which is 2 by default.
                    graph.DrawString(Text, Font, foreColorBrush, borderSize * 2 + (int)checkMarkSize + 10 + Padding.Left, ((Height - TextRenderer.MeasureText(Text, Font).Height) / 2) + Padding.Top);
                    pBox.Visible = false;
                }
                else
                {
                    // Height cancels out, so the PictureBox side works out to roughly the enum's
                    // pixel value whatever the control height is.
                    float imgScale = (int)checkMarkImageSize / (float)Height;

                    pBox.Size = new Size((int)(Height * imgScale), (int)(Height * imgScale));
                    pBox.SizeMode = PictureBoxSizeMode.Zoom;
                    pBox.Image = imageWithText;
                    if (imageLocationToText == Elvalio_PublicEnums.ImageLocationToText.AfterText)
                    {
                        graph.DrawString(Text, Font, foreColorBrush, borderSize * 2 + (int)checkMarkSize + 10 + Padding.Left, ((Height - TextRenderer.MeasureText(Text, Font).Height) / 2) + Padding.Top);
                        // The image sits 10 pixels after the measured text width. Padding.Left is
                        // not added here, unlike for the text.
                        pBox.Location = new Point(borderSize * 2 + (int)checkMarkSize + TextRenderer.MeasureText(Text, Font).Width + 10, (Height - pBox.Height) / 2);
                    }
                    else
                    {
                        // When the image comes first, the text is pushed right by the image width
                        // plus 5 more pixels.
                        graph.DrawString(Text, Font, foreColorBrush, borderSize * 2 + (int)checkMarkSize + pBox.Width + 10 + 5 + Padding.Left, ((Height - TextRenderer.MeasureText(Text, Font).Height) / 2) + Padding.Top);
                        pBox.Location = new Point(borderSize * 2 + (int)checkMarkSize + 10, (Height - pBox.Height) / 2);
                    }
                    pBox.Visible = true;
                }

            }
        }
        protected override void OnAutoSizeChanged(EventArgs e)
        {
            this.AutoSize = false;
            // Turning AutoSize on is immediately reverted. The width is then the box, the text,
            // three 10-pixel gaps, and three quarters of Height reserved for an image. For
            // example, border 2, box 16, text 50 and Height 21 give 4+16+10+50+10+15+10 = 115.
            this.Width = borderSize * 2 + (int)checkMarkSize + 10 + TextRenderer.MeasureText(Text, Font).Width + 10 + ((int)(Height * 0.75)) + 10;
        }
    }
}
