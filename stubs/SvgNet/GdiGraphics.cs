// Stand-in for SvgNet's GdiGraphics: an ISimpleGraphics that passes each call to a
// System.Drawing.Graphics.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SvgNet.SvgGdi
{
    public class GdiGraphics : ISimpleGraphics
    {
        private readonly Graphics g;

        public GdiGraphics(Graphics g)
        {
            this.g = g;
        }

        /// <summary>
        /// These properties can only be set in this stub, whereas SvgNet's GdiGraphics, like
        /// Graphics, also lets them be read.
        /// </summary>
        public SmoothingMode SmoothingMode { set { g.SmoothingMode = value; } }
        public PixelOffsetMode PixelOffsetMode { set { g.PixelOffsetMode = value; } }

        public void FillRectangle(Brush brush, Rectangle rect) { g.FillRectangle(brush, rect); }
        public void DrawLine(Pen pen, Point pt1, Point pt2) { g.DrawLine(pen, pt1, pt2); }
        public void FillPolygon(Brush brush, Point[] points) { g.FillPolygon(brush, points); }
        public void FillPolygon(Brush brush, PointF[] points) { g.FillPolygon(brush, points); }
        public void DrawLines(Pen pen, Point[] points) { g.DrawLines(pen, points); }
        public void DrawLines(Pen pen, PointF[] points) { g.DrawLines(pen, points); }
        public void DrawEllipse(Pen pen, float x, float y, float width, float height) { g.DrawEllipse(pen, x, y, width, height); }
        public void FillEllipse(Brush brush, float x, float y, float width, float height) { g.FillEllipse(brush, x, y, width, height); }
        public void DrawString(string s, Font font, Brush brush, float x, float y) { g.DrawString(s, font, brush, x, y); }
        public void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format) { g.DrawString(s, font, brush, x, y, format); }
        public SizeF MeasureString(string text, Font font) { return g.MeasureString(text, font); }
        public SizeF MeasureString(string text, Font font, PointF origin, StringFormat format) { return g.MeasureString(text, font, origin, format); }
    }
}
