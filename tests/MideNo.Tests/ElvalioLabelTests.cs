/*
 * Paints an ElvalioLabel and checks that its fill is BackColor at the clamped AlphaFill opacity
 * and that its left edge is drawn in BorderColor.
 */
using System.Drawing;
using Xunit;

namespace MideNo.Tests
{
    public class ElvalioLabelTests
    {
        [Theory]
        [InlineData("Red", 128, 128)]
        [InlineData("Red", 300, 255)]
        [InlineData("Red", -5, 1)]
        [InlineData("Transparent", 128, 0)]
        public void FillIsBackColorAtAlphaFillAndTheBorderIsBorderColor(string backColor, int alphaFill, int expectedAlpha)
        {
            var label = new ElvalioLabel { BackColor = Color.FromName(backColor), AlphaFill = alphaFill, BorderColor = Color.Blue };
            using (Painted.Show(label))
            {
                Bitmap painted = Painted.Draw(label);
                Color fill = painted.GetPixel(20, 20);
                // AlphaFill 300 paints at alpha 255 and -5 at alpha 1, within 2 either way. A
                // transparent BackColor leaves alpha 0 and skips the colour check.
                Assert.InRange(fill.A, expectedAlpha - 2, expectedAlpha + 2);
                if (expectedAlpha > 0)
                    Assert.True(fill.R > 240 && fill.G < 20 && fill.B < 20);
                Assert.Equal(Color.Blue.ToArgb(), painted.GetPixel(1, 75).ToArgb());
            }
        }
    }
}
