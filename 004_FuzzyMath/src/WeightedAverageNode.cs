/*
 * A goal-tree node whose value is the fuzzy weighted average of its child values. The add and
 * remove overrides keep one fuzzy weight per child, in the same order as ChildNodes.
 */
#region Using directives

using System;
using System.Xml;

#endregion

namespace FuzzyMath
{
	public class WeightedAverageNode : GoalTreeNode
	{
		#region Members

		public FuzzyWeights Weights;

		private FuzzyWeightedAverage FuzzyWeightedAverage;

		#endregion

		#region .Ctor

		public WeightedAverageNode()
		{
			Weights = new FuzzyWeights();
		}

		public WeightedAverageNode(FuzzyWeights Weights)
		{
			this.Weights = Weights;
		}

		#endregion

		#region Methods

		public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
		{
			// A node with no children and no weights yields Unknown. Missing weights or a count
			// mismatch throw, while weights that fail the interval or normalization checks yield
			// Unknown instead of throwing.
			if (Weights != null && Weights.Weights.Count == 0 && inputs.Length == 0)
				return LinearFuzzyNumber.Unknown;

			if (Weights == null || Weights.Weights.Count == 0)
				throw new ApplicationException(Strings.errWeightsAreUndefined);
			if (Weights.Weights.Count != inputs.Length)
				throw new ApplicationException(Strings.errWeightedAverageIncorrectCountOfWeights);

			if (!Weights.AreOnCorrectInterval() || !Weights.AreNormalizable() || !Weights.AreNormalized())
			{
				return LinearFuzzyNumber.Unknown;
			}

			FuzzyWeightedAverage = new FuzzyWeightedAverage(inputs, Weights);
			return FuzzyWeightedAverage.Compute();
		}

		public override void AddNode(GoalTreeNode Node)
		{
			base.AddNode(Node);
			// A child added without a weight gets a crisp zero weight, which keeps the list
			// aligned with the children.
			Weights.Weights.Add(new FuzzyNumber(0.0));
		}

		public void AddNode(GoalTreeNode Node, FuzzyNumber Weight)
		{
			base.AddNode(Node);
			Weights.Weights.Add(Weight);
		}

		public override void RemoveNodeAt(int Index)
		{
			base.RemoveNodeAt(Index);
			Weights.Weights.RemoveAt(Index);
		}

		#endregion

		#region XmlSerializable Members

		public override void SaveToXmlAdditionalInfo(XmlTextWriter xw)
		{
			Weights.SaveToXml(xw);
		}

		public override void LoadFromXmlAdditionalInfo(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlNode xn = doc.SelectSingleNode("/Node/Weights");
			// Replaces the whole weight list; without a /Node/Weights element SelectSingleNode
			// returns null and this line throws.
			Weights = FuzzyWeights.LoadFromXml(xn.OuterXml);
		}

		#endregion
	}
}
