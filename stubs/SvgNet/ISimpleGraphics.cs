// Stand-in for SvgNet's ISimpleGraphics: the drawing calls the code makes, shared by screen
// (GdiGraphics) and SVG (SvgGraphics) output.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SvgNet.SvgGdi
{
    public interface ISimpleGraphics
    {
        SmoothingMode SmoothingMode { set; }
        PixelOffsetMode PixelOffsetMode { set; }

        void FillRectangle(Brush brush, Rectangle rect);
        void DrawLine(Pen pen, Point pt1, Point pt2);
        void FillPolygon(Brush brush, Point[] points);
        void FillPolygon(Brush brush, PointF[] points);
        void DrawLines(Pen pen, Point[] points);
        void DrawLines(Pen pen, PointF[] points);
        void DrawEllipse(Pen pen, float x, float y, float width, float height);
        void FillEllipse(Brush brush, float x, float y, float width, float height);
        void DrawString(string s, Font font, Brush brush, float x, float y);
        void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format);
        SizeF MeasureString(string text, Font font);
        SizeF MeasureString(string text, Font font, PointF origin, StringFormat format);
    }
}
