/*
 * Paints ElvalioLine with a thick black stroke on white and samples its pixels. One test checks
 * that each LineDirection darkens only its own sample point. The other checks that arrow heads
 * appear at the start, the end or both, as ArrowHeadLocation says.
 */
using System.Drawing;
using Xunit;

namespace MideNo.Tests
{
    public class ElvalioLineTests
    {
        // On 60x40: the middle row, the middle column, and a point on each diagonal.
        static readonly Point[] LinePoints = { new Point(5, 20), new Point(30, 5), new Point(6, 4), new Point(54, 4) };

        [Theory]
        [InlineData(Elvalio_PublicEnums.LineDirection.Horizontal, 0)]
        [InlineData(Elvalio_PublicEnums.LineDirection.Vertical, 1)]
        [InlineData(Elvalio_PublicEnums.LineDirection.Diagonal_TopLeft_BottomRight, 2)]
        [InlineData(Elvalio_PublicEnums.LineDirection.Diagonal_TopRight_BottomLeft, 3)]
        public void EachDirectionDrawsItsLine(Elvalio_PublicEnums.LineDirection direction, int expected)
        {
            // On 60x40 the top-left diagonal passes y = 4 at x = 6 (6 × 40 / 60). The other
            // diagonal passes y = 4 at x = 54 ((60 − 54) × 40 / 60).
            var line = new ElvalioLine { Size = new Size(60, 40), BackColor = Color.White, ForeColor = Color.Black, LineThickness = Elvalio_PublicEnums.LineThickness.Thick, LineDirection = direction };
            using (Painted.Show(line))
            {
                Bitmap painted = Painted.Draw(line);
                // Only the point at index expected must be dark; the other three must stay light,
                // so a line that reaches another direction's point fails too.
                for (int i = 0; i < LinePoints.Length; i++)
                    Assert.Equal(i == expected, painted.GetPixel(LinePoints[i].X, LinePoints[i].Y).GetBrightness() < 0.5f);
            }
        }

        [Theory]
        [InlineData(Elvalio_PublicEnums.ArrowHeadLocation.Start, true, false)]
        [InlineData(Elvalio_PublicEnums.ArrowHeadLocation.End, false, true)]
        [InlineData(Elvalio_PublicEnums.ArrowHeadLocation.Both, true, true)]
        public void ArrowHeadsStandWhereTheLocationSays(Elvalio_PublicEnums.ArrowHeadLocation location, bool atStart, bool atEnd)
        {
            var line = new ElvalioLine { Size = new Size(100, 30), BackColor = Color.White, ForeColor = Color.Black, LineThickness = Elvalio_PublicEnums.LineThickness.Thick, ShowArrow = true, ArrowHeadLocation = location };
            using (Painted.Show(line))
            {
                Bitmap painted = Painted.Draw(line);
                // The 3 pixel stroke covers rows 14 to 16; a head, 18 pixels wide, reaches row 10.
                Assert.Equal(atStart, Painted.HasDarkPixel(painted, new Rectangle(0, 10, 20, 1)));
                // The end probe spans x 80 to 99 at the right edge. The stroke alone stays between
                // rows 14 and 16, so a dark pixel on row 10 can only come from a head.
                Assert.Equal(atEnd, Painted.HasDarkPixel(painted, new Rectangle(80, 10, 20, 1)));
            }
        }

    }
}
