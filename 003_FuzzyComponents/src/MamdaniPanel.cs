using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using SvgNet.SvgGdi;
using FuzzyMath;

namespace FuzzyComponents
{
    /// <summary>
    /// Fuzzy panel showing the result of Mamdani inference: every value of the output scale cut at
    /// the height its rules fire, and the outline of their union.
    /// </summary>
    [DefaultEvent("StyleEdited")]
    public class MamdaniPanel : FuzzyPanel
    {
        private FuzzyScale fuzzyScale = FuzzyScale.Empty();
        private MamdaniSet mamdaniSet = MamdaniSet.EmptySet;

        /// <summary>
        /// Pen of the outline of the whole Mamdani set.
        /// </summary>
        public Pen ResultPen = new Pen(Color.Black, 2);

        /// <summary>
        /// Sets the output scale, whose value names and colours label the cut numbers.
        /// </summary>
        public FuzzyScale FuzzyScale
        {
            set
            {
                fuzzyScale = value;
                MamdaniSet = mamdaniSet;
            }
        }

        /// <summary>
        /// Gets or sets the displayed Mamdani set.
        /// </summary>
        public MamdaniSet MamdaniSet
        {
            get { return mamdaniSet; }
            set
            {
                mamdaniSet = value;
                Clear();
                if (mamdaniSet == null) return;

                // Cuts of the same scale value are joined into one cut at the highest height,
                // which is their union.
                double[] heights = new double[fuzzyScale.Values.Length];
                List<CuttedFuzzyNumber> others = new List<CuttedFuzzyNumber>();
                foreach (CuttedFuzzyNumber cfn in mamdaniSet.CuttedFuzzyNumbers)
                {
                    if (cfn == null || cfn.CutHeight <= 0 || !cfn.FuzzyNumber.IsCorrect()) continue;
                    int index = fuzzyScale.FuzzyNumberIndex(new FuzzyNumber(cfn.FuzzyNumber));
                    if (index < 0) others.Add(cfn);
                    else heights[index] = Math.Max(heights[index], cfn.CutHeight);
                }
                for (int i = 0; i < heights.Length; i++)
                {
                    if (heights[i] > 0)
                    {
                        AddObject(new CuttedFuzzyNumber(fuzzyScale.Values[i].Number.GetLinearFuzzyNumber(), heights[i]), fuzzyScale.Values[i].Name, i);
                    }
                }
                for (int i = 0; i < others.Count; i++)
                {
                    AddObject(others[i], "", heights.Length + i);
                }
            }
        }

        protected override void PaintToGraphics(ISimpleGraphics g, Size size)
        {
            base.PaintToGraphics(g, size);
            if (items.Count == 0 || painter.Size.Width <= 0 || painter.Size.Height <= 0) return;

            // The outline of the union is sampled once per pixel of the plot.
            double min = Universe.Min;
            double max = Universe.Max;
            int n = painter.Size.Width;
            PointF[] points = new PointF[n + 1];
            for (int i = 0; i <= n; i++)
            {
                double x = min + (max - min) * i / n;
                double m = 0;
                foreach (FuzzyPanelItem item in items)
                {
                    m = Math.Max(m, item.FuzzyNumber.Membership(x));
                }
                points[i] = new PointF(painter.Position.X + i, (float)(painter.Position.Y + painter.Size.Height * (1 - m)));
            }
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.DrawLines(ResultPen, points);
        }
    }
}
