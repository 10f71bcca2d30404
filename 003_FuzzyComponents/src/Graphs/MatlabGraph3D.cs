/*
 * Builds MATLAB scripts for surface plots of values over an X by Y grid, and turns tables that
 * have only one row or column into a 2D line graph. GetMatlabCode writes the X and Y vectors, then
 * each table transposed as Z or Z1 to Zn. It follows these with one surf call per table, the
 * title, the axis labels and, for several tables, a legend. Callers check Is2DGraph before
 * ConvertTo2DGraph, which throws otherwise.
 */
using System;
using System.Collections.Generic;
using System.Text;

using FuzzyMath;

namespace FuzzyComponents.Graphs
{
    /// <summary>
    /// Implments values of binary functional characteristic used by 3D matlab graphs.
    /// </summary>
    public class BinaryFunctionValuesTable
    {
        /// <summary>
        /// Shown in the legend, or joined to the graph title when this is the only table.
        /// </summary>
        public string LegendTitle = "";
        /// <summary>
        /// The first index follows AxisValuesX and the second follows AxisValuesY. Both the
        /// transpose in GetMatlabCode and the axis choice in ConvertTo2DGraph rely on this.
        /// </summary>
        public double[,] FunctionValues = new double[0, 0];

        public BinaryFunctionValuesTable(string LegendTitle, double[,] FunctionValues)
        {
            this.LegendTitle = LegendTitle;
            this.FunctionValues = FunctionValues;
        }

        public BinaryFunctionValuesTable()
        {
        }
    }

    /// <summary>
    /// Implements generator of 3D matlab graphs.
    /// </summary>
    public class MatlabGraph3D
    {
        public double[] AxisValuesX = new double[0];
        public double[] AxisValuesY = new double[0];
        public string AxisTitleX = "";
        public string AxisTitleY = "";
        public string Title = "";

        public List<BinaryFunctionValuesTable> Funcions = new List<BinaryFunctionValuesTable>();

        public void SetFunction(BinaryFunctionValuesTable Function)
        {
            Funcions.Clear();
            Funcions.Add(Function);
        }

        public void AddFunction(BinaryFunctionValuesTable Function)
        {
            Funcions.Add(Function);
        }
        /// <summary>
        /// Checks if this instance of the 3D matlab graph is a degenerated 2D graph (does not
        /// have sufficient amout of data).
        /// </summary>
        /// <returns></returns>
        public bool Is2DGraph()
        {
            if (Funcions.Count == 0)
                return false;

            bool r = true;
            for (int i = 0; i < Funcions.Count; i++)
            {
                if ((Funcions[i].FunctionValues.GetLength(0) > 1)
                     && (Funcions[i].FunctionValues.GetLength(1) > 1))
                {
                    r = false;
                }
            }
            return r;
        }
        /// <summary>
        /// Converts this 3D matlab graph to a degenerated 2D matlab graph.
        /// </summary>
        public MatlabGraph2D ConvertTo2DGraph()
        {
            MatlabGraph2D result = new MatlabGraph2D();

            if (!Is2DGraph())
                throw new System.ApplicationException("This 3D Matlab graph cannot be converted to 2D Matlab graph.");

            // Rows = 1 or Columns = 1
            int Degeneration;
            // The kept axis is chosen from the first table alone. A first table with one X entry
            // keeps the Y axis; otherwise the X axis is kept. A 1 by 1 table counts as one X entry
            // and uses the Y axis. Every table is then read along that same dimension.
            if (Funcions[0].FunctionValues.GetLength(0) == 1)
                Degeneration = 1;
            else
                Degeneration = 0;

            result.AxisValuesX = (Degeneration == 0) ? this.AxisValuesX : this.AxisValuesY;
            result.AxisTitleX = (Degeneration == 0) ? this.AxisTitleX : this.AxisTitleY;
            result.Title = this.Title;

            for (int i = 0; i < Funcions.Count; i++)
            {
                // Each series takes the length of the kept dimension. With Degeneration 0, a 5 by
                // 1 table gives five values from [j, 0]; with Degeneration 1, a 1 by 5 table gives
                // five from [0, j].
                int FunctionDegeneratedCount = Funcions[i].FunctionValues.GetLength(Degeneration);
                UnaryFunctionValues Values = new UnaryFunctionValues();
                Values.LegendTitle = Funcions[i].LegendTitle;
                Values.FunctionValues = new double[FunctionDegeneratedCount];
                for (int j = 0; j < FunctionDegeneratedCount; j++)
                {
                    if (Degeneration == 0)
                    {
                        Values.FunctionValues[j] = Funcions[i].FunctionValues[j, 0];
                    }
                    else
                    {
                        Values.FunctionValues[j] = Funcions[i].FunctionValues[0, j];
                    }
                }
                result.AddFunction(Values);
            }

            return result;
        }

        public string GetMatlabCode()
        {
            StringBuilder sb = new StringBuilder();
            string GraphTitle = Title;
            if (Funcions.Count == 1)
            {
                GraphTitle = Tools.ConcatStrings(GraphTitle, Funcions[0].LegendTitle, " - ");
            }

            MathlabTools.WriteVector(sb, "X", AxisValuesX);
            MathlabTools.WriteVector(sb, "Y", AxisValuesY);

            // With 3 X values and 2 Y values, a table is stored 3 by 2 and written 2 by 3.
            for (int i = 0; i < Funcions.Count; i++)
            {
                string VariableName = "Z";
                if (Funcions.Count > 1) VariableName += (i + 1).ToString();
                // we need to transpose the matrix first, because in mathlab, the matrix rows
                // are Y dimension and the matrix records are X dimesnion
                MathlabTools.WriteMatrix(sb, VariableName,
                    Tools.TransposeMatrix(Funcions[i].FunctionValues));
            }

            // surf gets no style string, so every table is plotted the same way. hold on before
            // the second table keeps the earlier surfaces in the figure.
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
                string VariableZ = "Z";
                if (Funcions.Count > 1) VariableZ += (i + 1).ToString();
                sb.AppendLine("surf(X, Y, " + VariableZ + ");");
            }

            sb.AppendLine("title('" + MathlabTools.EscapeMatlabString(GraphTitle) + "');");
            sb.AppendLine("xlabel('" + MathlabTools.EscapeMatlabString(AxisTitleX) + "');");
            sb.AppendLine("ylabel('" + MathlabTools.EscapeMatlabString(AxisTitleY) + "');");

            // The legend and hold off follow the 2D rule: they are written only for several
            // tables, listed in plot order.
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
