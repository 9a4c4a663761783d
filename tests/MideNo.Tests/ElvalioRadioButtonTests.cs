/*
 * Paints a checked and an unchecked ElvalioRadioButton and checks that the inner circle takes
 * CheckedColor or UnCheckedColor.
 */
using System.Drawing;
using Xunit;

namespace MideNo.Tests
{
    public class ElvalioRadioButtonTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void InnerCircleTakesTheCheckedOrUncheckedColor(bool isChecked)
        {
            // Red and blue differ by 255 on two channels, far beyond the tolerance of 40 in
            // Painted.Near.
            var radio = new ElvalioRadioButton { Text = "Radio", Size = new Size(150, 30), Checked = isChecked, CheckedColor = Color.Red, UnCheckedColor = Color.Blue };
            using (Painted.Show(radio))
            {
                // At border 1 and size 20 the inner circle centres on (10.5, 15).
                Assert.True(Painted.Near(Painted.Draw(radio).GetPixel(10, 15), isChecked ? Color.Red : Color.Blue));
            }
        }
    }
}
