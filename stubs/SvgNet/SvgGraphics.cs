// Stand-in for SvgNet's SvgGraphics: an ISimpleGraphics that records each drawing call as an
// SVG element; WriteSVGString returns the whole SVG document. Text is placed with y as its
// baseline and the StringFormat alignment as text-anchor. MeasureString measures with a
// Graphics made from a small Bitmap.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Security;
using System.Text;

namespace SvgNet.SvgGdi
{
    public class SvgGraphics : ISimpleGraphics
    {
        private readonly int width;
        private readonly int height;
        private readonly StringBuilder body = new StringBuilder();
        private readonly Bitmap measureBitmap = new Bitmap(1, 1);
        private readonly Graphics measureGraphics;

        public SvgGraphics(int width, int height)
        {
            this.width = width;
            this.height = height;
            measureGraphics = Graphics.FromImage(measureBitmap);
        }

        /// <summary>
        /// Not used in SVG output; the viewer decides on anti-aliasing.
        /// </summary>
        public SmoothingMode SmoothingMode { set { } }
        public PixelOffsetMode PixelOffsetMode { set { } }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            body.AppendFormat("<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\"{4} />\n",
                N(rect.X), N(rect.Y), N(rect.Width), N(rect.Height), Fill(brush));
        }

        public void DrawLine(Pen pen, Point pt1, Point pt2)
        {
            body.AppendFormat("<line x1=\"{0}\" y1=\"{1}\" x2=\"{2}\" y2=\"{3}\"{4} />\n",
                N(pt1.X), N(pt1.Y), N(pt2.X), N(pt2.Y), Stroke(pen));
        }

        public void FillPolygon(Brush brush, Point[] points)
        {
            FillPolygon(brush, ToPointF(points));
        }

        public void FillPolygon(Brush brush, PointF[] points)
        {
            body.AppendFormat("<polygon points=\"{0}\"{1} />\n", Points(points), Fill(brush));
        }

        public void DrawLines(Pen pen, Point[] points)
        {
            DrawLines(pen, ToPointF(points));
        }

        public void DrawLines(Pen pen, PointF[] points)
        {
            body.AppendFormat("<polyline points=\"{0}\" fill=\"none\"{1} />\n", Points(points), Stroke(pen));
        }

        public void DrawEllipse(Pen pen, float x, float y, float width, float height)
        {
            body.AppendFormat("<ellipse cx=\"{0}\" cy=\"{1}\" rx=\"{2}\" ry=\"{3}\" fill=\"none\"{4} />\n",
                N(x + width / 2), N(y + height / 2), N(width / 2), N(height / 2), Stroke(pen));
        }

        public void FillEllipse(Brush brush, float x, float y, float width, float height)
        {
            body.AppendFormat("<ellipse cx=\"{0}\" cy=\"{1}\" rx=\"{2}\" ry=\"{3}\"{4} />\n",
                N(x + width / 2), N(y + height / 2), N(width / 2), N(height / 2), Fill(brush));
        }

        public void DrawString(string s, Font font, Brush brush, float x, float y)
        {
            DrawString(s, font, brush, x, y, null);
        }

        public void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
        {
            string anchor = "start";
            if (format != null && format.Alignment == StringAlignment.Center) anchor = "middle";
            if (format != null && format.Alignment == StringAlignment.Far) anchor = "end";
            float fontSize = font.SizeInPoints * measureGraphics.DpiY / 72f;
            body.AppendFormat("<text x=\"{0}\" y=\"{1}\" text-anchor=\"{2}\" font-family=\"{3}\" font-size=\"{4}\"{5}{6}{7}>{8}</text>\n",
                N(x), N(y), anchor, SecurityElement.Escape(font.FontFamily.Name), N(fontSize),
                font.Bold ? " font-weight=\"bold\"" : "", font.Italic ? " font-style=\"italic\"" : "",
                Fill(brush), SecurityElement.Escape(s));
        }

        public SizeF MeasureString(string text, Font font)
        {
            return measureGraphics.MeasureString(text, font);
        }

        public SizeF MeasureString(string text, Font font, PointF origin, StringFormat format)
        {
            return measureGraphics.MeasureString(text, font, origin, format);
        }

        /// <summary>
        /// Returns the SVG document of everything drawn so far.
        /// </summary>
        public string WriteSVGString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n");
            sb.AppendFormat("<svg xmlns=\"http://www.w3.org/2000/svg\" version=\"1.1\" width=\"{0}\" height=\"{1}\" viewBox=\"0 0 {0} {1}\">\n",
                N(width), N(height));
            sb.Append(body.ToString());
            sb.Append("</svg>\n");
            return sb.ToString();
        }

        private static string N(float f)
        {
            return f.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private static string ColorText(Color c)
        {
            return string.Format("#{0:x2}{1:x2}{2:x2}", c.R, c.G, c.B);
        }

        private static string Fill(Brush brush)
        {
            // Any brush other than a SolidBrush or HatchBrush fills black in this stub, and a
            // HatchBrush fills flat with its foreground color only. SvgNet itself writes a
            // gradient definition for a LinearGradientBrush and a pattern for a HatchBrush.
            Color c = Color.Black;
            if (brush is SolidBrush) c = ((SolidBrush)brush).Color;
            else if (brush is HatchBrush) c = ((HatchBrush)brush).ForegroundColor;
            string s = " fill=\"" + ColorText(c) + "\"";
            if (c.A < 255) s += " fill-opacity=\"" + N(c.A / 255f) + "\"";
            return s;
        }

        private static string Stroke(Pen pen)
        {
            Color c = pen.Color;
            StringBuilder s = new StringBuilder();
            s.AppendFormat(" stroke=\"{0}\" stroke-width=\"{1}\"", ColorText(c), N(pen.Width));
            if (c.A < 255) s.AppendFormat(" stroke-opacity=\"{0}\"", N(c.A / 255f));
            float w = System.Math.Max(pen.Width, 1f);
            switch (pen.DashStyle)
            {
                case DashStyle.Dash: s.AppendFormat(" stroke-dasharray=\"{0},{1}\"", N(3 * w), N(w)); break;
                case DashStyle.Dot: s.AppendFormat(" stroke-dasharray=\"{0},{0}\"", N(w)); break;
                case DashStyle.DashDot: s.AppendFormat(" stroke-dasharray=\"{0},{1},{1},{1}\"", N(3 * w), N(w)); break;
                case DashStyle.DashDotDot: s.AppendFormat(" stroke-dasharray=\"{0},{1},{1},{1},{1},{1}\"", N(3 * w), N(w)); break;
            }
            return s.ToString();
        }

        private static string Points(PointF[] points)
        {
            StringBuilder sb = new StringBuilder();
            foreach (PointF p in points)
            {
                if (sb.Length > 0) sb.Append(' ');
                sb.Append(N(p.X)).Append(',').Append(N(p.Y));
            }
            return sb.ToString();
        }

        private static PointF[] ToPointF(Point[] points)
        {
            PointF[] r = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++) r[i] = points[i];
            return r;
        }
    }
}
