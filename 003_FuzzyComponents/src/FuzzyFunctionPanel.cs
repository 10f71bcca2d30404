/*
 * Draws three linked fuzzy numbers in one panel: a function in the large upper-right area, its
 * input along the bottom strip, and its result rotated in the left strip. All three share one
 * painter, so each drawing step sets its own range, orientation, position and size before it
 * draws. The items list keeps a fixed order (function, input, result), and the properties and the
 * painting code rely on those indexes.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.Design;

namespace FuzzyComponents
{
    [DefaultEvent("StyleEdited")]
    public class FuzzyFunctionPanel : FuzzyPanel
    {
        /// <summary>
        /// The two Use flags default to true, so the input and result plots use the 0.5 custom step
        /// instead of the style's Y step.
        /// </summary>
        private bool resultUseCustomAxisY = true;
        private double resultCustomAxisY = 0.5;
        private bool inputUseCustomAxisY = true;
        private double inputCustomAxisY = 0.5;

        public bool ResultUseCustomAxisY { get { return resultUseCustomAxisY; } set { resultUseCustomAxisY = value; Invalidate(); } }
        public double ResultCustomAxisY { get { return resultCustomAxisY; } set { resultCustomAxisY = value; Invalidate(); } }
        public bool InputUseCustomAxisY { get { return inputUseCustomAxisY; } set { inputUseCustomAxisY = value; Invalidate(); } }
        public double InputCustomAxisY { get { return inputCustomAxisY; } set { inputCustomAxisY = value; Invalidate(); } }


        /// <summary>
        /// Each setter writes into a fixed item slot. Any exception is caught and ignored, such as
        /// a missing slot or a null value whose Support cannot be read. Input and Result widen the
        /// range by 10% with a floor of 1.1: a support maximum of 4 gives MaxX 4.4, and 0.5 gives
        /// 1.1.
        /// </summary>
        public FuzzyMath.LinearFuzzyNumber Function { get { if (items.Count > 0 && items[0].FuzzyNumber != null) { return (FuzzyMath.LinearFuzzyNumber)items[0].FuzzyNumber; } else { return FuzzyMath.LinearFuzzyNumber.Unknown; } } set { try { items[0].FuzzyNumber = value; painter.MaxX = Math.Max(1, value.Support.Max); Invalidate(); } catch { } } }
        public FuzzyMath.LinearFuzzyNumber Input { get { if (items.Count > 1 && items[1].FuzzyNumber != null) { return (FuzzyMath.LinearFuzzyNumber)items[1].FuzzyNumber; } else { return FuzzyMath.LinearFuzzyNumber.Unknown; } } set { try { items[1].FuzzyNumber = value; painter.MaxX = Math.Max(1.1, 1.1 * value.Support.Max); Invalidate(); } catch { } } }
        public FuzzyMath.LinearFuzzyNumber Result { get { if (items.Count > 2 && items[2].FuzzyNumber != null) { return (FuzzyMath.LinearFuzzyNumber)items[2].FuzzyNumber; } else { return FuzzyMath.LinearFuzzyNumber.Unknown; } } set { try { items[2].FuzzyNumber = value; painter.MaxX = Math.Max(1.1, 1.1 * value.Support.Max); Invalidate(); } catch { } } }

        public bool DrawFilled
        {
            get { return Style.DrawFilling; }
            set
            {
                // The style is rebuilt from the defaults each time, so earlier edits are lost.
                Style = FuzzyPanelStyles.DefaultStyle(false);
                if (value)
                {
                    // When filled, the first item's fill takes its former border colour, and the
                    // border turns black.
                    Style.Styles[0].FillingColor = Style.Styles[0].Border.Color;
                    Style.Styles[0].Border.Color = Color.Black;
                }
                Style.DrawFilling = value;
            }
        }

        public FuzzyFunctionPanel() : this(FuzzyMath.LinearFuzzyNumber.Unknown, FuzzyMath.LinearFuzzyNumber.Unknown, FuzzyMath.LinearFuzzyNumber.Unknown) { }
        public FuzzyFunctionPanel(FuzzyMath.LinearFuzzyNumber Function, FuzzyMath.LinearFuzzyNumber Input, FuzzyMath.LinearFuzzyNumber Result)
            : base()
        {
            painter = new FuzzyPainter(null);
            painter.Size = Size;
            Style = FuzzyPanelStyles.DefaultStyle();
            DefaultStyle = Style;
            items = new List<FuzzyPanelItem>();
            // The insertion order fixes indexes 0, 1 and 2, which the Function, Input and Result
            // properties and PaintToGraphics use.
            AddObject(Function, Strings.strFunction);
            AddObject(Input, Strings.strInput);
            AddObject(Result, Strings.strResult);
        }

        protected override void PaintFuzzyNumber(int i, int StyleIndex)
        {
            FuzzyPanelItem item = items[i];
            if (item.FuzzyNumber is FuzzyMath.LinearFuzzyNumber)
            {
                // A linear number that fails IsCorrect is skipped, so it draws nothing.
                if (!((FuzzyMath.LinearFuzzyNumber)item.FuzzyNumber).IsCorrect()) return;
            }
            painter.FuzzyNumber = item.FuzzyNumber;
            // FuzzyNumberChanged is called after each assignment, because one painter is reused
            // for every item.
            painter.FuzzyNumberChanged();           
            if (Style.DrawFilling)
                painter.Draw();
            if (Style.DrawBorder)
                painter.DrawBorder();
        }

        protected override void PaintToGraphics(SvgNet.SvgGdi.ISimpleGraphics g, Size size)
        {
            painter.Graphics = g;
            // The area is cut into quarters. A 407×410 size gives width 100 and height 100: the
            // input goes at (100,302) with size 300×100, the result at (0,2) with size 95×295, and
            // the function at (100,2) with size 300×295.
            int width = (int)Math.Round((size.Width - 7) * 0.25);
            int height = (int)Math.Round((size.Height - 10) * 0.25);

            // The assignment keeps [0,1] as the Universe for later paints.
            if (Universe == null) Universe = new FuzzyMath.Interval(0, 1);
            double minx = Universe.Min;
            double maxx = Universe.Max;

            // The X step is chosen for the 3*width span shared by the input and function plots.
            Style.AxesStepX = Style.GetAxesXStep(minx, maxx, 3*width);

            painter.AxesStepX = Style.AxesStepX;

            double fAxesStepX = Style.AxesStepX;
            double fAxesStepY = Style.AxesStepY;
            // Each region has its own try block, so a failure in one still lets the others draw.
            try
            {
                painter.MinX = minx;
                painter.MaxX = maxx;

                painter.Transformation = PainterTransformation.Vertical;
                painter.Position = new Point(width, 3*height+2);
                painter.Size = new Size(3*width, height);
                double fy = fAxesStepY;
                if (InputUseCustomAxisY) fy = InputCustomAxisY;

                painter.DrawBackground(Style.BackgroundColor, Style.AxesPen, fAxesStepX, fy);
                painter.Style = Style.GetStyleForItem(1);
                PaintFuzzyNumber(1, 1);
            }
            catch { }
            try
            {

                // The result plot's X range is fixed at 0 to 1, not the Universe.
                painter.MinX = 0;
                painter.MaxX = 1;
                painter.Transformation = PainterTransformation.Rotated;
                painter.Position = new Point(0, 2);
                painter.Size = new Size(width-5, 3*height-5);
                double fy = fAxesStepY;
                if (ResultUseCustomAxisY) fy = ResultCustomAxisY;
                // With the rotated view, the custom Y step goes in the first step argument.
                painter.DrawBackground(Style.BackgroundColor, Style.AxesPen, fy, fAxesStepY);
                painter.Style = Style.GetStyleForItem(2);
                PaintFuzzyNumber(2, 2);
            }
            catch { }
            try
            {
                painter.MinX = minx;
                painter.MaxX = maxx;
                painter.Transformation = PainterTransformation.Normal;
                painter.Position = new Point(width, 2);
                painter.Size = new Size(3*width, 3*height-5);

                painter.DrawBackground(Style.BackgroundColor, Style.AxesPen, fAxesStepX, fAxesStepY);
                painter.Style = Style.GetStyleForItem(0);
                PaintFuzzyNumber(0, 0);
                // The main axes are drawn last, over the function plot.
                painter.DrawMainAxes();
            }
            catch { }
            Pen pen=new Pen(Brushes.Black);
            // Two black lines border the function area: a vertical one at x=width and a horizontal
            // one at y=3*height-4 running to the right edge.
            int sizeh = 3*height-4;
            g.DrawLine(pen, new Point(width, 0), new Point(width, sizeh));
            g.DrawLine(pen, new Point(width, sizeh), new Point(size.Width+5, sizeh));
            pen.Dispose();
            
        }


    }
}
