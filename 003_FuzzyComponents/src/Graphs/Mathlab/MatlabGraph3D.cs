/*
 * Renders a 3D graph as a Matlab script. It writes the X and Y vectors, then one Z matrix per
 * table, then a figure with one surf call per matrix. Titles and axis labels follow, and for
 * several tables a legend, with hold on and hold off around the extra surfaces.
 */
using System.Text;
using FuzzyMath;

namespace FuzzyComponents.Graphs.Mathlab
{
    public class MatlabGraph3D : Graph3DBase
    {
        /// <summary>
        /// Used by ConvertTo2DGraph so a flattened graph is rendered as Matlab too.
        /// </summary>
        public override Graph2DBase GetCorresponding2DGraphClassInstance()
        {
            return new MatlabGraph2D();
        }

        public override string GetCode()
        {
            StringBuilder sb = new StringBuilder();

            string GraphTitle = this.Title;
            if (this.Functions.Count == 1)
                GraphTitle = Tools.ConcatStrings(GraphTitle, this.Functions[0].LegendTitle, " - ");

            MathlabTools.WriteVector(sb, "X", this.AxisValuesX);
            MathlabTools.WriteVector(sb, "Y", this.AxisValuesY);
            for (int j = 0; j < Functions.Count; j++)
            {
                string VariableName = "Z";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                // The table goes through Tools.TransposeMatrix before it is written. surf(X, Y, Z)
                // takes the rows of Z along Y and the columns along X, while these tables are
                // indexed first by X position, as ConvertTo2DGraph pairs dimension 0 with
                // AxisValuesX.
                MathlabTools.WriteMatrix(sb, VariableName, Tools.TransposeMatrix(this.Functions[j].FunctionValues));
            }

            for (int j = 0; j < Functions.Count; j++)
            {
                if (j == 0)
                    sb.AppendLine("figure();");
                if (j == 1)
                    sb.AppendLine("hold on;");
                string VariableName = "Z";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                sb.AppendLine("surf(X, Y, " + VariableName + ");");
            }
            sb.AppendLine("title('" + MathlabTools.EscapeMatlabString(GraphTitle) + "');");
            sb.AppendLine("xlabel('" + MathlabTools.EscapeMatlabString(this.AxisTitleX) + "');");
            sb.AppendLine("ylabel('" + MathlabTools.EscapeMatlabString(this.AxisTitleY) + "');");
            if (Functions.Count > 1)
            {
                sb.Append("legend(");
                for (int j = 0; j < Functions.Count; j++)
                {
                    if (j > 0)
                        sb.Append(", ");
                    sb.Append("'");
                    sb.Append(MathlabTools.EscapeMatlabString(this.Functions[j].LegendTitle));
                    sb.Append("'");
                }
                sb.AppendLine(");");
                sb.AppendLine("hold off;");
            }

            return sb.ToString();
        }
    }
}
