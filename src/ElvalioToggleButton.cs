/*
 * Paints a CheckBox as a pill-shaped switch: a rounded track, filled or outlined in the on or off
 * color, with a round knob. The knob sits at the right when checked, at the left when unchecked
 * and near the middle when indeterminate. Optional OnText and OffText labels are measured on each
 * paint, and their widths are cut from the left and right ends of the track so the labels can be
 * drawn beside it. Each styling property setter stores its value and calls Invalidate, and OnPaint
 * reads all of them on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MideNo
{
    [ToolboxBitmap(typeof(ElvalioToggleButton))]
    public class ElvalioToggleButton : CheckBox
    {
        /// <summary>
        /// The On colors are used only in the Checked state. The Off pair below covers Unchecked,
        /// and Indeterminate blends the two back colors in a gradient.
        /// </summary>
        private Color onBackColor = Color.MediumSlateBlue;
        [Category("Elvalio ToggleButton ON")]
        [DisplayName("Backcolor On")]
        [Description("Backcolor for the Elvalio ToggleButton when it is On")]
        public Color OnBackColor
        {
            get
            {
                return onBackColor;
            }
            set
            {
                onBackColor = value;
                Invalidate();
            }
        }

        private Color onToggleColor = Color.WhiteSmoke;
        [Category("Elvalio ToggleButton ON")]
        [DisplayName("Togglecolor On")]
        [Description("Togglecolor for the Elvalio ToggleButton when it is On")]
        public Color OnToggleColor
        {
            get
            {
                return onToggleColor;
            }
            set
            {
                onToggleColor = value;
                Invalidate();
            }
        }

        private Color offBackColor = Color.Gray;
        [Category("Elvalio ToggleButton OFF")]
        [DisplayName("Backcolor Off")]
        [Description("Backcolor for the Elvalio ToggleButton when it is Off")]
        public Color OffBackColor
        {
            get
            {
                return offBackColor;
            }
            set
            {
                offBackColor = value;
                Invalidate();
            }
        }

        private Color offToggleColor = Color.Gainsboro;
        [Category("Elvalio ToggleButton OFF")]
        [DisplayName("Togglecolor Off")]
        [Description("Togglecolor for the Elvalio ToggleButton when it is Off")]
        public Color OffToggleColor
        {
            get
            {
                return offToggleColor;
            }
            set
            {
                offToggleColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Assignments to Text are discarded and the property is hidden from the designer. OnPaint
        /// never draws it; the labels come from OnText and OffText instead.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
            }
        }

        /// <summary>
        /// True fills the track with the state color; false only outlines it with a 2-pixel pen.
        /// </summary>
        private bool solidStyle = true;
        [Category("Elvalio ToggleButton")]
        [DisplayName("Solid Style")]
        [Description("Solid Style for the Elvalio ToggleButton")]
        [DefaultValue(true)]
        public bool SolidStyle
        {
            get
            {
                return solidStyle;
            }

            set
            {
                solidStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// An empty label, which is the default, takes no width, so the track spans the full
        /// control.
        /// </summary>
        private string onText = String.Empty;
        [Category("Elvalio ToggleButton ON")]
        [DisplayName("Text On")]
        [Description("Text for the Elvalio ToggleButton when it is On")]
        public string OnText
        {
            get
            {
                return onText;
            }
            set
            {
                onText = value;
                Invalidate();
            }
        }

        private string offText = String.Empty;
        [Category("Elvalio ToggleButton OFF")]
        [DisplayName("Text Off")]
        [Description("Text for the Elvalio ToggleButton when it is Off")]
        public string OffText
        {
            get
            {
                return offText;
            }
            set
            {
                offText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// OnPaint places the off label only for Before, Top and Bottom; any other value leaves it
        /// undrawn.
        /// </summary>
        Elvalio_PublicEnums.ToggleTextPosition toggleTextPositionOff = Elvalio_PublicEnums.ToggleTextPosition.Before;
        [Category("Elvalio ToggleButton OFF")]
        [DisplayName("Text Positon Off")]
        [Description("Textposition for the Elvalio ToggleButton when it is Off")]
        public Elvalio_PublicEnums.ToggleTextPosition ToggleTextPositionOff
        {
            get
            {
                return toggleTextPositionOff;
            }
            set
            {
                toggleTextPositionOff = value;
                Invalidate();
            }
        }

        /// <summary>
        /// OnPaint places the on label only for After, Top and Bottom; any other value leaves it
        /// undrawn.
        /// </summary>
        Elvalio_PublicEnums.ToggleTextPosition toggleTextPositionOn = Elvalio_PublicEnums.ToggleTextPosition.After;
        [Category("Elvalio ToggleButton ON")]
        [DisplayName("Text Positon On")]
        [Description("Textposition for the Elvalio ToggleButton when it is On")]
        public Elvalio_PublicEnums.ToggleTextPosition ToggleTextPositionOn
        {
            get
            {
                return toggleTextPositionOn;
            }
            set
            {
                toggleTextPositionOn = value;
                Invalidate();
            }
        }

        /// <summary>
        /// This is the knob color for the Indeterminate state, which also outlines the knob in
        /// black.
        /// </summary>
        private Color indToggleColor = Color.Silver;
        [Category("Elvalio ToggleButton")]
        [DisplayName("Togglecolor Indeterminate")]
        [Description("Togglecolor for the Elvalio ToggleButton when it is in its indeterminate state")]
        public Color IndToggleColor
        {
            get
            {
                return indToggleColor;
            }
            set
            {
                indToggleColor = value;
                Invalidate();
            }
        }

        public ElvalioToggleButton()
            : base()
        {
            // OnAutoSizeChanged keeps AutoSize from changing this default size.
            this.Size = new System.Drawing.Size(45, 22);
        }

        /// <summary>
        /// Builds the closed track outline from two half-circles of diameter Height - 1, joined by
        /// the straight lines the path adds between them. offLength moves the left end to the right
        /// and onLength moves the right end to the left. For a 45 by 22 control with no labels,
        /// arcSize is 21, the left arc box starts at x = 0 and the right one at 45 - 21 - 2 = 22.
        /// </summary>
        private GraphicsPath GetFigurePath(int offLength = 0, int onLength = 0)
        {
            var arcSize = this.Height - 1;
            var leftArc = new Rectangle(offLength, 0, arcSize, arcSize);
            var rightArc = new Rectangle(this.Width - arcSize - 2 - onLength, 0, arcSize, arcSize);

            var path = new GraphicsPath();

            path.StartFigure();
            // Starting at 90 degrees and sweeping 180 traces the left half-circle from bottom to
            // top. The right arc then runs from 270 round to 90, so the figure goes clockwise
            // without crossing itself.
            path.AddArc(leftArc, 90, 180);
            path.AddArc(rightArc, 270, 180);
            path.CloseFigure();

            return path;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The knob is 5 pixels smaller than the height and is drawn at y = 2, so a 22-pixel
            // control gets a 17-pixel knob with a margin around it.
            var toggleSize = this.Height - 5;
            Graphics g = pevent.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing to the parent's background makes the area outside the rounded track match
            // what surrounds the control.
            g.Clear(this.Parent.BackColor);

            // Each label reserves its measured width plus 10 pixels, and an empty label reserves
            // 0.
            var offTextWidth = offText.Length > 0 ? (int)g.MeasureString(offText, this.Font).Width + 10 : 0;
            var onTextWidth = onText.Length > 0 ? (int)g.MeasureString(onText, this.Font).Width + 10 : 0;

            // Checked is also true in the Indeterminate state, so CheckState is tested as well and
            // Indeterminate falls through to the last branch.
            if (Checked && CheckState == CheckState.Checked)
            {
                if (solidStyle)
                {
                    g.FillPath(new SolidBrush(onBackColor), GetFigurePath(offTextWidth, onTextWidth));
                }
                else
                {
                    g.DrawPath(new Pen(onBackColor, 2), GetFigurePath(offTextWidth, onTextWidth));
                }
                // The knob sits against the right end of the track. For 45 by 22 with no on label,
                // x = 45 - 22 + 1 = 24, so the knob spans 24 to 41.
                g.FillEllipse(new SolidBrush(onToggleColor), new Rectangle(this.Width - this.Height + 1 - onTextWidth, 2, toggleSize, toggleSize));
            }
            else if (!Checked && CheckState == CheckState.Unchecked)
            {
                if (solidStyle)
                {
                    g.FillPath(new SolidBrush(offBackColor), GetFigurePath(offTextWidth, onTextWidth));
                }
                else
                {
                    g.DrawPath(new Pen(offBackColor, 2), GetFigurePath(offTextWidth, onTextWidth));
                }
                // The unchecked knob sits 2 pixels to the right of the off label's reserve, at the
                // left end of the track.
                g.FillEllipse(new SolidBrush(OffToggleColor), new Rectangle(2 + offTextWidth, 2, toggleSize, toggleSize));
            }
            else
            {
                if (solidStyle)
                {
                    GraphicsPath graphPath = GetFigurePath(offTextWidth, onTextWidth);
                    // A 0-degree gradient runs left to right, from the off color to the on color,
                    // starting at the end of the off label's reserve.
                    LinearGradientBrush br = new LinearGradientBrush(new Rectangle(offTextWidth, 2, this.Width - onTextWidth, toggleSize),
                        OffBackColor, OnBackColor,
                        0f);
                    g.FillPath(br, graphPath);

                }
                else
                {
                    g.DrawPath(new Pen(offBackColor, 2), GetFigurePath(offTextWidth, onTextWidth));
                }
                // The indeterminate knob is placed from the control size alone, without the label
                // widths. For 45 by 22, x = (45 - 22) / 2 - 3 = 8.
                g.FillEllipse(new SolidBrush(indToggleColor), new Rectangle((this.Width - this.Height) / 2 - 3, 2, toggleSize, toggleSize));
                g.DrawEllipse(Pens.Black, new Rectangle((this.Width - this.Height) / 2 - 3, 2, toggleSize, toggleSize));

            }

            // Both labels are drawn in every state, not only in the matching one, and each uses
            // ForeColor.
            if (offTextWidth > 0)
            {
                if (toggleTextPositionOff == Elvalio_PublicEnums.ToggleTextPosition.Before)
                {
                    // Before draws the off label at x = 2, centered vertically by half of the
                    // leftover height. Top raises it to y = -2, and Bottom lines its measured
                    // bottom up with the control's bottom edge.
                    g.DrawString(offText, this.Font, new SolidBrush(this.ForeColor), 2, (this.Height - (int)g.MeasureString(offText, this.Font).Height) / 2);
                }
                else if (toggleTextPositionOff == Elvalio_PublicEnums.ToggleTextPosition.Top)
                {
                    g.DrawString(offText, this.Font, new SolidBrush(this.ForeColor), 2, -2);
                }
                else if (toggleTextPositionOff == Elvalio_PublicEnums.ToggleTextPosition.Bottom)
                {
                    g.DrawString(offText, this.Font, new SolidBrush(this.ForeColor), 2, this.Height - (int)g.MeasureString(offText, this.Font).Height);
                }

            }
            if (onTextWidth > 0)
            {
                if (toggleTextPositionOn == Elvalio_PublicEnums.ToggleTextPosition.After)
                {
                    // The on label starts 5 pixels into its reserve at the right, which splits the
                    // 10-pixel padding evenly; Top and Bottom start it 2 pixels in.
                    g.DrawString(onText, this.Font, new SolidBrush(this.ForeColor), this.Width - onTextWidth + 5, (this.Height - (int)g.MeasureString(onText, this.Font).Height) / 2);
                }
                else if (toggleTextPositionOn == Elvalio_PublicEnums.ToggleTextPosition.Top)
                {
                    g.DrawString(onText, this.Font, new SolidBrush(this.ForeColor), this.Width - onTextWidth + 2, 0);
                }
                else if (toggleTextPositionOn == Elvalio_PublicEnums.ToggleTextPosition.Bottom)
                {
                    g.DrawString(onText, this.Font, new SolidBrush(this.ForeColor), this.Width - onTextWidth + 2, this.Height - (int)g.MeasureString(onText, this.Font).Height);
                }
            }


        }

        /// <summary>
        /// Any change to AutoSize is turned back to false, so the size set in the constructor or in
        /// the designer is kept.
        /// </summary>
        protected override void OnAutoSizeChanged(EventArgs e)
        {
            this.AutoSize = false;
        }
    }
}
