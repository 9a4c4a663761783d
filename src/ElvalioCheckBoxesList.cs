using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace MideNo
{
    /// <summary>
    /// This CheckedListBox draws every row itself. A leading "+++" marks a header. With
    /// HasIconOrNot on, the last "||" segment after "[[" names an embedded icon.
    /// </summary>
    public class ElvalioCheckBoxesList : CheckedListBox
    {
        /// <summary>
        /// Color of the text of a checked item. 
        /// </summary>
        private Color checkedItemColor = Color.Black;
        /// <summary>
        /// Color of the backgound of a checked item.
        /// </summary>
        private Color checkedItemBackgroundColor = System.Drawing.Color.LightGreen;
        /// <summary>
        /// Whether or not checked items' text must be bold or regular. 
        /// </summary>
        private bool checkedBoldOrNot = true;
        /// <summary>
        /// Color of the text on an unchecked item.
        /// </summary>
        private Color uncheckedItemColor = Color.Black;
        /// <summary>
        /// Color of the background of an unchecked item. 
        /// </summary>
        private Color uncheckedItemBackgroundColor = Color.White;
        /// <summary>
        /// Whether or not unchecked items' text must be bold or regular.
        /// </summary>
        private bool uncheckedBoldOrNot = false;
        /// <summary>
        /// Color of the text of a header.
        /// </summary>
        private Color headerColor = Color.White;
        /// <summary>
        /// Color of the background of a header.
        /// </summary>
        private Color headerBackgroundColor = Color.Black;
        /// <summary>
        /// Whether or not headers' text must be bold or regular.
        /// </summary>
        private bool headerBoldOrNot = true;
        /// <summary>
        /// Whether or not there will be icons, and if, if it will be displayed for the full list.
        /// </summary>
        private bool hasIconOrNot = false;

        /// <summary>
        /// addition settings upon creation
        /// </summary>
        public ElvalioCheckBoxesList()
        {
            this.DoubleBuffered = true; // remove constant screen flickering/updating when scrolling
            this.Font = new Font("Consolas", 10, FontStyle.Regular); // consolas makes it more readable
            CheckOnClick = true; // by default when you click on the item, it will toggle checkbox
            // this also removes the need to double click on the actual checkbox
        }
        /// <summary>
        /// Color of the text of a checked item.
        /// </summary>
        [Category("Elvalio CheckedListBox Checked"), DisplayName("Checked Item Text Color"), Description("The textcolor for the checked items in the Elvalio CheckedListBox")]
        public Color CheckedItemColor { get { return checkedItemColor; } set { checkedItemColor = value; this.Invalidate(); } }
        /// <summary>
        /// Color of the backgound of a checked item.
        /// </summary>
        [Category("Elvalio CheckedListBox Checked"), DisplayName("Checked Item Background Color"), Description("The backgroundcolor for the checked items in the Elvalio CheckedListBox")]
        public Color CheckedItemBackgroundColor { get { return checkedItemBackgroundColor; } set { checkedItemBackgroundColor = value; this.Invalidate(); } }
        /// <summary>
        /// Whether or not checked items' text must be bold or regular. 
        /// </summary>
        [Category("Elvalio CheckedListBox Checked"), DisplayName("Checked Item Text Style"), Description("The textstyle (Bold or Regular) for the checked items in the Elvalio CheckedListBox")]
        public bool CheckedBoldOrNot { get { return checkedBoldOrNot; } set { checkedBoldOrNot = value; this.Invalidate(); } }

        /// <summary>
        /// Color of the text on an unchecked item.
        /// </summary>
        [Category("Elvalio CheckedListBox Unchecked"), DisplayName("Unchecked Item Text Color"), Description("The textcolor for the unchecked items in the Elvalio CheckedListBox")]
        public Color UncheckedItemColor { get { return uncheckedItemColor; } set { uncheckedItemColor = value; this.Invalidate(); } }
        /// <summary>
        /// Color of the background of an unchecked item. 
        /// </summary>
        [Category("Elvalio CheckedListBox Unchecked"), DisplayName("Unchecked Item Background Color"), Description("The backgroundcolor for the unchecked items in the Elvalio CheckedListBox")]
        public Color UncheckedItemBackgroundColor { get { return uncheckedItemBackgroundColor; } set { uncheckedItemBackgroundColor = value; this.Invalidate(); } }
        /// <summary>
        /// Whether or not unchecked items' text must be bold or regular.
        /// </summary>
        [Category("Elvalio CheckedListBox Unchecked"), DisplayName("Unchecked Item Text Style"), Description("The textstyle (Bold or Regular) for the unchecked items in the Elvalio CheckedListBox")]
        public bool UncheckedBoldOrNot { get { return uncheckedBoldOrNot; } set { uncheckedBoldOrNot = value; this.Invalidate(); } }

        /// <summary>
        /// Color of the text of a header.
        /// </summary>
        [Category("Elvalio CheckedListBox Header"), DisplayName("Header Text Color"), Description("The headercolor in the Elvalio CheckedListBox. Headers are list items that are preceded by a triple plus sign (+++). So far example: '+++Category 1' will be considered a category header. The plus signs will be removed.")]
        public Color HeaderColor { get { return headerColor; } set { headerColor = value; this.Invalidate(); } }
        /// <summary>
        /// Color of the background of a header.
        /// </summary>
        [Category("Elvalio CheckedListBox Header"), DisplayName("Header Background Color"), Description("The backgroundcolor for headers in the Elvalio CheckedListBox")]
        public Color HeaderBackgroundColor { get { return headerBackgroundColor; } set { headerBackgroundColor = value; this.Invalidate(); } }
        /// <summary>
        /// Whether or not headers' text must be bold or regular.
        /// </summary>
        [Category("Elvalio CheckedListBox Header"), DisplayName("Header Text Style"), Description("The textstyle (Bold or Regular) for the headers in the Elvalio CheckedListBox")]
        public bool HeaderBoldOrNot { get { return headerBoldOrNot; } set { headerBoldOrNot = value; this.Invalidate(); } }

        /// <summary>
        /// Whether or not there will be icons, and if, if it will be displayed for the full list.
        /// </summary>
        [Category("Elvalio CheckedListBox Misc"), DisplayName("Show Icon"), Description("Whether or not an icon is used bwtween the checkbox and the text in the Elvalio CheckedListBox. Make sure its accessible through the (hidden part of the) text. In the hidden part it is the last item in the string which will be split into an array")]
        public bool HasIconOrNot { get { return hasIconOrNot; } set { hasIconOrNot = value; this.Invalidate(); } }
        /// <summary>
        /// This is where the custom drawing occurs
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // e.State is not consulted, so selection and focus get no highlight of their own. A
            // row's look depends only on whether it is a header and on its check state.
            // Only the style changes per row; family and size always come from the control's Font.
            string fontName = this.Font.FontFamily.Name;
            float fontSize = this.Font.Size;

            var rm = Properties.Resources.ResourceManager;

            // With icons on, the default icon is read from the entry assembly's manifest resources
            // on every draw. That is the running application, not this library. If the default
            // icon is missing, constructing the Bitmap throws.
            Stream iconStream = hasIconOrNot ? Assembly.GetEntryAssembly().GetManifestResourceStream("BibleResources.Resources.xxxxx.png") : null;
            Bitmap img = hasIconOrNot ? new Bitmap(iconStream) : null;
            // Index is -1 when there is no item to draw, as in an empty list.
            if (hasIconOrNot && e.Index > -1)   // create icon field after the checkbox field
            {
                // For example, "Alpha[[x||ab" splits into "Alpha" and "x||ab", and the last "||"
                // segment "ab" gives "BibleResources.Resources.ab.png". Text after a second "[["
                // is ignored, and with no "||" the whole second part is the name.
                string[] splitItem = Items[e.Index].ToString().Split(new string[] { "[[" }, StringSplitOptions.None);
                // Items without "[[", or whose name matches no resource, keep the default icon.
                if (splitItem.Length > 1)
                {
                    string abbr = splitItem[1].Split(new string[] { "||" }, StringSplitOptions.None).Last();
                    string fullname = "BibleResources.Resources." + abbr + ".png";
                    Stream itemStream = Assembly.GetEntryAssembly().GetManifestResourceStream(fullname);
                    if (itemStream != null)
                    {
                        img.Dispose();
                        iconStream.Dispose();
                        iconStream = itemStream;
                        img = new Bitmap(iconStream);
                    }
                }
            }
            if (e.Index > -1)
            {
                bool checkedOrNot = GetItemChecked(e.Index);
                // The length test keeps Substring from throwing on items shorter than 3
                // characters. A header is still checkable, but header colours and style win over
                // the checked ones, and its "+++" is cut off when drawn.
                bool thisIsAHeader = Items[e.Index].ToString().Length >= 3 && Items[e.Index].ToString().Substring(0, 3) == "+++";
                var checkSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled);

                // This centres the glyph in the row height, using the glyph width for both axes,
                // and reuses the same offset as X. For example, a row of 18 and a glyph of 13 give
                // 2.
                int checkPos = (e.Bounds.Height - checkSize.Width) / 2;

                Graphics graph = e.Graphics;
                graph.SmoothingMode = SmoothingMode.AntiAlias;

                // Center line alignment centres the text vertically within its rectangle.
                using (StringFormat stringFormat = new StringFormat() { LineAlignment = StringAlignment.Center })
                using (Brush backgroundColorBrush = new SolidBrush(thisIsAHeader ? headerBackgroundColor : checkedOrNot ? checkedItemBackgroundColor : uncheckedItemBackgroundColor))
                using (Brush foreColorBrush = new SolidBrush(thisIsAHeader ? headerColor : checkedOrNot ? checkedItemColor : uncheckedItemColor))
                using (Font fontUsed = thisIsAHeader ? new Font(fontName, fontSize, headerBoldOrNot ? FontStyle.Bold : FontStyle.Regular) : checkedOrNot ? new Font(fontName, fontSize, checkedBoldOrNot ? FontStyle.Bold : FontStyle.Regular) : new Font(fontName, fontSize, uncheckedBoldOrNot ? FontStyle.Bold : FontStyle.Regular))
                {
                    // The fill spans the full row from x = 0, check box area included. It must
                    // come before the text and the glyph, which is drawn last on top of it.
                    Rectangle rectRow = new Rectangle(0, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                    // The text starts at x = row height, leaving a square for the check box.
                    Rectangle rectText = new Rectangle(e.Bounds.Height, e.Bounds.Top, e.Bounds.Width - e.Bounds.Height, e.Bounds.Height);
                    graph.FillRectangle(backgroundColorBrush, rectRow);
                    // With icons, the text moves right by a further 24 + 5 pixels, and the icon
                    // itself is drawn at X + 20.
                    Rectangle rtextwithicon = new Rectangle(e.Bounds.Height + 24 + 5, e.Bounds.Top, e.Bounds.Width - e.Bounds.Height, e.Bounds.Height);

                    graph.FillRectangle(backgroundColorBrush, rectRow);

                    if (hasIconOrNot)
                    {
                        // The image is drawn unscaled at its own pixel size, one pixel below the
                        // row top, and headers get it too.
                        graph.DrawImage(img, new Point(e.Bounds.X + 20, e.Bounds.Top + 1));
                        graph.DrawString(thisIsAHeader ? Items[e.Index].ToString().Substring(3) : Items[e.Index].ToString(), fontUsed, foreColorBrush, rtextwithicon, stringFormat);
                    }
                    else
                    {
                        graph.DrawString(thisIsAHeader ? Items[e.Index].ToString().Substring(3) : Items[e.Index].ToString(), fontUsed, foreColorBrush, rectText, stringFormat);
                    }
                }

                //---------------------
                // nothing special here, default checkbox
                //---------------------
                if (this.Enabled)
                    CheckBoxRenderer.DrawCheckBox(graph, new Point(checkPos, e.Bounds.Top + checkPos), checkedOrNot ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
                else
                    CheckBoxRenderer.DrawCheckBox(graph, new Point(checkPos, e.Bounds.Top + checkPos), checkedOrNot ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled);
            }
            // A Bitmap reads its stream for as long as it lives, so the stream is closed after it.
            img?.Dispose();
            iconStream?.Dispose();
        }
    }
}
