using System;

namespace FuzzyMath
{
    /// <summary>
    /// Represents node, that computes OWA operator from the subnodes values and weights.
    /// </summary>
    public class OWANode : GoalTreeNode
    {       
        /// <summary>
        /// Fuzzy weights - one weight foreach subnode.
        /// </summary>
        public FuzzyWeights Weights;
        /// <summary>
        /// Rebuilt on every evaluation, so it only holds the latest computation.
        /// </summary>
        private OWA OWA;

        /// <summary>
        /// Initializes a new instance of the <see cref="OWANode"/> class.
        /// </summary>
        public OWANode() : base()
        {
            Weights = new FuzzyWeights();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="OWANode"/> class with the specified weights.
        /// </summary>
        /// <param name="Weights">The weights.</param>
        public OWANode(FuzzyWeights Weights) : base()
        {
            this.Weights = Weights;
        }

        /// <summary>
        /// Returns the node's fuzzy number value for the specified inputs values.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
        {
            // A node with no children and no weights reads as Unknown and does not throw.
            if (Weights.Weights.Count == 0 && ChildNodes.Count == 0)
            {
                return LinearFuzzyNumber.Unknown;
            }
            if (Weights == null || Weights.Weights.Count == 0)
            {
                throw new ApplicationException(Strings.errWeightsAreUndefined);
            }
            // Needs exactly one weight per input, in child order.
            if (Weights.Weights.Count != inputs.Length)
            {
                throw new ApplicationException(Strings.errWeightedAverageIncorrectCountOfWeights);
            }
            // Weights that fail any of the three checks give Unknown and do not throw.
            if (!Weights.AreOnCorrectInterval() || !Weights.AreNormalizable() || !Weights.AreNormalized())
            {
                return LinearFuzzyNumber.Unknown;
            }
            OWA = new OWA(inputs, Weights);
            return OWA.Compute();
        }

        /// <summary>
        /// Adds the specified node as subnode and adds dummy weight to the FuzzyWeights.
        /// </summary>
        /// <param name="Node">The node.</param>
        public override void AddNode(GoalTreeNode Node)
        {
            base.AddNode(Node);
            // A new child gets a zero weight, so the weights usually fail validation until they
            // are set.
            Weights.Weights.Add(new FuzzyNumber(0));
        }
        /// <summary>
        /// Adds the specified node and weight as subnode and appropriate weight.
        /// </summary>
        /// <param name="Node">The node.</param>
        /// <param name="Weight">The weight.</param>
        public void AddNode(GoalTreeNode Node, FuzzyNumber Weight)
        {
            base.AddNode(Node);
            Weights.Weights.Add(Weight);
        }
        /// <summary>
        /// Removes the node at the specified index and PAIR weight too.
        /// </summary>
        /// <param name="Index">The index.</param>
        public override void RemoveNodeAt(int Index)
        {
            base.RemoveNodeAt(Index);
            // Weights pair with children by index, so removing by the same index keeps them
            // aligned.
            Weights.Weights.RemoveAt(Index);
        }

        /// <summary>
        /// Saves the node's additional information into specified <see cref="XmlTextWriter"/>.
        /// </summary>
        /// <param name="xw">The XmlTextWriter.</param>
        public override void SaveToXmlAdditionalInfo(System.Xml.XmlTextWriter xw)
        {            
            Weights.SaveToXml(xw);
        }
        /// <summary>
        /// Loads the node's additional information from xml string.
        /// </summary>
        /// <param name="xml">The xml string.</param>
        public override void LoadFromXmlAdditionalInfo(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlNode node_Weights = doc.SelectSingleNode("/Node/Weights");
            // Replaces the weights added through AddNode with the stored ones.
            Weights = FuzzyWeights.LoadFromXml(node_Weights.OuterXml);
        }
    }
}
