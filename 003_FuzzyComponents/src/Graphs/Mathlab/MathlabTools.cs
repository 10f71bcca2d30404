/*
 * Static helpers that append Matlab assignments to a StringBuilder. Vectors become a
 * space-separated bracket list, matrices put each row on its own line, and strings have their
 * single quotes doubled so they fit inside quoted literals.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FuzzyMath;

namespace FuzzyComponents.Graphs.Mathlab
{
    public static class MathlabTools
    {
        /// <summary>
        /// Shared by every write call; values are rounded to this many decimals before formatting,
        /// so 0.12345 is written from 0.123.
        /// </summary>
        public static int RoundToDecimalPlaces = 3;

        public static void WriteVector(StringBuilder sb, string VariableName, IEnumerable<double> Values, bool NewLine = true)
        {
            sb.Append(VariableName);
            sb.Append(" = [");
            bool FirstElement = true;
            foreach (var item in Values)
            {
                if (FirstElement)
                    FirstElement = false;
                else
                    sb.Append(" ");
                sb.Append(Tools.DoubleToString(Math.Round(item, RoundToDecimalPlaces)));
            }
            sb.Append("]");
            // With NewLine false no semicolon or line break is added, so the caller can keep
            // writing on the same line.
            if (NewLine)
            {
                sb.AppendLine(";");
                sb.AppendLine();
            }
        }

        public static void WriteMatrix(StringBuilder sb, string VariableName, double[,] Values)
        {
            // Indent equal to the name plus the " = [" prefix, so later rows line up under the
            // first; for Z it is five spaces.
            string Offset = Tools.RepeatString(" ", VariableName.Length + 4);
            sb.Append(VariableName);
            sb.Append(" = [");
            for (int j1 = 0; j1 < Values.GetLength(0); j1++)
            {
                if (j1 > 0)
                    sb.Append(Offset);
                for (int j2 = 0; j2 < Values.GetLength(1); j2++)
                {
                    sb.Append(Tools.DoubleToString(Math.Round(Values[j1, j2], RoundToDecimalPlaces)));
                    if (j2 != Values.GetLength(1) - 1)
                        sb.Append(" ");
                }
                if (j1 != Values.GetLength(0) - 1)
                    sb.AppendLine(";");
                else
                    sb.AppendLine("];");
            }
            sb.AppendLine();
        }

        public static string EscapeMatlabString(string s)
        {
            return s.Replace("'", "''");
        }
    }
}
