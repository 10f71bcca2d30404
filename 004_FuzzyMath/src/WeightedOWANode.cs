using System;
using System.Xml;

namespace FuzzyMath
{
    /// <summary>
    /// Represents a node in the goal tree which uses the
    /// Weighted OWA operator to aggregate values. The node contains also the set of weights.
    /// </summary>
    public class WeightedOWANode : GoalTreeNode
    {
        /// <summary>
        /// A set of fixed weights
        /// </summary>
        public CrispWeights FixedWeights;

        /// <summary>
        /// A set of order weights.
        /// </summary>
        public CrispWeights OrderWeights;

        private WeightedOWA WeightedOWA;
        /// <summary>
        /// Creates a new instance of the weighted OWA operator node.
        /// </summary>
        public WeightedOWANode() : base()
        {
            FixedWeights = new CrispWeights();
            OrderWeights = new CrispWeights();
        }

        /// <summary>
        /// Creates a new instance of the weighted OWA operator node
        /// populated by the set of fixed weights and order weighhts.
        /// </summary>
        public WeightedOWANode(CrispWeights FixedWeights, CrispWeights OrderWeights)
            : base()
        {
            this.FixedWeights = FixedWeights;
            this.OrderWeights = OrderWeights;
        }

        /// <summary>
        /// Aggregates inputs using the weighted OWA operator technique
        /// </summary>
        public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
        {
            // No weights and no inputs count as Unknown rather than an error. This check runs
            // before the null checks.
            if (((FixedWeights.Weights.Count == 0) && (inputs.Length == 0))) return LinearFuzzyNumber.Unknown;

            if ((FixedWeights==null)||(FixedWeights.Weights.Count == 0))
                throw new ApplicationException(Strings.errWeightsAreUndefined);
            if ((OrderWeights == null) || (OrderWeights.Weights.Count == 0))
                throw new ApplicationException(Strings.errWeightsAreUndefined);

            // Each weight list must match the number of children one for one, so adding or
            // removing a child also changes the weights.
            if (FixedWeights.Weights.Count != inputs.Length)
                throw new ApplicationException(Strings.errWeightedAverageIncorrectCountOfWeights);

            if (OrderWeights.Weights.Count != inputs.Length)
                throw new ApplicationException(Strings.errWeightedAverageIncorrectCountOfWeights);

            // Weights that do not sum to 1, or that fall outside the allowed interval, make the
            // result Unknown instead of throwing.
            if ((!FixedWeights.AreNormalized()) || (!FixedWeights.AreOnCorrectInterval()))
                return LinearFuzzyNumber.Unknown;

            if ((!OrderWeights.AreNormalized()) || (!OrderWeights.AreOnCorrectInterval()))
                return LinearFuzzyNumber.Unknown;

            WeightedOWA = new WeightedOWA(inputs, FixedWeights, OrderWeights);

            return WeightedOWA.Compute();
        }

        /// <summary>
        /// Adds node at goal tree with zero weight
        /// </summary>
        /// <param name="Node"></param>
        public override void AddNode(GoalTreeNode Node)
        {
            base.AddNode(Node);
            // New children start with weight 0, which leaves the weights unnormalised until they
            // are edited.
            FixedWeights.Weights.Add(new decimal(0));
            OrderWeights.Weights.Add(new decimal(0));
        }

        /// <summary>
        /// Adds node in goal tree with given weights
        /// </summary>
        /// <param name="Node"></param>
        public void AddNode(GoalTreeNode Node, decimal FixedWeight)
        {
            base.AddNode(Node);
            FixedWeights.Weights.Add(FixedWeight);
            OrderWeights.Weights.Add(new decimal(0));
        }


        /// <summary>
        /// Removes the child node at the given index together with its weights.
        /// </summary>
        public override void RemoveNodeAt(int Index)
        {
            base.RemoveNodeAt(Index);
            // The weights are removed at the same index so they stay aligned with the children.
            FixedWeights.Weights.RemoveAt(Index);
            OrderWeights.Weights.RemoveAt(Index);
        }

        public override void SaveToXmlAdditionalInfo(XmlTextWriter xw)
        {
            FixedWeights.SaveToXml(xw, "fixed");
            OrderWeights.SaveToXml(xw, "order");
        }

        public override void LoadFromXmlAdditionalInfo(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            // The fixed and order weights are found by their Type attribute, which must match the
            // strings written in SaveToXmlAdditionalInfo. If either is missing, OuterXml throws on
            // null.
            XmlNode FixedNode = doc.SelectSingleNode("/Node/Weights[@Type=\"fixed\"]");
            FixedWeights = CrispWeights.LoadFromXml(FixedNode.OuterXml);
            XmlNode OrderNode = doc.SelectSingleNode("/Node/Weights[@Type=\"order\"]");
            OrderWeights = CrispWeights.LoadFromXml(OrderNode.OuterXml);
        }

    }
}
