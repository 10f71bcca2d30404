using System;

namespace FuzzyMath
{
    /// <summary>
    /// Represents a node, that servers as a criteria to evaluate.
    /// </summary>
    public class CriteriaNode : GoalTreeNode
    {
        /// <summary>
        /// Fuzzy number representing value of this criteria.
        /// </summary>
        public FuzzyNumber Value;
        /// <summary>
        /// Criteria type.
        /// </summary>
        public CriteriaType Type;
        /// <summary>
        /// Only for quantitative criteria.
        /// </summary>
        public decimal MinValue = (decimal)Settings.EvaluationInterval.Min;
        /// <summary>
        /// Only for quantitative criteria.
        /// </summary>
        public decimal MaxValue = (decimal)Settings.EvaluationInterval.Max;
        /// <summary>
        /// Only for quantitative criteria.
        /// </summary>
        public FuzzyNumber Function = new FuzzyNumber(Settings.EvaluationInterval.Min, Settings.EvaluationInterval.Max, Settings.EvaluationInterval.Max, Settings.EvaluationInterval.Max);

        /// <summary>
        /// Initializes a new instance of the <see cref="CriteriaNode"/> class.
        /// </summary>
        public CriteriaNode() :base()
        {            
            // A new criterion has no value until one is assigned.
            Value = FuzzyNumber.Unknown;            
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="CriteriaNode"/> class with the specified value.
        /// </summary>
        /// <param name="Value">The value.</param>
        public CriteriaNode(FuzzyNumber Value) : base()
        {
            this.Value = Value;
        }

        /// <summary>
        /// Returns the node's fuzzy number value for the specified inputs values.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
        {
            // Maps the raw value through the criterion's function, so only Function and Value
            // affect the result and the inputs are ignored.
            CriteriaFunction criteriaFunction = new CriteriaFunction(Function.GetLinearFuzzyNumber());            
            return criteriaFunction.Value(Value.GetLinearFuzzyNumber());
        }


        /// <summary>
        /// Doesn't allow to add subnodes.
        /// <remarks>Throws an exception.</remarks>
        /// </summary>
        /// <param name="Node">The node.</param>
        public override void AddNode(GoalTreeNode Node)
        {
            // Criteria are always leaves of the tree.
            throw new ApplicationException("Adding subnodes to criteria nodes isn't permited.");
        }
        /// <summary>
        /// Doesn't allow to remove subnodes.
        /// <remarks>Throws an exception.</remarks>
        /// </summary>
        /// <param name="Index">The index.</param>
        public override void RemoveNodeAt(int Index)
        {
            throw new ApplicationException("Removing subnodes from criteria nodes isn't permited.");
        }

        /// <summary>
        /// Saves the node's additional information into specified <see cref="XmlTextWriter"/>.
        /// </summary>
        /// <param name="xw">The XmlTextWriter.</param>
        public override void SaveToXmlAdditionalInfo(System.Xml.XmlTextWriter xw)
        {
            xw.WriteStartElement("Criteria");
            
            xw.WriteAttributeString("Type", Type.ToString());
            
            xw.WriteAttributeString("Value", Value.ToString());
            
            // Function and bounds are written only for quantitative criteria, and loading reads
            // them back only in that case.
            if (Type == CriteriaType.Quantitative)
            {
                xw.WriteAttributeString("Function", Function.ToString());

                xw.WriteAttributeString("MinValue", MinValue.ToString());
                
                xw.WriteAttributeString("MaxValue", MaxValue.ToString());
            }

            xw.WriteEndElement();
        }
        /// <summary>
        /// Loads the node's additional information from xml string.
        /// </summary>
        /// <param name="xml">The xml string.</param>
        public override void LoadFromXmlAdditionalInfo(string xml)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            System.Xml.XmlNode node_Criteria = doc.SelectSingleNode("/Node/Criteria");
            string stringValue = node_Criteria.Attributes["Value"].Value;
            string stringType = node_Criteria.Attributes["Type"].Value;

            Value = FuzzyNumber.Parse(stringValue);

            // Any type string other than the qualitative name, including an unknown one, loads as
            // quantitative.
            if (stringType == CriteriaType.Qualitative.ToString())
            {
                Type = CriteriaType.Qualitative;
            }
            else
            {
                Type = CriteriaType.Quantitative;
            }
            if (Type == CriteriaType.Quantitative)
            {
                string stringFunction = node_Criteria.Attributes["Function"].Value;
                Function = FuzzyNumber.Parse(stringFunction);
                // MinValue and MaxValue are optional. If either is missing or unparsable, the
                // bounds parsed so far are kept and the rest keep their defaults.
                try
                {
                    MinValue = Decimal.Parse(node_Criteria.Attributes["MinValue"].Value);
                    MaxValue = Decimal.Parse(node_Criteria.Attributes["MaxValue"].Value);
                }
                catch
                {
                }
            }
        }
    }
}
