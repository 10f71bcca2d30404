/*
 * An ISimpleGraphics that writes MetaPost drawing commands instead of pixels, so a FuzzyPanel
 * can be saved as a .mp file (FuzzyPanel.SaveMetapost). One pixel is one PostScript point; the
 * y axis is turned over, because MetaPost counts it upwards. Text is placed like GDI text, with
 * y as its top edge, and measured with a Graphics made from a small Bitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using SvgNet.SvgGdi;

namespace FuzzyComponents
{
    public class MetapostGrahpics : ISimpleGraphics
    {
        private int width;
        private int height;
        private StringBuilder body = new StringBuilder();
        private Bitmap measureBitmap = new Bitmap(1, 1);
        private Graphics measureGraphics;

        public MetapostGrahpics(int width, int height)
        {
            this.width = width;
            this.height = height;
            measureGraphics = Graphics.FromImage(measureBitmap);
        }

        /// <summary>
        /// Not used in MetaPost output.
        /// </summary>
        public SmoothingMode SmoothingMode { set { } }
        public PixelOffsetMode PixelOffsetMode { set { } }

        public void FillRectangle(Brush brush, Rectangle rect)
        {
            body.AppendFormat("fill {0}--{1}--{2}--{3}--cycle{4};\n",
                P(rect.Left, rect.Top), P(rect.Right, rect.Top), P(rect.Right, rect.Bottom), P(rect.Left, rect.Bottom), Fill(brush));
        }

        public void DrawLine(Pen pen, Point pt1, Point pt2)
        {
            body.AppendFormat("draw {0}--{1}{2};\n", P(pt1.X, pt1.Y), P(pt2.X, pt2.Y), Stroke(pen));
        }

        public void FillPolygon(Brush brush, Point[] points)
        {
            FillPolygon(brush, ToPointF(points));
        }

        public void FillPolygon(Brush brush, PointF[] points)
        {
            if (points.Length < 2) return;
            body.AppendFormat("fill {0}--cycle{1};\n", Path(points), Fill(brush));
        }

        public void DrawLines(Pen pen, Point[] points)
        {
            DrawLines(pen, ToPointF(points));
        }

        public void DrawLines(Pen pen, PointF[] points)
        {
            if (points.Length < 2) return;
            body.AppendFormat("draw {0}{1};\n", Path(points), Stroke(pen));
        }

        public void DrawEllipse(Pen pen, float x, float y, float width, float height)
        {
            body.AppendFormat("draw {0}{1};\n", Ellipse(x, y, width, height), Stroke(pen));
        }

        public void FillEllipse(Brush brush, float x, float y, float width, float height)
        {
            body.AppendFormat("fill {0}{1};\n", Ellipse(x, y, width, height), Fill(brush));
        }

        public void DrawString(string s, Font font, Brush brush, float x, float y)
        {
            DrawString(s, font, brush, x, y, null);
        }

        public void DrawString(string s, Font font, Brush brush, float x, float y, StringFormat format)
        {
            // label.lrt puts the text's upper left corner at the point, label.bot its upper
            // middle and label.llft its upper right corner, as the alignment asks.
            string suffix = "lrt";
            if (format != null && format.Alignment == StringAlignment.Center) suffix = "bot";
            if (format != null && format.Alignment == StringAlignment.Far) suffix = "llft";
            float fontSize = font.SizeInPoints * measureGraphics.DpiY / 72f;
            body.AppendFormat("label.{0}({1} infont defaultfont scaled ({2}/fontsize defaultfont), {3}){4};\n",
                suffix, Text(s), N(fontSize), P(x, y), Fill(brush));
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
        /// Returns a MetaPost file with one figure holding everything drawn so far.
        /// </summary>
        public string WriteMetapostString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("% MetaPost figure, " + width + " x " + height + " bp\n");
            sb.Append("labeloffset := 0;\n");
            sb.Append("beginfig(1);\n");
            sb.Append(body.ToString());
            sb.AppendFormat("setbounds currentpicture to {0}--{1}--{2}--{3}--cycle;\n",
                P(0, 0), P(width, 0), P(width, height), P(0, height));
            sb.Append("endfig;\n");
            sb.Append("end\n");
            return sb.ToString();
        }

        private static string N(float f)
        {
            return f.ToString("0.###", CultureInfo.InvariantCulture);
        }

        private string P(float x, float y)
        {
            return "(" + N(x) + "," + N(height - y) + ")";
        }

        private string Path(PointF[] points)
        {
            StringBuilder sb = new StringBuilder();
            foreach (PointF p in points)
            {
                if (sb.Length > 0) sb.Append("--");
                sb.Append(P(p.X, p.Y));
            }
            return sb.ToString();
        }

        private string Ellipse(float x, float y, float width, float height)
        {
            return "fullcircle xscaled " + N(width) + " yscaled " + N(height) + " shifted " + P(x + width / 2, y + height / 2);
        }

        private static string ColorText(Color c)
        {
            return "(" + N(c.R / 255f) + "," + N(c.G / 255f) + "," + N(c.B / 255f) + ")";
        }

        private static string Fill(Brush brush)
        {
            Color c = Color.Black;
            if (brush is SolidBrush) c = ((SolidBrush)brush).Color;
            else if (brush is HatchBrush) c = ((HatchBrush)brush).ForegroundColor;
            return " withcolor " + ColorText(c);
        }

        private static string Stroke(Pen pen)
        {
            string s = " withpen pencircle scaled " + N(pen.Width) + " withcolor " + ColorText(pen.Color);
            switch (pen.DashStyle)
            {
                case DashStyle.Dash: s += " dashed evenly"; break;
                case DashStyle.Dot: s += " dashed withdots scaled 0.5"; break;
                case DashStyle.DashDot:
                case DashStyle.DashDotDot: s += " dashed dashpattern(on 3 off 1.5 on 0 off 1.5)"; break;
            }
            return s;
        }

        /// <summary>
        /// A MetaPost string has no escape for the double quote, so quotes are joined in with char 34.
        /// </summary>
        private static string Text(string s)
        {
            return "(\"" + s.Replace("\"", "\" & char 34 & \"") + "\")";
        }

        private static PointF[] ToPointF(Point[] points)
        {
            PointF[] r = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++) r[i] = points[i];
            return r;
        }
    }
}
