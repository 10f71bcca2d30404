/*
 * Writes an inference node as the text of a Matlab Mamdani FIS file. ExportIntoFIS emits the
 * [System] header, one [InputN] section per child node in ChildNodes order, the node's own scale
 * as [Output1], and one rule line per base rule. Scale values become trimf, trapmf or gauss2mf
 * membership functions, and rule cells become 1-based scale indices through linguistic
 * approximation.
 */
using System;
using System.Text;

namespace FuzzyMath
{
	/// <summary>
	/// Export from node evaluation system into Matlab FIS format
	/// </summary>
	public class MatlabFISExporter
	{
        static string NoNewLine(string Text)
        {
            // Keeps text on one line and escapes single quotes so it cannot break the quoted FIS
            // values; commas become dots because the format separates values with commas.
            return Text.Replace("\n", " ").Replace("\r", "").Replace("'","''").Replace(",",".");
        }

		/// <summary>
		/// Produces one line such as MF2='name':'trimf',[a, b, c]; the MF number is Index + 1
		/// because FIS numbering starts at 1.
		/// </summary>
		public static string GetScaleValueText(FuzzyScale Scale,int Index)
		{
            System.Text.StringBuilder Result = new System.Text.StringBuilder();
            Result.Append("MF");
            Result.Append((Index + 1).ToString());
            Result.Append("='");
            Result.Append(NoNewLine(Scale.Values[Index].Name));
            Result.Append("':");
            FuzzyNumber number = Scale.Values[Index].Number;
            Interval kernel = number.Kernel;
            Interval supp = number.Support;
            if (number.MembershipFunction==MembershipFunctionType.Linear) {
                if (number.GetLinearFuzzyNumber().IsLinearTriangular())
                {   // trimf
                    // A triangle needs only the support ends and one peak, taken from the kernel
                    // minimum.
                    Result.Append("'trimf'");
                    Result.Append(",[");
                    Result.Append(Tools.DoubleToString(supp.Min));
                    Result.Append(", ");
                    Result.Append(Tools.DoubleToString(kernel.Min));
                    Result.Append(", ");
                    Result.Append(Tools.DoubleToString(supp.Max));
                    Result.AppendLine("]");
                }
                else
                {   // trapmf
                    Result.Append("'trapmf'");
                    Result.Append(",[");
                    Result.Append(Tools.DoubleToString(supp.Min));
                    Result.Append(", ");
                    Result.Append(Tools.DoubleToString(kernel.Min));
                    Result.Append(", ");
                    Result.Append(Tools.DoubleToString(kernel.Max));
                    Result.Append(", ");
                    Result.Append(Tools.DoubleToString(supp.Max));
                    Result.AppendLine("]");
                }
            } else {	// gauss
            Interval supp0=number.Support;
            Interval kern0=number.Kernel;
            // Each Gaussian side takes a quarter of its flank width as sigma, with a floor of
            // 0.001 so that a vertical flank still gives a usable curve. Example: support
            // [0.1,0.9] and kernel [0.4,0.5] give sigma1 0.075 and sigma2 0.1.
            double sigma1=(kern0.Min-supp0.Min)/4;
            double sigma2=(supp0.Max-kern0.Max)/4;
            double sigma_min=0.001;
            sigma1=Math.Max(sigma1,sigma_min);
            sigma2=Math.Max(sigma2,sigma_min);
           Result.Append("'gauss2mf'");
            Result.Append(",[");
            Result.Append(Tools.DoubleToString(sigma1));
            Result.Append(", ");
            Result.Append(Tools.DoubleToString(kernel.Min));
            Result.Append(", ");
            Result.Append(Tools.DoubleToString(sigma2));
            Result.Append(", ");
            Result.Append(Tools.DoubleToString(kernel.Max));
            Result.AppendLine("]");

            }
            return Result.ToString();
		}

		public static string GetVariableText(GoalTreeNode Node) 
		{
            System.Text.StringBuilder Result = new System.Text.StringBuilder();
            Result.AppendLine("Name='"+NoNewLine(Node.Name)+"'");
            // Every variable is declared on [0 1], whatever its scale holds.
            Result.AppendLine("Range=[0 1]");
            Result.AppendLine("NumMFs="+Node.FuzzyScale.Values.Length);
            for(int i=0;i<Node.FuzzyScale.Values.Length;i++)  {
                Result.Append(GetScaleValueText(Node.FuzzyScale, i));
            }
            return Result.ToString();

		}
		public static string GetFISHeader(InferenceNode node) {
			System.Text.StringBuilder Result = new System.Text.StringBuilder();
            // Fixed Mamdani setup: min for AND and implication, max for OR and aggregation,
            // centroid defuzzification.
            string type = "mamdani";
			Result.AppendLine("[System]");
			Result.AppendLine("Name='"+NoNewLine(node.Name)+"'");
			Result.AppendLine("Type='"+type+"'");
            Result.AppendLine("Version=2.0");
            Result.AppendLine("NumInputs=" + node.ChildNodes.Count.ToString());
            Result.AppendLine("NumOutputs=1");
			Result.AppendLine("NumRules="+node.BaseRules.RulesCount.ToString());
			Result.AppendLine("AndMethod='min'");
			Result.AppendLine("OrMethod='max'");
			Result.AppendLine("ImpMethod='min'");
			Result.AppendLine("AggMethod='max'");
			Result.AppendLine("DefuzzMethod='centroid'");
			return Result.ToString();

		}

        private static int FuzzyNumberToScaleIndex(FuzzyScale scale, FuzzyNumber number)
        {
            // A 0 in a FIS rule marks the variable as not taking part, so unknown values leave
            // that input out.
            if (number.EqualsUnknown()) return 0;
            LinguisticApproximation finder = new LinguisticApproximation(scale, number);
            // Takes the lower end of the approximated index range and shifts it to 1-based
            // numbering.
            int index = finder.ComputeSimple().From;
            return index + 1;
        }

		public static string GetRulesText(InferenceNode node) 
		{
			System.Text.StringBuilder Result = new System.Text.StringBuilder();
			foreach(FuzzyRule rule in node.BaseRules.Rules) 
			{
                // The i-th rule input is matched against the scale of the i-th child node, so the
                // rule length and the child order must agree.
                for (int i = 0; i < rule.Length; i++)
                {
                    Result.Append(FuzzyNumberToScaleIndex(node.ChildNodes[i].FuzzyScale, rule.InputVariables[i]));
                    if (i != rule.Length - 1)
                    {
                        Result.Append(" ");
                    }
                }
                Result.Append(", ");
                Result.Append(FuzzyNumberToScaleIndex(node.FuzzyScale, rule.OutputVariable));
                // Rule weight 1 and connective 1, which the FIS format reads as AND.
                Result.AppendLine(" (1) : 1");
			}
			return Result.ToString();
		}

		public static string ExportIntoFIS(InferenceNode node) 
		{
            System.Text.StringBuilder Result = new System.Text.StringBuilder();
			Result.AppendLine(MatlabFISExporter.GetFISHeader(node));
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                Result.AppendLine("[Input" + (i + 1).ToString() + "]");
                Result.AppendLine(GetVariableText(node.ChildNodes[i]));
            }
            Result.AppendLine("[Output1]");
            Result.AppendLine(GetVariableText(node));
            Result.AppendLine("[Rules]");
			Result.AppendLine(GetRulesText(node));
			return Result.ToString();
		}
	}
}
