/*
 * Paints ElvalioToggleButton on a shown form and samples its pixels. One test finds the knob where
 * its CheckState puts it. The other checks that OffText and OnText are drawn on either side of a
 * light track, with nothing dark between them.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MideNo.Tests
{
    public class ElvalioToggleButtonTests
    {
        // At the default 45x22 the knob, 17 pixels wide, spans 24 to 41 when on, 2 to 19 when off
        // and 8 to 25 when indeterminate.
        [Theory]
        [InlineData(CheckState.Checked, 38)]
        [InlineData(CheckState.Unchecked, 4)]
        [InlineData(CheckState.Indeterminate, 22)]
        public void KnobStandsWhereTheStateSays(CheckState state, int knobX)
        {
            var toggle = new ElvalioToggleButton { CheckState = state, OnToggleColor = Color.Red, OffToggleColor = Color.Blue, IndToggleColor = Color.Lime };
            Color expected = state == CheckState.Checked ? Color.Red : state == CheckState.Unchecked ? Color.Blue : Color.Lime;
            using (Painted.Show(toggle))
            {
                Bitmap painted = Painted.Draw(toggle);
                // Each sampled x lies inside exactly one knob span; for example, 22 is inside 8 to
                // 25 but outside 2 to 19 and 24 to 41. Row 11 is the middle of the 22-pixel
                // height.
                foreach (int x in new[] { 4, 22, 38 })
                    Assert.Equal(x == knobX, Painted.Near(painted.GetPixel(x, 11), expected));
            }
        }

        [Fact]
        public void OnAndOffTextAreDrawnBesideTheTrack()
        {
            // Gainsboro is lighter than mid grey, so on either track colour any dark pixel must
            // come from the text.
            var toggle = new ElvalioToggleButton { Size = new Size(140, 22), OffText = "OFF", OnText = "ON", ForeColor = Color.Black, OffBackColor = Color.Gainsboro, OnBackColor = Color.Gainsboro };
            using (Painted.Show(toggle))
            {
                Bitmap painted = Painted.Draw(toggle);
                int offTextWidth = TextRenderer.MeasureText("OFF", toggle.Font).Width;
                // The first 12 columns must hold part of OFF and the last 12 (128 to 139) part of
                // ON. The clear span checked next runs from 12 past the OFF text to x 100, for
                // example 42 to 99 when OFF is 30 pixels wide.
                Assert.True(Painted.HasDarkPixel(painted, new Rectangle(0, 0, 12, 22)));
                Assert.True(Painted.HasDarkPixel(painted, new Rectangle(128, 0, 12, 22)));
                // Between the labels lies only the light track.
                Assert.False(Painted.HasDarkPixel(painted, new Rectangle(offTextWidth + 12, 0, 88 - offTextWidth, 22)));
            }
        }
    }
}
