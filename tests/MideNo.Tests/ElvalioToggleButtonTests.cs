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
                foreach (int x in new[] { 4, 22, 38 })
                    Assert.Equal(x == knobX, Painted.Near(painted.GetPixel(x, 11), expected));
            }
        }

        [Fact]
        public void OnAndOffTextAreDrawnBesideTheTrack()
        {
            var toggle = new ElvalioToggleButton { Size = new Size(140, 22), OffText = "OFF", OnText = "ON", ForeColor = Color.Black, OffBackColor = Color.Gainsboro, OnBackColor = Color.Gainsboro };
            using (Painted.Show(toggle))
            {
                Bitmap painted = Painted.Draw(toggle);
                int offTextWidth = TextRenderer.MeasureText("OFF", toggle.Font).Width;
                Assert.True(HasDarkPixel(painted, 0, 12));
                Assert.True(HasDarkPixel(painted, painted.Width - 12, painted.Width));
                // Between the labels lies only the light track.
                Assert.False(HasDarkPixel(painted, offTextWidth + 12, painted.Width - 40));
            }
        }

        static bool HasDarkPixel(Bitmap painted, int fromX, int toX)
        {
            for (int x = fromX; x < toX; x++)
                for (int y = 0; y < painted.Height; y++)
                    if (painted.GetPixel(x, y).GetBrightness() < 0.3f) return true;
            return false;
        }
    }
}
