/*
 * Checks ElvalioCheckBox by showing it on a form through Painted and sampling the painted pixels.
 * The tests cover the inner square's fill for each check state and radius, the clamping of
 * BorderSize, the width that AutoSize sets, and where the image box sits beside the text.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MideNo.Tests
{
    public class ElvalioCheckBoxTests
    {
        // At 150x30 with the default border 2 and box 20, the inner square spans 6 to 18 across
        // and 9 to 21 down; BorderRadius 8 rounds it into a circle.
        [Theory]
        [InlineData(CheckState.Checked, 2)]
        [InlineData(CheckState.Unchecked, 2)]
        [InlineData(CheckState.Indeterminate, 2)]
        [InlineData(CheckState.Checked, 8)]
        [InlineData(CheckState.Unchecked, 8)]
        [InlineData(CheckState.Indeterminate, 8)]
        public void InnerSquareIsFilledByCheckState(CheckState state, int borderRadius)
        {
            // Red, blue and lime differ by 255 on at least one channel, well past the 40 that
            // Painted.Near allows, so no state's fill can pass for another's.
            var box = new ElvalioCheckBox { Size = new Size(150, 30), BackColor = Color.White, ThreeState = true, CheckState = state, BorderRadius = borderRadius, CheckedColor = Color.Red, UnCheckedColor = Color.Blue, IndeterminateColor = Color.Lime };
            Color expected = state == CheckState.Checked ? Color.Red : state == CheckState.Unchecked ? Color.Blue : Color.Lime;
            using (Painted.Show(box))
            {
                Bitmap painted = Painted.Draw(box);
                // (12, 15) is the centre of the 6-to-18 by 9-to-21 inner square, so it is filled
                // whatever the radius.
                Assert.True(Painted.Near(painted.GetPixel(12, 15), expected));
                // Square corners fill the corner of the inner square; rounded ones leave it blank.
                Assert.Equal(borderRadius == 2, Painted.Near(painted.GetPixel(7, 10), expected));
            }
        }

        /// <summary>
        /// Border 1 comes back as 2, border 3 under radius 3 as 2, and border 4 under radius 10
        /// stays 4.
        /// </summary>
        [Theory]
        [InlineData(1, 3, 2)]
        [InlineData(3, 3, 2)]
        [InlineData(4, 10, 4)]
        public void BorderSizeIsKeptBelowTheRadius(int borderSize, int borderRadius, int expected)
        {
            var box = new ElvalioCheckBox { BorderRadius = borderRadius, BorderSize = borderSize };
            Assert.Equal(expected, box.BorderSize);
        }

        [Fact]
        public void AutoSizeStaysOffAndSetsTheWidth()
        {
            var box = new ElvalioCheckBox { Text = "Some text", Height = 21 };
            using (Painted.Show(box))
            {
                box.AutoSize = true;
                Assert.False(box.AutoSize);
                // The expected width adds twice the default border 2, the 20-pixel box, the
                // measured text and fixed gaps of 10, 10, 15 and 10. For text 60 pixels wide that
                // is 4 + 20 + 10 + 60 + 10 + 15 + 10 = 129.
                Assert.Equal(2 * 2 + 20 + 10 + TextRenderer.MeasureText(box.Text, box.Font).Width + 10 + 15 + 10, box.Width);
            }
        }

        [Theory]
        [InlineData(Elvalio_PublicEnums.ImageLocationToText.AfterText)]
        [InlineData(Elvalio_PublicEnums.ImageLocationToText.BeforeText)]
        public void ShownImageStandsBesideTheText(Elvalio_PublicEnums.ImageLocationToText location)
        {
            var box = new ElvalioCheckBox { Text = "Some text", Size = new Size(250, 34), ShowImage = true, ImageWithText = new Bitmap(8, 8), ImageLocationToText = location };
            using (Painted.Show(box))
            {
                Painted.Draw(box);
                // The image is a child control named pbImageWithText, so its position is read from
                // Bounds, not from pixels.
                Control image = box.Controls["pbImageWithText"];
                int textWidth = TextRenderer.MeasureText(box.Text, box.Font).Width;
                Assert.True(image.Visible);
                // The image starts at x 34 before the text, or at 34 plus the text width after it,
                // for example 94 for text 60 pixels wide.
                Assert.Equal(new Rectangle(location == Elvalio_PublicEnums.ImageLocationToText.AfterText ? 34 + textWidth : 34, 2, 30, 30), image.Bounds);
            }
        }
    }
}
