using System;
using System.Collections.Generic;
using FuzzyMath.Choquet;

namespace FuzzyMath
{
    /// <summary>
    /// Represents a node, which computes Choquet integral 
    /// from the subnodes values.
    /// </summary>
    public class ChoquetNode : GoalTreeNode
    {        
        /// <summary>
        /// The fuzzy measure, which is used to compute Choquet integral.
        /// </summary>
        public FuzzyMeasure Measure;
        /// <summary>
        /// Rebuilt on every evaluation, so it only holds the integral from the latest call.
        /// </summary>
        private FuzzyChoquetIntegral fuzzyChoquetIntegral;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChoquetNode"/> class.
        /// </summary>
        public ChoquetNode() : base()
        {
            Measure = new FuzzyMeasure();
            // Seeds the measure with the empty set mapped to zero, so a fresh node starts with the
            // boundary value a fuzzy measure needs.
            Measure.AddMeasureFor(new Iesi.Collections.SortedSet(), new FuzzyNumber(0));
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ChoquetNode"/> class with the specified measure.
        /// </summary>
        /// <param name="Measure">The measure.</param>
        public ChoquetNode(FuzzyMeasure Measure) : base()
        {
            this.Measure = Measure;   
        }

        /// <summary>
        /// Returns the node's fuzzy number value for the specified inputs values.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
        {
            // A measure that has no sets gives an unknown value; a missing measure is reported by
            // the test below.
            if (this.Measure != null && this.Measure.SetsWithMeasures.Count == 0)
            {
                return LinearFuzzyNumber.Unknown;
            }
            // The measure needs one singleton per input, in the same order as the child nodes, and
            // must give a value for every subset.
            if (Measure == null || Measure.GetSingletons().Count != inputs.Length || !Measure.IsFullyDefined())
            {
                throw new ApplicationException(Strings.errMeasureIsNotCorrect);
            }
            else
            {
                fuzzyChoquetIntegral = new FuzzyChoquetIntegral(Measure, inputs);
                return fuzzyChoquetIntegral.Compute();
            }
        }

        /// <summary>
        /// Adds the specified node as subnode and adds singleton to the fuzzy measure.
        /// </summary>
        /// <param name="Node">The node.</param>
        public override void AddNode(GoalTreeNode Node)
        {
            base.AddNode(Node);
            // Keeps the singleton count equal to the child count, which the check in
            // GetValueForInputs relies on.
            Measure.AddSingleton();
        }
        /// <summary>
        /// Removes the node at the specified index and removes corresponding singleton from the fuzzy measure.
        /// </summary>
        /// <param name="Index">The index.</param>
        public override void RemoveNodeAt(int Index)
        {
            base.RemoveNodeAt(Index);
            // Singleton indexes follow child order, so removing by the same index keeps both lists
            // aligned.
            Measure.RemoveSingleton(Index);                      
        }

        /// <summary>
        /// Saves the node's additional information into specified <see cref="XmlTextWriter"/>.
        /// </summary>
        /// <param name="xw">The XmlTextWriter.</param>
        public override void SaveToXmlAdditionalInfo(System.Xml.XmlTextWriter xw)
        {
            Measure.SaveToXml(xw);
        }
        /// <summary>
        /// Loads the node's additional information from xml string.
        /// </summary>
        /// <param name="xml">The xml string.</param>
        public override void LoadFromXmlAdditionalInfo(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlNode node_FuzzyMeasure = doc.SelectSingleNode("/Node/FuzzyMeasure");            
            // Replaces the whole measure, so singletons added earlier through AddNode are dropped
            // in favour of the stored ones.
            Measure = FuzzyMeasure.LoadFromXml(node_FuzzyMeasure.OuterXml);
        }
    }
}
