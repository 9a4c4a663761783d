/*
 * Replaces the radio button's appearance with custom painting: a circle with a gradient outline,
 * filled with one colour when checked and another when not, with the text to its right. An image
 * can be shown before or after the text. The image lives in a hidden child PictureBox created in
 * the constructor. OnPaint finds it again by name, then resizes, positions, shows or hides it.
 * Setters store their field and invalidate. OnAutoSizeChanged turns AutoSize back off and computes
 * a width from the same layout terms OnPaint uses.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MideNo
{
    [ToolboxBitmap("MideNo.ElvalioRadioButton.bmp")]
    public class ElvalioRadioButton : RadioButton
    {
        private Color checkedColor = Color.Green;
        /// <summary>
        /// The default transparent unchecked colour makes the unchecked fill invisible, so the
        /// cleared BackColor shows inside the circle.
        /// </summary>
        private Color unCheckedColor = Color.Transparent;
        private Color borderColor1 = Color.Black;
        private Color borderColor2 = Color.Blue;
        private float gradientAngle = 45F;
        private int borderSize = 1;
        private DashStyle dashStyle;
        private DashCap dashCap;
        private Elvalio_PublicEnums.CheckMarkSize checkMarkSize = Elvalio_PublicEnums.CheckMarkSize.Medium;
        private Image imageWithText = null;
        private bool showImage = false;
        private Elvalio_PublicEnums.ImageLocationToText imageLocationToText = Elvalio_PublicEnums.ImageLocationToText.AfterText;
        private Elvalio_PublicEnums.CheckMarkSize checkMarkImageSize = Elvalio_PublicEnums.CheckMarkSize.XLarge;

        public ElvalioRadioButton() : base()
        {
            // A minimum height of 21 leaves room for the circle. The left padding of 10 shifts the
            // inherited content area.
            MinimumSize = new Size(0, 21);
            Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);

            // The child starts sized from the check size and hidden, and OnPaint sets its real
            // size, image and visibility. Its name is the key OnPaint uses to find it again.
            PictureBox pb = new PictureBox();
            pb.Size = new Size((int)checkMarkSize, (int)checkMarkSize);
            pb.Name = "pbImageWithText";
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            pb.Image = imageWithText;
            Controls.Add(pb);
            pb.Visible = false;
        }

        [Category("Elvalio RadioButton Colors"),
        DisplayName("Checked Color"),
        Description("Checked Color for the Elvalio RadioButton")]
        public Color CheckedColor
        {
            get { return checkedColor; }
            set
            {
                checkedColor = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Colors"),
        DisplayName("Unchecked Color"),
        Description("Unchecked Color for the Elvalio RadioButton")]
        public Color UnCheckedColor
        {
            get { return unCheckedColor; }
            set
            {
                unCheckedColor = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Colors"),
        DisplayName("Border Color 1"),
        Description("Bordercolor 1 for the Elvalio RadioButton")]
        public Color BorderColor1
        {
            get { return borderColor1; }
            set
            {
                borderColor1 = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Colors"),
        DisplayName("Border Color 2"),
        Description("Bordercolor 2 for the Elvalio RadioButton to create a gradient")]
        public Color BorderColor2
        {
            get { return borderColor2; }
            set
            {
                borderColor2 = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Border/Size"),
        DisplayName("Border Style"),
        Description("Borderstyle for the Elvalio RadioButton")]
        public DashStyle DashStyle
        {
            get { return dashStyle; }
            set
            {
                dashStyle = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Border/Size"),
        DisplayName("Border Capstyle"),
        Description("Border capstyle for the Elvalio RadioButton, only for bordersize greater than 2")]
        public DashCap DashCap
        {
            get { return dashCap; }
            set
            {
                dashCap = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Border/Size"),
        DisplayName("Border Size"),
        Description("Bordersize for the Elvalio RadioButton")]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                borderSize = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Image"),
        DisplayName("Image to Show"),
        Description("Image to show with the text for the Elvalio RadioButton")]
        public Image ImageWithText
        {
            get { return imageWithText; }
            set
            {
                imageWithText = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Image"),
        DisplayName("Image Location"),
        Description("Imagelocation with the text for the Elvalio RadioButton")]
        public Elvalio_PublicEnums.ImageLocationToText ImageLocationToText
        {
            get { return imageLocationToText; }
            set
            {
                imageLocationToText = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Image"),
        DisplayName("Show Image"),
        Description("Whether or not to show the image with the text for the Elvalio RadioButton")]
        public bool ShowImage
        {
            get { return showImage; }
            set
            {
                showImage = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Border/Size"),
        DisplayName("Check Size"),
        Description("Size of the checkbox for the Elvalio RadioButton")]
        public Elvalio_PublicEnums.CheckMarkSize CheckMarkSize
        {
            get { return checkMarkSize; }
            set
            {
                checkMarkSize = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Image"),
        DisplayName("Image Size"),
        Description("Size of the image with the text for the Elvalio RadioButton")]
        public Elvalio_PublicEnums.CheckMarkSize CheckMarkImageSize
        {
            get { return checkMarkImageSize; }
            set
            {
                checkMarkImageSize = value;
                Invalidate();
            }
        }

        [Category("Elvalio RadioButton Border/Size"),
        DisplayName("Gradient Angle"),
        Description("Gradient angle for the border of the Elvalio RadioButton")]
        public float GradientAngle
        {
            get { return gradientAngle; }
            set
            {
                gradientAngle = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics graph = pe.Graphics;
            graph.SmoothingMode = SmoothingMode.AntiAlias;

            // The enum value is the circle's diameter. The inner fill is smaller by both border
            // widths plus 4, so size 20 with borderSize 1 gives innerSize 14.
            float size = (int)checkMarkSize;
            float innerSize = size - (borderSize * 2) - 4F;

            // borderSize / 2 uses integer division, so borderSize 1 adds nothing. With Height 21
            // and size 20, the outer circle is at (0.5, 0.5, 20, 20).
            var rectangleChkBox = new RectangleF
            {
                X = 0.5F + borderSize / 2,
                Y = (Height - size) / 2,
                Width = size,
                Height = size
            };

            // Centres the fill inside the outline. The same example gives (3.5, 3.5, 14, 14).
            var rectangleChkBoxInner = new RectangleF
            {
                X = rectangleChkBox.X + (rectangleChkBox.Width - innerSize) / 2,
                Y = (Height - innerSize) / 2,
                Width = innerSize,
                Height = innerSize
            };

            using (LinearGradientBrush gBrush = new LinearGradientBrush(rectangleChkBox, borderColor1, borderColor2, gradientAngle))
            using (SolidBrush chkedBrush = new SolidBrush(checkedColor))
            using (SolidBrush unChkedBrush = new SolidBrush(unCheckedColor))
            using (Pen pen = new Pen(gBrush, borderSize))
            {
                // base.OnPaint is never called, and the Clear below wipes the whole surface with
                // BackColor. Every visible part of the control therefore comes from this method.
                pen.DashStyle = dashStyle;
                pen.DashCap = dashCap;

                //set graph
                graph.Clear(BackColor); //clear entire picture

                //draw circle
                graph.DrawEllipse(pen, rectangleChkBox);

                //checkbox fill
                if (Checked)
                {
                    // Both states fill the same inner circle and differ only in brush, so changing
                    // Checked alone changes only the fill colour.
                    graph.FillEllipse(chkedBrush, rectangleChkBoxInner);
                }
                else { graph.FillEllipse(unChkedBrush, rectangleChkBoxInner); }
            }

            //set image
            // Looks up the picture child by the name given in the constructor. If that child is
            // renamed or removed, the [0] index throws.
            PictureBox pbImageWithText = this.Controls.Find("pbImageWithText", true)[0] as PictureBox;

            using (SolidBrush fontBrush = new SolidBrush(ForeColor))
            {
                // Without an image, the text starts 5 pixels past the circle, at x = 2*borderSize
                // + size + 5. It is vertically centred by its TextRenderer height, plus 2, using
                // integer division.
                if (!showImage || imageWithText == null)
                {
                    graph.DrawString(Text, Font, fontBrush, borderSize * 2 + (int)checkMarkSize + 5, (Height - TextRenderer.MeasureText(Text, Font).Height) / 2 + 2);
                    pbImageWithText.Visible = false;
                }
                else
                {
                    // Dividing by Height and multiplying back cancels Height out. The picture edge
                    // comes out at about the enum value, truncated, whatever the control's height.
                    float imgScale = (int)checkMarkImageSize / (float)Height;
                    pbImageWithText.Size = new Size((int)(Height * imgScale), (int)(Height * imgScale));
                    pbImageWithText.SizeMode = PictureBoxSizeMode.Zoom;
                    pbImageWithText.Image = imageWithText;
                    // AfterText keeps the text where it is without an image and puts the picture
                    // 10 pixels past the measured text width. The other placement puts the picture
                    // 10 pixels past the circle and shifts the text right by the picture width
                    // plus 10. In that branch the text's y has no +2 term.
                    if (imageLocationToText == Elvalio_PublicEnums.ImageLocationToText.AfterText)
                    {
                        graph.DrawString(Text, Font, fontBrush, borderSize * 2 + (int)checkMarkSize + 5, (Height - TextRenderer.MeasureText(Text, Font).Height) / 2 + 2);
                        pbImageWithText.Location = new Point(borderSize * 2 + (int)checkMarkSize + TextRenderer.MeasureText(Text, Font).Width + 10, (Height - pbImageWithText.Height) / 2);
                    }
                    else
                    {
                        graph.DrawString(Text, Font, fontBrush, borderSize * 2 + (int)checkMarkSize + pbImageWithText.Width + 10, (Height - TextRenderer.MeasureText(Text, Font).Height) / 2);
                        pbImageWithText.Location = new Point(borderSize * 2 + (int)checkMarkSize + 10, (Height - pbImageWithText.Height) / 2);
                    }
                    pbImageWithText.Visible = true;
                }
            }
        }

        protected override void OnAutoSizeChanged(EventArgs e)
        {
            AutoSize = false;
            // The width is the circle area, the text and a slot of three quarters of Height for an
            // image, with 10-pixel gaps between them. With borderSize 1, size 20, text 60 wide and
            // Height 21, this gives 2+20+10+60+10+15+10 = 127. The base handler is not called.
            Width = borderSize * 2 + (int)checkMarkSize + 10 + TextRenderer.MeasureText(Text, Font).Width + 10 + (int)(Height * 0.75) + 10;
        }
    }
}
