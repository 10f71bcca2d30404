using System.Linq;
using System.Xml;

namespace FuzzyMath
{
    /// <summary>
    /// Represents a rule corresponding to one row in a fuzzy matrix. It's values should be understood as [IntputVariable1]AND[InputVariable2]AND...AND[IntputVariableN] = [OutputVariable]
    /// </summary>
    public class FuzzyRule
    {
        private FuzzyNumber[] inputVariables;
        /// <summary>
        /// Gets or sets array of input variables.
        /// </summary>
        public FuzzyNumber[] InputVariables
        {
            get
            {
                return inputVariables;
            }
            set
            {
                inputVariables = value;
            }
        }

        private FuzzyNumber outputVariable;
        /// <summary>
        /// Gets or sets output variable.
        /// </summary>
        public FuzzyNumber OutputVariable
        {
            get
            {
                return outputVariable;
            }
            set
            {
                outputVariable = value;
            }
        }

        /// <summary>
        /// Gets the number of input variables.
        /// </summary>
        public int Length
        {
            get
            {
                return inputVariables.Length;
            }
        }

        /// <summary>
        /// Creates an instance with given values. Length is given by the size of <paramref name="InputVariables"/> array.
        /// </summary>
        /// <param name="InputVariables"></param>
        /// <param name="OutputVariable"></param>
        public FuzzyRule(FuzzyNumber[] InputVariables, FuzzyNumber OutputVariable)
        {
            this.inputVariables = InputVariables;
            this.outputVariable = OutputVariable;
        }

        /// <summary>
        /// Creates an instance of the required size with all values set to unknown.
        /// </summary>
        /// <param name="length"></param>
        public FuzzyRule(int length)
        {
            inputVariables = new FuzzyNumber[length];
            for (int i = 0; i < inputVariables.Length; i++)
            {
                inputVariables[i] = FuzzyNumber.Unknown;
            }
            outputVariable = FuzzyNumber.Unknown;
        }

        /// <summary>
        /// Loads rule from an XML. Xml format is the same as it is used for the saving behavior.
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static FuzzyRule LoadFromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            // Every child node of FuzzyRule is counted as an input cell, so any other child
            // element or text node would raise the length.
            XmlNode n = doc.SelectSingleNode("/FuzzyRule");
            int length = n.ChildNodes.Count;
            FuzzyRule rule = new FuzzyRule(length);
            // This replaces the array of Unknown values made by the constructor; every slot is
            // filled by the loop below.
            rule.inputVariables = new FuzzyNumber[length];

            for (int i = 0; i < rule.inputVariables.Length; i++)
            {
                // Cells are looked up by their numbered name rather than by position, so their
                // order in the file does not matter, but a gap in the numbering makes cell null
                // and the next line throws.
                XmlNode cell = n.SelectSingleNode("FuzzyCell_" + i.ToString());
                rule.inputVariables[i] = FuzzyNumber.Parse(cell.Attributes["Value"].Value);
            }
            // The output value is an attribute of the rule element itself, not a child, so it does
            // not count toward the length.
            rule.outputVariable = FuzzyNumber.Parse(n.Attributes["ResultValue"].Value);

            return rule;
        }

        /// <summary>
        /// Writes current object using the XmlTextWriter
        /// </summary>
        /// <param name="xw"></param>
        public void SaveToXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("FuzzyRule");
            xw.WriteAttributeString("ResultValue", outputVariable.ToString());
            for (int i = 0; i < inputVariables.Length; i++)
            {
                // Element names carry the index so that LoadFromXml can find each cell by name.
                xw.WriteStartElement("FuzzyCell_" + i.ToString());
                xw.WriteAttributeString("Value", inputVariables[i].ToString());
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
        }
    }

}
