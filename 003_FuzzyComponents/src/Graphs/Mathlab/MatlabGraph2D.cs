/*
 * Renders a 2D graph as a Matlab script. It first assigns X and one Y vector per series, then
 * opens a figure, plots each series over X, and adds the title, the x label and, for several
 * series, a legend. The first curve is drawn alone; hold on from the second curve keeps the later
 * curves on the same axes.
 */
using System.Text;
using FuzzyMath;

namespace FuzzyComponents.Graphs.Mathlab
{
    public class MatlabGraph2D : Graph2DBase
    {
        /// <summary>
        /// Line colors by series index; series beyond the fourth get no style argument and use
        /// Matlab's default.
        /// </summary>
        public string[] Styles = new string[] { "b", "r", "m", "g" };

        public override string GetCode()
        {
            StringBuilder sb = new StringBuilder();

            string GraphTitle = this.Title;
            // With a single series there is no legend, so its legend title is appended to the
            // graph title using the separator.
            if (this.Functions.Count == 1)
                GraphTitle = Tools.ConcatStrings(GraphTitle, this.Functions[0].LegendTitle, " - ");

            MathlabTools.WriteVector(sb, "X", this.AxisValuesX);
            for (int j = 0; j < Functions.Count; j++)
            {
                string VariableName = "Y";
                // Names are Y alone for one series and Y1, Y2, ... otherwise; the plot loop below
                // must build them the same way.
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                MathlabTools.WriteVector(sb, VariableName, Functions[j].FunctionValues);
            }

            for (int j = 0; j < Functions.Count; j++)
            {
                if (j == 0)
                    sb.AppendLine("figure();");
                if (j == 1)
                    sb.AppendLine("hold on;");
                string VariableName = "Y";
                if (Functions.Count > 1)
                    VariableName += (j + 1).ToString();
                sb.Append("plot(X, ");
                sb.Append(VariableName);
                if (j < Styles.Length)
                {
                    sb.Append(", '");
                    sb.Append(Styles[j]);
                    sb.Append("'");
                }
                sb.AppendLine(");");
            }
            sb.AppendLine("title('" + MathlabTools.EscapeMatlabString(GraphTitle) + "');");
            sb.AppendLine("xlabel('" + MathlabTools.EscapeMatlabString(this.AxisTitleX) + "');");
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
