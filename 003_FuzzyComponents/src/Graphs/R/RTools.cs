/*
 * Static helpers that append R assignments to a StringBuilder: numeric and quoted string vectors
 * built with c(), matrices built with matrix(..., byrow=TRUE), and a legend call. The legend call
 * reuses the string vector writer for its col and legend arguments. Strings are escaped for
 * single-quoted R literals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FuzzyMath;

namespace FuzzyComponents.Graphs.R
{
    public static class RTools
    {
        /// <summary>
        /// Decimal places that every numeric write rounds to before formatting.
        /// </summary>
        public static int RoundToDecimalPlaces = 3;

        public static void WriteVector(StringBuilder sb, string VariableName, IEnumerable<double> Values, bool NewLine = true)
        {
            sb.Append(VariableName);
            sb.Append(" = c(");
            bool FirstElement = true;
            foreach (var item in Values)
            {
                if (FirstElement)
                    FirstElement = false;
                else
                    sb.Append(", ");
                sb.Append(Tools.DoubleToString(Math.Round(item, RoundToDecimalPlaces)));
            }
            // The numeric form always ends its line here; NewLine adds only a blank line after it.
            sb.AppendLine(")");
            if (NewLine)
                sb.AppendLine();
        }

        /// <summary>
        /// Unlike the numeric form, this one leaves the line open when NewLine is false, which lets
        /// WriteLegend embed it as a named argument.
        /// </summary>
        public static void WriteVector(StringBuilder sb, string VariableName, IEnumerable<string> Values, bool NewLine = true)
        {
            sb.Append(VariableName);
            sb.Append(" = c(");
            bool FirstElement = true;
            foreach (var item in Values)
            {
                if (FirstElement)
                    FirstElement = false;
                else
                    sb.Append(", ");
                sb.Append("'");
                sb.Append(EscapeString(item));
                sb.Append("'");
            }
            sb.Append(")");
            if (NewLine)
            {
                sb.AppendLine();
                sb.AppendLine();
            }
        }

        public static void WriteMatrix(StringBuilder sb, string VariableName, double[,] Values)
        {
            // Indent of the name length plus four spaces, used at the start of every value row and
            // of the final nrow line.
            string Offset = Tools.RepeatString(" ", VariableName.Length + 4);
            sb.Append(VariableName);
            sb.AppendLine(" = matrix(c(");
            for (int j1 = 0; j1 < Values.GetLength(0); j1++)
            {
                sb.Append(Offset);
                for (int j2 = 0; j2 < Values.GetLength(1); j2++)
                {
                    sb.Append(Tools.DoubleToString(Math.Round(Values[j1, j2], RoundToDecimalPlaces)));
                    if (j2 != Values.GetLength(1) - 1)
                        sb.Append(", ");
                }
                if (j1 != Values.GetLength(0) - 1)
                    sb.AppendLine(",");
                else
                    sb.AppendLine("),");
            }
            sb.Append(Offset);
            sb.AppendLine(String.Format("nrow = {0}, ncol = {1}, byrow=TRUE)", Values.GetLength(0), Values.GetLength(1)));
            sb.AppendLine();
        }

        public static void WriteLegend(StringBuilder sb, IEnumerable<string> functionsNames, IEnumerable<string> functionsColors)
        {
            sb.Append("legend(x='topleft', lty=1, ");
            WriteVector(sb, "col", functionsColors, false);
            sb.Append(", ");
            WriteVector(sb, "legend", functionsNames, false);
            sb.AppendLine(")");
        }

        /// <summary>
        /// Backslashes are doubled first, so the backslashes added before quotes are not doubled
        /// again; it's becomes it\'s.
        /// </summary>
        public static string EscapeString(string s)
        {
            return s.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
