/*
 * Checks that ElvalioPictureBox stays square when only its width changes and that it paints its
 * image at its centre.
 */
using System.Drawing;
using Xunit;

namespace MideNo.Tests
{
    public class ElvalioPictureBoxTests
    {
        [Fact]
        public void StaysSquareAndPaintsItsImage()
        {
            var image = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.Orange);
            var pictureBox = new ElvalioPictureBox { Image = image };
            using (Painted.Show(pictureBox))
            {
                // Setting Width to 90 alone must make the height 90 as well; (45, 45) is then the
                // centre, where the solid orange must show.
                pictureBox.Width = 90;
                Assert.Equal(new Size(90, 90), pictureBox.Size);
                Assert.True(Painted.Near(Painted.Draw(pictureBox).GetPixel(45, 45), Color.Orange));
            }
        }
    }
}
