using System.Drawing;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MideNo.Tests
{
    /// <summary>
    /// Puts a control on a shown Form, as an application does, and reads what it painted.
    /// </summary>
    static class Painted
    {
        public static Form Show(Control control)
        {
            var form = new Form { BackColor = Color.White, ClientSize = new Size(400, 300) };
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static Bitmap Draw(Control control)
        {
            var bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>Whether any pixel in the area is darker than mid grey.</summary>
        public static bool HasDarkPixel(Bitmap painted, Rectangle area)
        {
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (painted.GetPixel(x, y).GetBrightness() < 0.5f) return true;
            return false;
        }

        /// <summary>Whether the pixel is within 40 of the colour on each channel.</summary>
        public static bool Near(Color pixel, Color expected)
        {
            return System.Math.Abs(pixel.R - expected.R) < 40 && System.Math.Abs(pixel.G - expected.G) < 40 && System.Math.Abs(pixel.B - expected.B) < 40;
        }
    }
}
