/*
 * Owner-draws a CheckedListBox so that each row shows a radio-button glyph instead of a check box.
 * Each row's text color, background color and bold style depend on whether the item is checked.
 * Items whose text begins with "+++" are drawn as full-width header rows, with no glyph and with
 * the prefix stripped. The styling properties only store a value and force a repaint. OnDrawItem
 * reads those fields on each paint, so a change shows up on the next draw of every row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System;

namespace MideNo
{
    /// <summary>
    /// The list keeps CheckedListBox's per-item checked state, and the radio look comes only from
    /// drawing. The checked state decides which colors and which font style a row gets.
    /// </summary>
    public class ElvalioRadioButtonsList : CheckedListBox
    {
        public ElvalioRadioButtonsList()
            : base()
        {
            // Double buffering reduces flicker when Invalidate, called from a property setter,
            // repaints every row.
            this.DoubleBuffered = true;
            // OnDrawItem builds its fonts from this family and size, so a later change to Font
            // carries into every row, while the bold choice comes from the style properties.
            this.Font = new Font("Consolas", 10.0F, FontStyle.Regular);
            // Without this, the first click only selects an item and a second click is needed to
            // change its checked state.
            this.CheckOnClick = true;
            // These sample entries are added only when the designer creates the control. The
            // designer writes them into the form's code, which adds them again at runtime.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                this.Items.Add("Sample Item 1", false);
                this.Items.Add("Sample Item 2", true);
            }
        }

        private Color checkedItemColor = Color.Black;
        /// <summary>
        /// Each setter below stores its value and calls Invalidate. The field is not read until the
        /// next OnDrawItem, so no other state needs updating.
        /// </summary>
        [Category("Elvalio RadioButtonsList Checked")]
        [DisplayName("Checked Item Text Color")]
        [Description("The textcolor for the checked item in the Elvalio RadioButtonsList")]
        public Color CheckedItemColor
        {
            get
            {
                return checkedItemColor;
            }
            set
            {
                checkedItemColor = value;
                this.Invalidate();
            }
        }

        private Color checkedItemBackgroundColor = Color.LightGreen;
        [Category("Elvalio RadioButtonsList Checked")]
        [DisplayName("Checked Item Background Color")]
        [Description("The backgroundcolor for the checked item in the Elvalio RadioButtonsList")]
        public Color CheckedItemBackgroundColor
        {
            get
            {
                return checkedItemBackgroundColor;
            }
            set
            {
                checkedItemBackgroundColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// True draws the checked item in bold and false in regular weight; the family and size
        /// still come from the control's Font.
        /// </summary>
        private bool checkedBoldOrNot = true;
        [Category("Elvalio RadioButtonsList Checked")]
        [DisplayName("Checked Item Text Style")]
        [Description("The textstyle (Bold or Regular) for the checked item in the Elvalio RadioButtonsList")]
        public bool CheckedBoldOrNot
        {
            get
            {
                return checkedBoldOrNot;
            }
            set
            {
                checkedBoldOrNot = value;
                this.Invalidate();
            }
        }

        private Color uncheckedItemColor = Color.Black;
        [Category("Elvalio RadioButtonsList Unchecked")]
        [DisplayName("Unchecked Item Text Color")]
        [Description("The textcolor for the unchecked items in the Elvalio RadioButtonsList")]
        public Color UncheckedItemColor
        {
            get
            {
                return uncheckedItemColor;
            }
            set
            {
                uncheckedItemColor = value;
                this.Invalidate();
            }
        }

        private Color uncheckedItemBackgroundColor = Color.White;
        [Category("Elvalio RadioButtonsList Unchecked")]
        [DisplayName("Unchecked Item Background Color")]
        [Description("The backgroundcolor for the unchecked items in the Elvalio RadioButtonsList")]
        public Color UncheckedItemBackgroundColor
        {
            get
            {
                return uncheckedItemBackgroundColor;
            }
            set
            {
                uncheckedItemBackgroundColor = value;
                this.Invalidate();
            }
        }

        private bool uncheckedBoldOrNot = false;
        [Category("Elvalio RadioButtonsList Unchecked")]
        [DisplayName("Unchecked Item Text Style")]
        [Description("The textstyle (Bold or Regular) for the unchecked items in the Elvalio RadioButtonsList")]
        public bool UncheckedBoldOrNot
        {
            get
            {
                return uncheckedBoldOrNot;
            }
            set
            {
                uncheckedBoldOrNot = value;
                this.Invalidate();
            }
        }

        private Color headerColor = Color.White;
        /// <summary>
        /// Header styling wins over checked styling, so a "+++" row uses these colors even when it
        /// is checked.
        /// </summary>
        [Category("Elvalio RadioButtonsList Header")]
        [DisplayName("Header Text Color")]
        [Description("The headercolor in the Elvalio RadioButtonsList. Headers are list items that are preceded by a triple plus sign (+++). So far example: '+++Category 1' will be considered a category header. The plus signs will be removed.")]
        public Color HeaderColor
        {
            get
            {
                return headerColor;
            }
            set
            {
                headerColor = value;
                this.Invalidate();
            }
        }

        private Color headerBackgroundColor = Color.Black;
        [Category("Elvalio RadioButtonsList Header")]
        [DisplayName("Header Background Color")]
        [Description("The backgroundcolor for headers in the Elvalio RadioButtonsList")]
        public Color HeaderBackgroundColor
        {
            get
            {
                return headerBackgroundColor;
            }
            set
            {
                headerBackgroundColor = value;
                this.Invalidate();
            }
        }

        private bool headerBoldOrNot = true;
        [Category("Elvalio RadioButtonsList Header")]
        [DisplayName("Header Text Style")]
        [Description("The textstyle (Bold or Regular) for the headers in the Elvalio RadioButtonsList")]
        public bool HeaderBoldOrNot
        {
            get
            {
                return headerBoldOrNot;
            }
            set
            {
                headerBoldOrNot = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Paints one whole row without calling the base drawing, so the background, the text and
        /// the glyph all come from here.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            string fontString = this.Font.FontFamily.Name;
            float fontSizeNumber = this.Font.Size;

            // An index of -1 arrives when there is no item to draw, and nothing is painted then.
            if (e.Index > -1)
            {
                bool itemIschecked = GetItemChecked(e.Index);
                // The length test keeps Substring from throwing on items shorter than three
                // characters. "+++Category 1" is a header, while "++" and "Item" are not.
                bool isHeader = Items[e.Index].ToString().Length >= 3 && Items[e.Index].ToString().Substring(0, 3) == "+++";
                Size glyphSize = RadioButtonRenderer.GetGlyphSize(e.Graphics, RadioButtonState.CheckedDisabled);
                // Centers the glyph in the row height. For example, a 16-pixel row with a 13-pixel
                // glyph gives (16 - 13) / 2 = 1, and the same offset is used for both x and y
                // below.
                int glyphPos = (e.Bounds.Height - glyphSize.Width) / 2;
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center })
                using (Brush backgroundBrush = new SolidBrush(isHeader ? headerBackgroundColor : itemIschecked ? checkedItemBackgroundColor : uncheckedItemBackgroundColor))
                using (Brush textBrush = new SolidBrush(isHeader ? headerColor : itemIschecked ? checkedItemColor : uncheckedItemColor))
                using (Font font = isHeader ? new Font(fontString, fontSizeNumber, headerBoldOrNot ? FontStyle.Bold : FontStyle.Regular) : itemIschecked ? new Font(fontString, fontSizeNumber, checkedBoldOrNot ? FontStyle.Bold : FontStyle.Regular) : new Font(fontString, fontSizeNumber, uncheckedBoldOrNot ? FontStyle.Bold : FontStyle.Regular))
                {
                    Rectangle rectRow = new Rectangle(0, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                    // The text rectangle starts at x = row height, which keeps a square left
                    // column free for the glyph. A row 16 high and 200 wide puts the text in a
                    // 184-pixel-wide area starting at x = 16.
                    Rectangle rectText = new Rectangle(e.Bounds.Height, e.Bounds.Top, e.Bounds.Width - e.Bounds.Height, e.Bounds.Height);
                    g.FillRectangle(backgroundBrush, rectRow);
                    // Headers drop their first three characters and use the whole row, so their
                    // text starts at the left edge; other items use the narrower text rectangle.
                    // The StringFormat centers the text vertically in either case.
                    g.DrawString(isHeader ? Items[e.Index].ToString().Substring(3) : Items[e.Index].ToString(), font, textBrush, isHeader ? rectRow : rectText, sf);
                }

                // The glyph is drawn after the background fill so the fill does not cover it, and
                // header rows get no glyph.
                if (isHeader == false)
                {
                    // A disabled control uses the disabled glyph states, so the radio looks greyed
                    // out but still shows its checked or unchecked mark.
                    if (this.Enabled)
                    {
                        RadioButtonRenderer.DrawRadioButton(g, new Point(glyphPos, e.Bounds.Top + glyphPos), itemIschecked ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
                    }
                    else
                    {
                        RadioButtonRenderer.DrawRadioButton(g, new Point(glyphPos, e.Bounds.Top + glyphPos), itemIschecked ? RadioButtonState.CheckedDisabled : RadioButtonState.UncheckedDisabled);
                    }
                }
            }


        }
    }
}
