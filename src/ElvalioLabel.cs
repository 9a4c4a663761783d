/*
 * Draws a see-through label: a fill at reduced alpha and a border inside the control, then text
 * placed around the control's centre by a nine-way alignment, optionally rotated about that
 * centre. The control never paints its own background. Its opaque style and the transparent
 * extended window style let the parent's drawing show through. So almost every setter stores its
 * field and then has the parent repaint the label's bounds, children included, which redraws the
 * backdrop and then the label on top. OnPaint reads only these fields plus the inherited colours,
 * font and padding.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MideNo
{
    [ToolboxBitmap(typeof(ElvalioLabel))]
    public class ElvalioLabel : Control
    {
        private int borderSize = 2;
        /// <summary>
        /// The two corrections are pixel shifts added to the text anchor. The rotation is the angle
        /// in degrees handed to RotateTransform, and 0 selects the unrotated branch.
        /// </summary>
        private int xCorrection, yCorrection, textRotation;
        private int alphaFill = 128;
        private Color borderColor = Color.Black;
        private string textDisplay = "My Text";
        private Elvalio_PublicEnums.TextAlignment textAlignment = Elvalio_PublicEnums.TextAlignment.MiddleCenter;

        public ElvalioLabel()
        {
            // Opaque stops the framework from painting a background, and
            // SupportsTransparentBackColor allows BackColor to be Color.Transparent. Both are
            // needed for the parent's pixels to stay visible under the fill and text.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, true);
            BackColor = Color.Transparent;
            AutoSize = false;
            Size = new Size(150, 150);
        }

        [Category("Elvalio Label"),
        DisplayName("Text Location"),
        Description("Textlocation (TopLeft to BottomRight) for the text")]
        public Elvalio_PublicEnums.TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                // Invalidating only the label would leave its old pixels under the transparent
                // parts. Repainting the parent's area for this control redraws the backdrop first.
                // With no parent, nothing is redrawn here.
                Parent?.Invalidate(Bounds, true);
            }
        }

        [Category("Elvalio Label"),
        DisplayName("Border Size"),
        Description("Size of the border for the Elvalio Label")]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                borderSize = value;
                Parent?.Invalidate(Bounds, true);
            }
        }

        [Category("Elvalio Label"),
        DisplayName("Text Padding X"),
        Description("Correction (move left or right) for the Elvalio Label")]
        public int XCorrection
        {
            get { return xCorrection; }
            set
            {
                xCorrection = value;
                Parent?.Invalidate(Bounds, true);
            }
        }

        [Category("Elvalio Label"),
        DisplayName("Text Padding Y"),
        Description("Correction (move up or down) for the Elvalio Label")]
        public int YCorrection
        {
            get { return yCorrection; }
            set
            {
                yCorrection = value;
                Parent?.Invalidate(Bounds, true);
            }
        }

        [Category("Elvalio Label"),
        DisplayName("Text Rotation"),
        Description("Rotation for the text of the Elvalio Label")]
        public int TextRotation
        {
            get { return textRotation; }
            set
            {
                textRotation = value;
                Parent?.Invalidate(Bounds, true);
            }
        }

        [Category("Elvalio Label"),
        DisplayName("AlphaFill"),
        Description("Transparency of the fill for the Elvalio Label (0-255)")]
        public int AlphaFill
        {
            get
            {
                // The clamp runs on read and is written back. Setting 300 stores 300, but the next
                // read stores and returns 255, and 0 or less becomes 1. OnPaint reads through this
                // getter, so the fill always gets a valid alpha.
                if (alphaFill > 255) alphaFill = 255;
                if (alphaFill < 1) alphaFill = 1;
                return alphaFill;
            }
            set
            {
                alphaFill = value;
                Parent?.Invalidate(Bounds, true);
                Invalidate();
            }
        }

        [Category("Elvalio Label"),
        DisplayName("Border Color"),
        Description("Color of the border for the Elvalio Label")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Parent?.Invalidate(Bounds, true);
            }
        }

        [Category("Elvalio Label"),
        DisplayName("Text to Display"),
        Description("Text to display for the control. For multiline text, separate the lines with '\\r\\n'.")]
        public string TextDisplay
        {
            get { return textDisplay; }
            set
            {
                textDisplay = value;
                Parent?.Invalidate(Bounds, true);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps AutoSize off after every resize so the set size is not replaced by a
            // text-based one. OnPaint repeats this assignment.
            AutoSize = false;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            Parent?.Invalidate(Bounds, true);
            base.OnBackColorChanged(e);
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            Invalidate();
            base.OnParentBackColorChanged(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; // WS_EX_TRANSPARENT
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            AutoSize = false;
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            SolidBrush b = new SolidBrush(borderColor);
            Brush fill = new SolidBrush(Color.FromArgb(AlphaFill, BackColor));
            Pen p = new Pen(b, borderSize);
            // The pen is centred on its path, so rectOuter is inset by half the pen width to keep
            // the stroke inside the control. Example: 150x150 with borderSize 2 gives rectOuter
            // (1,1,148,148) and rectInner (2,2,146,146).
            Rectangle rectOuter = new Rectangle(borderSize / 2, borderSize / 2, Width - borderSize, Height - borderSize);
            Rectangle rectInner = new Rectangle(borderSize, borderSize, Width - (borderSize * 2), Height - (borderSize * 2));

            if (BackColor != Color.Transparent)
                g.FillRectangle(fill, rectInner);
            if (borderSize > 0)
                g.DrawRectangle(p, rectOuter);

            // The split is on the four typed characters backslash, r, backslash, n, as entered in
            // a property grid, not on a real line break. The parts are rejoined with
            // Environment.NewLine, and text without that sequence passes through unchanged.
            string[] lines = textDisplay.Split(new string[] { "\\r\\n" }, StringSplitOptions.None);
            string newText = lines[0];
            for (int i = 1; i < lines.Length; ++i)
                newText += Environment.NewLine + lines[i];

            // The anchor below is the control centre plus an offset, so these formats choose which
            // side of the anchor the text lies on. Left uses Near, so the text starts at the
            // anchor, and Right uses Far, so it ends there. Top uses Far line alignment, so the
            // text's bottom sits at the anchor, and Bottom uses Near, so its top does.
            StringFormat stringFormat = new StringFormat
            {
                Alignment =
                       (textAlignment == Elvalio_PublicEnums.TextAlignment.TopLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.MiddleLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomLeft) ? StringAlignment.Near :
                       (textAlignment == Elvalio_PublicEnums.TextAlignment.TopRight || textAlignment == Elvalio_PublicEnums.TextAlignment.MiddleRight || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomRight) ? StringAlignment.Far : StringAlignment.Center,
                LineAlignment =
                       (textAlignment == Elvalio_PublicEnums.TextAlignment.TopLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.TopCenter || textAlignment == Elvalio_PublicEnums.TextAlignment.TopRight) ? StringAlignment.Far :
                       (textAlignment == Elvalio_PublicEnums.TextAlignment.BottomLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomCenter || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomRight) ? StringAlignment.Near : StringAlignment.Center,
            };

            var stringSize = g.MeasureString(newText, Font);
            Brush brush = new SolidBrush(ForeColor);

            float offsetX = 0, offsetY = 0;
            // Example with Width 150, text 40 wide and anchor x 75: Left gives 35, so the text
            // spans 35..75. Right gives 115, so it spans 75..115. Center leaves it centred on 75.
            if (textAlignment == Elvalio_PublicEnums.TextAlignment.TopLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.MiddleLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomLeft)
                offsetX = -stringSize.Width;
            else if (textAlignment == Elvalio_PublicEnums.TextAlignment.TopRight || textAlignment == Elvalio_PublicEnums.TextAlignment.MiddleRight || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomRight)
                offsetX = stringSize.Width;

            // Example with Height 150, text 20 high and anchor y 75: Top gives 79, and the text
            // spans 59..79. Bottom gives 71, and it spans 71..91.
            if (textAlignment == Elvalio_PublicEnums.TextAlignment.TopLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.TopCenter || textAlignment == Elvalio_PublicEnums.TextAlignment.TopRight)
                offsetY = 0.2F * stringSize.Height;
            else if (textAlignment == Elvalio_PublicEnums.TextAlignment.BottomLeft || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomCenter || textAlignment == Elvalio_PublicEnums.TextAlignment.BottomRight)
                offsetY = -0.2F * stringSize.Height;
            if (textRotation == 0)
            {
                // Centring the measured box with integer division and then adding half the text
                // size lands near the control centre. For example, (150-40)/2 + 40/2 = 75. The
                // corrections, the left and top padding, and the offset are then added.
                g.DrawString(newText, Font, brush,
                    (((Width - (int)stringSize.Width) / 2) + xCorrection + Padding.Left) + (int)stringSize.Width / 2 + offsetX,
                    (((Height - (int)stringSize.Height) / 2) + yCorrection + Padding.Top) + (int)stringSize.Height / 2 + offsetY,
                    stringFormat);
            }
            else
            {
                // The origin moves to the centre before rotating, so the text turns about the
                // centre. The anchor is then only the corrections plus the offsets, and Padding is
                // not added in this branch.
                g.TranslateTransform(Width / 2, Height / 2);
                g.RotateTransform(textRotation);
                g.DrawString(newText, Font, brush, new Point(xCorrection + (int)offsetX, yCorrection + (int)offsetY), stringFormat);
            }
            b.Dispose();
            fill.Dispose();
            p.Dispose();
            brush.Dispose();
            stringFormat.Dispose();
        }
    }
}
