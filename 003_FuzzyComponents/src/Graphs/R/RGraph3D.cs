/*
 * Renders a 3D graph as an R script: X and Y vectors, one Z matrix per table written in the
 * table's own row order, and one persp perspective plot per table with a fixed view angle and fill
 * color. Each table gets its own persp call with the same title and axis labels, and a legend
 * follows when there are several tables.
 */
using System.Collections.Generic;
using System.Text;
using FuzzyMath;

namespace FuzzyComponents.Graphs.R
{
    public class RGraph3D : Graph3DBase
    {
        public override Graph2DBase GetCorresponding2DGraphClassInstance()
        {
            return new RGraph2D();
        }

        public override string GetCode()
        {   
            StringBuilder sb = new StringBuilder();

            string GraphTitle = this.Title;
            if (this.Functions.Count == 1)
                GraphTitle = Tools.ConcatStrings(GraphTitle, this.Functions[0].LegendTitle, " - ");

            RTools.WriteVector(sb, "X", this.AxisValuesX);
            RTools.WriteVector(sb, "Y", this.AxisValuesY);
            for (int j = 0; j < Functions.Count; j++)
            {
                string VariableName = "Z";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                // No transpose here: persp expects the rows of z to follow x, which matches tables
                // indexed first by X position.
                RTools.WriteMatrix(sb, VariableName, this.Functions[j].FunctionValues);
            }

            List<string> FunctionsStyles = new List<string>();
            List<string> FunctionsNames = new List<string>();
            for (int j = 0; j < Functions.Count; j++)
            {
                string VariableName = "Z";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();

                string FunctionTitle = RTools.EscapeString(GraphTitle);
                string FunctionXAxis = RTools.EscapeString(this.AxisTitleX);
                string FunctionYAxis = RTools.EscapeString(this.AxisTitleY);

                sb.Append("persp(X, Y, " + VariableName + ", main='" + FunctionTitle + "', xlab='" + FunctionXAxis + "', ylab='" + FunctionYAxis + "', ");
                sb.AppendLine("theta = 30, phi = 30, expand = 0.5, col = 'lightblue');");
                FunctionsNames.Add(Functions[j].LegendTitle);
                // Every legend entry is listed in blue.
                FunctionsStyles.Add("blue");
            }
            if (Functions.Count > 1)
                RTools.WriteLegend(sb, FunctionsNames, FunctionsStyles);

            return sb.ToString();
        }
    }
}
