/*
 * Builds MATLAB scripts as text for 2D line plots. MathlabTools writes vectors and matrices as
 * MATLAB assignments with values rounded to RoundToDecimalPlaces, and escapes quoted text.
 * MatlabGraph2D collects an X vector and one or more Y series and writes them as X and Y, or as Y1
 * to Yn. It then adds one plot call per series, a title, an X label and, for several series, a
 * legend. The 3D generator reuses the same writers.
 */
using System;
using System.Collections.Generic;
using System.Text;

using FuzzyMath;

namespace FuzzyComponents.Graphs
{
    /// <summary>
    /// Implements utilities for work with matlab graphics.
    /// </summary>
    public static class MathlabTools
    {
        /// <summary>
        /// Specifies decimal place count to which values will be rounded.
        /// </summary>
        public static int RoundToDecimalPlaces = 3;
        

        /// <summary>
        /// Appends the specified matlab vector to the supplied string builder.
        /// </summary>
        /// <param name="sb">String builder to append the vector to.</param>
        /// <param name="VariableName">Value of the VariableName attribute.</param>
        /// <param name="Values">Values to write.</param>
        public static void WriteVector(StringBuilder sb, string VariableName, double[] Values)
        {
            // Writes one row such as X = [0.123 1]; followed by a blank line. Values are rounded
            // first, so 0.12345 becomes 0.123, and an empty array gives X = [];.
            sb.Append(VariableName);
            sb.Append(" = [");
            for (int i = 0; i < Values.Length; i++)
            {
                sb.Append(Tools.DoubleToString(
                    Math.Round(Values[i], RoundToDecimalPlaces)));
                if (i != Values.Length - 1)
                    sb.Append(" ");
            }
            sb.AppendLine("];");
            sb.AppendLine();
        }
        /// <summary>
        /// Appends the specified matlab matrix to the supplied string builder.
        /// </summary>
        /// <param name="sb">String builder to append the matrix to.</param>
        /// <param name="VariableName">Value of the VariableName attribute.</param>
        /// <param name="Values">Values to write</param>
        public static void WriteMatrix(StringBuilder sb, string VariableName, double[,] Values)
        {
            // Continuation rows are indented by the name length plus four, the width of the name
            // and ' = [', so each row's values line up under the first. For Z and [[1, 2], [3, 4]]
            // the output is 'Z = [1 2;' and then '     3 4];'.
            string spaces = Tools.RepeatString(" ", VariableName.Length + 4);
            sb.Append(VariableName);
            sb.Append(" = [");
            for (int i = 0; i < Values.GetLength(0); i++)
            {
                if (i > 0) sb.Append(spaces);
                for (int j = 0; j < Values.GetLength(1); j++)
                {
                    sb.Append(Tools.DoubleToString(
                       Math.Round(Values[i, j], RoundToDecimalPlaces)));
                    if (j != Values.GetLength(1) - 1)
                        sb.Append(" ");
                }
                if (i != Values.GetLength(0) - 1)
                    sb.AppendLine(";");
                else
                    sb.AppendLine("];");
            }
            sb.AppendLine();
        }

        /// <summary>
        /// Performs matlab string escaping.
        /// </summary>
        /// <param name="s">String to escape string</param>
        /// <returns>Escaped string</returns>
        public static string EscapeMatlabString(string s)
        {
            // MATLAB single-quoted text escapes a quote by doubling it, so it's becomes it''s.
            // Every caller wraps the result in single quotes.
            return s.Replace("'", "''");
        }
    }

    /// <summary>
    /// Implements values of unary functional charasteristic used for drawing 3D matlab graphs.
    /// </summary>
    public class UnaryFunctionValues
    {
        /// <summary>
        /// The legend text and Y values of one series. The written plot call needs as many values
        /// as AxisValuesX has.
        /// </summary>
        public string LegendTitle = "";
        public double[] FunctionValues = new double[0];

        public UnaryFunctionValues(string LegendTitle, double[] FunctionValues)
        {
            this.LegendTitle = LegendTitle;
            this.FunctionValues = FunctionValues;
        }

        public UnaryFunctionValues()
        {
        }
    }

    /// <summary>
    /// Implments generator for 2D matlab graphs
    /// </summary>
    public class MatlabGraph2D
    {
        public double[] AxisValuesX = new double[0];
        public string AxisTitleX = "";
        public string Title = "";

        /// <summary>
        /// Line colors by series index. Series after the fourth are plotted without a style
        /// argument.
        /// </summary>
        public string[] Styles = new string[] { "b", "r", "m", "g" };

        public List<UnaryFunctionValues> Funcions = new List<UnaryFunctionValues>();

        /// <summary>
        /// Replaces all series with one, which switches the script to the single-series form.
        /// </summary>
        public void SetFunction(UnaryFunctionValues Function)
        {
            Funcions.Clear();
            Funcions.Add(Function);
        }

        public void AddFunction(UnaryFunctionValues Function)
        {
            Funcions.Add(Function);
        }

        public string GetMatlabCode()
        {
            StringBuilder sb = new StringBuilder();

            string GraphTitle = Title;
            // A single series gets no legend, so its legend title is joined to the graph title
            // with ' - ' through Tools.ConcatStrings.
            if (Funcions.Count == 1)
            {
                GraphTitle = Tools.ConcatStrings(GraphTitle, Funcions[0].LegendTitle, " - ");
            }

            MathlabTools.WriteVector(sb, "X", AxisValuesX);
            

            for (int i = 0; i < Funcions.Count; i++)
            {
                string VariableName = "Y";
                // Several series are numbered from 1 (Y1, Y2, ...), and a single series is plain
                // Y. The plot loop below must build the same names.
                if (Funcions.Count > 1)
                {
                    VariableName += (i + 1).ToString();
                }
                MathlabTools.WriteVector(sb, VariableName, Funcions[i].FunctionValues);
            }

            // figure() opens a window before the first plot, and hold on before the second keeps
            // the earlier lines. For example, two series give figure(); plot(X, Y1, 'b'); hold on;
            // plot(X, Y2, 'r');. With no series, only the vectors, title and label are written.
            for (int i = 0; i < Funcions.Count; i++)
            {
                if (i == 0)
                {
                    sb.AppendLine("figure();");
                }
                if (i == 1)
                {
                    sb.AppendLine("hold on;");
                }
                string VariableY = "Y";
                if (Funcions.Count > 1) VariableY += (i + 1).ToString();
                sb.Append("plot(X, ");
                sb.Append(VariableY);
                if (i < Styles.Length)
                {
                    sb.Append(", '");
                    sb.Append(Styles[i]);
                    sb.Append("'");
                }
                sb.AppendLine(");");
            }

            sb.AppendLine("title('" + MathlabTools.EscapeMatlabString(GraphTitle) + "');");
            sb.AppendLine("xlabel('" + MathlabTools.EscapeMatlabString(AxisTitleX) + "');");

            // The legend lists titles in series order to match the plot calls. hold off ends the
            // overlay, which hold on starts only when there are several series.
            if (Funcions.Count > 1)
            {
                sb.Append("legend(");
                for (int i = 0; i < Funcions.Count; i++)
                {
                    if (i > 0)
                        sb.Append(", ");
                    sb.Append("'");
                    sb.Append(MathlabTools.EscapeMatlabString(Funcions[i].LegendTitle));
                    sb.Append("'");
                }
                sb.AppendLine(");");
                sb.AppendLine("hold off;");
            }

            return sb.ToString();
        }
    }
}
