using System.Drawing;
using System.Drawing.Drawing2D;

namespace MideNo
{
    public class Elvalio_PublicHelpers
    {
        /// <summary>
        /// Builds the closed outline of rect with its four corners rounded to radius, from four
        /// quarter arcs joined by straight edges.
        /// </summary>
        public static GraphicsPath GetFigurePath(Rectangle rect, int radius)
        {
            var curveSize = radius * 2;
            var path = new GraphicsPath();

            path.StartFigure();
            path.AddArc(rect.X, rect.Y, curveSize, curveSize, 180, 90);
            path.AddArc(rect.Right - curveSize, rect.Y, curveSize, curveSize, 270, 90);
            path.AddArc(rect.Right - curveSize, rect.Bottom - curveSize, curveSize, curveSize, 0, 90);
            path.AddArc(rect.X, rect.Bottom - curveSize, curveSize, curveSize, 90, 90);
            path.CloseFigure();

            return path;
        }
    }
}
