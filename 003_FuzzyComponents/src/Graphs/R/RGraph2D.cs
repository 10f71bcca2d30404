/*
 * Renders a 2D graph as an R script: X and Y vectors, an empty plot sized to cover all data, one
 * colored line per series, and a legend when there are several series. The plot limits come from
 * GetXUniverse and GetYUniverse, which widen Interval.UnitInterval until it covers the data range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using FuzzyMath;

namespace FuzzyComponents.Graphs.R
{
    public class RGraph2D : Graph2DBase
    {
        /// <summary>
        /// Colors repeat by series index modulo the array length, so a fourth series is blue again.
        /// </summary>
        public string[] Styles = new string[] { "blue", "red", "green" };

        /// <summary>
        /// Starts from Interval.UnitInterval and only widens it, lowering Min or raising Max to
        /// reach the extreme X values. With no X values, DefaultIfEmpty supplies 0, which takes
        /// part in both comparisons.
        /// </summary>
        private Interval GetXUniverse()
        {
            Interval result = Interval.UnitInterval;
            result.Min = Math.Min(result.Min, this.AxisValuesX.DefaultIfEmpty(0).Min());
            result.Max = Math.Max(result.Max, this.AxisValuesX.DefaultIfEmpty(0).Max());
            return result;
        }

        /// <summary>
        /// Same widening over the values of every series, so all curves fit inside the frame.
        /// </summary>
        private Interval GetYUniverse()
        {
            Interval result = Interval.UnitInterval;
            foreach (var item in this.Functions)
            {
                result.Min = Math.Min(result.Min, item.FunctionValues.DefaultIfEmpty(0).Min());
                result.Max = Math.Max(result.Max, item.FunctionValues.DefaultIfEmpty(0).Max());
            }
            return result;
        }

        public override string GetCode()
        {
            StringBuilder sb = new StringBuilder();

            string GraphTitle = this.Title;
            if (this.Functions.Count == 1)
                GraphTitle = Tools.ConcatStrings(GraphTitle, this.Functions[0].LegendTitle, " - ");

            RTools.WriteVector(sb, "X", this.AxisValuesX);
            for (int j = 0; j < Functions.Count; j++)
            {
                string VariableName = "Y";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                RTools.WriteVector(sb, VariableName, this.Functions[j].FunctionValues);
            }

            List<string> FunctionsStyles = new List<string>();
            List<string> FunctionsNames = new List<string>();
            Interval XUniverse = GetXUniverse();
            Interval YUniverse = GetYUniverse();

            // type='n' draws only the axes and frame, sized by the two ranges. Invariant culture
            // keeps the decimal separator a period, so R can parse the numbers.
            sb.Append(String.Format(CultureInfo.InvariantCulture, "plot(c({0}, {1}), c({2}, {3}), type='n', ", XUniverse.Min, XUniverse.Max, YUniverse.Min, YUniverse.Max));
            sb.AppendLine(String.Format("main='{0}', xlab='{1}')", RTools.EscapeString(GraphTitle), RTools.EscapeString(this.AxisTitleX)));
            for (int j = 0; j < Functions.Count; j++)
            {
                string VariableName = "Y";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                sb.Append("lines(X, ");
                sb.Append(VariableName);
                string Style = Styles[j % Styles.Length];
                sb.Append(String.Format(", col='{0}'", Style));
                sb.AppendLine(")");
                FunctionsStyles.Add(Style);
                FunctionsNames.Add(Functions[j].LegendTitle);
            }
            // A single series already carries its name in the title, so the legend appears only
            // for two or more series.
            if (Functions.Count > 1)
                RTools.WriteLegend(sb, FunctionsNames, FunctionsStyles);

            return sb.ToString();
        }
    }
}
