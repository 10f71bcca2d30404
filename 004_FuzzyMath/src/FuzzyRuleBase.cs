using System;
using System.Collections.Generic;

namespace FuzzyMath
{
    /// <summary>
    /// Represents the fuzzy base of the fuzzy inference system.
    /// </summary>
    public class FuzzyRuleBase
    {        
        /// <summary>
        /// Delegate - represents the fuzzy function used for creating combinations of fuzzy numbers.
        /// </summary>
        /// <param name="Inputs">The inputs.</param>
        /// <returns></returns>
        public delegate FuzzyNumber FuzzyFunction(FuzzyNumber[] Inputs);

        /// <summary>
        /// Delegate - represents the fuzzy function used for creating combinations of linear fuzzy numbers.
        /// </summary>
        /// <param name="Inputs">The inputs.</param>
        /// <returns></returns>
        public delegate LinearFuzzyNumber LinearFuzzyFunction(LinearFuzzyNumber[] Inputs);

        /// <summary>
        /// Array of fuzzy rules.
        /// </summary>
        FuzzyRule[] rules;
        /// <summary>
        /// Returns the array of fuzzy rules.
        /// </summary>
        /// <value>The fuzzy rules array.</value>
        public FuzzyRule[] Rules
        {
            get { return rules; }
            set { rules = value; }
        }

        /// <summary>
        /// Default value used when no rule matches.
        /// </summary>
        public FuzzyNumber ElseValue = FuzzyNumber.Unknown;
        /// <summary>
        /// Used to specify the type of the else-value usage.
        /// </summary>
        public FuzzyBaseElseType ElseValueType;

        /// <summary>
        /// Initializes a new instance of the <see cref="FuzzyRuleBase"/> class.
        /// </summary>
        public FuzzyRuleBase()
        {
            // An empty base has zero rules, so RulesCount is 0 and not a null access.
            this.rules = new FuzzyRule[0];
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="FuzzyRuleBase"/> class with the specified array of fuzzy rules.
        /// </summary>
        /// <param name="Rules">The rules.</param>
        public FuzzyRuleBase(FuzzyRule[] Rules)
        {
            this.rules = Rules;
        }

        /// <summary>
        /// Loads the <see cref="FuzzyRuleBase"/> from xml string.
        /// </summary>
        /// <param name="xml">The xml string.</param>
        /// <returns>FuzzyRuleBase</returns>
        public static FuzzyRuleBase LoadFromXml(string xml)
        {
            FuzzyRuleBase newFuzzyBase = new FuzzyRuleBase();

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);

            System.Xml.XmlNode node_FuzzyBase = doc.SelectSingleNode("/FuzzyBase");
            // ElseValue and ElseValueType are optional. If either is missing, the matching default
            // is kept, which for ElseValue is Unknown.
            try
            {
                newFuzzyBase.ElseValue = FuzzyNumber.Parse(node_FuzzyBase.Attributes["ElseValue"].Value);
            }
            catch
            {
            }
            try
            {
                // Any type other than "NoHitOnly" loads as ElseRule.
                if(node_FuzzyBase.Attributes["ElseValueType"].Value == "NoHitOnly")
                {
                    newFuzzyBase.ElseValueType = FuzzyBaseElseType.NoHitOnly;
                }
                else
                {
                    newFuzzyBase.ElseValueType = FuzzyBaseElseType.ElseRule;
                }
            }
            catch
            {
            }
            System.Xml.XmlNodeList node_FuzzyRules = doc.SelectNodes("/FuzzyBase/FuzzyRule");
            
            newFuzzyBase.Rules = new FuzzyRule[node_FuzzyRules.Count];
            int i = 0;
            foreach(System.Xml.XmlNode node_FuzzyRule in node_FuzzyRules)
            {
                newFuzzyBase.Rules[i] = FuzzyRule.LoadFromXml(node_FuzzyRule.OuterXml);
                i++;
            }
            return newFuzzyBase;
        }

        /// <summary>
        /// Saves the <see cref="FuzzyRuleBase"/> into the xml string.
        /// </summary>
        /// <param name="xw">The xw.</param>
        public void SaveToXml(System.Xml.XmlTextWriter xw)
        {
            xw.WriteStartElement("FuzzyBase");

            xw.WriteAttributeString("ElseValue", ElseValue.ToString());
            xw.WriteAttributeString("ElseValueType", ElseValueType.ToString());

            for (int i = 0; i < this.rules.Length; i++)
            {
                rules[i].SaveToXml(xw);
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Gets the count of combinations possible with specified fuzzy scales.
        /// </summary>
        /// <param name="skaly">The List of fuzzy scales .</param>
        /// <returns>Count of combinations possible.</returns>
        public static int GetCombinationsCount(List<FuzzyScale> skaly)
        {
            // Product of the scale sizes. Scales of 3, 2 and 4 values give 24 combinations, and an
            // empty list gives 1.
            int result = 1;
            for (int i = 0; i < skaly.Count; i++)
            {
                result *= skaly[i].Values.Length;
            }
            return result;
        }

        /// <summary>
        /// Creates all possible combinations of fuzzy numbers with specified scales.
        /// </summary>
        /// <param name="skaly">The fuzzy scales.</param>
        /// <returns>FuzzyRulesBase with all combinations. OutputVariable is set to Unknown for all rules.</returns>
        public static FuzzyRuleBase MakeCombinations(List<FuzzyScale> skaly)
        {           
            List<FuzzyRule> seznamPravidel = new List<FuzzyRule>();
            List<FuzzyNumber> tempSeznam;
            for (int i = 0; i < skaly.Count; i++)
            {
                tempSeznam = new List<FuzzyNumber>();

                foreach (NamedFuzzyNumber tempNamedNumber in skaly[i].Values)
                {
                    tempSeznam.Add(tempNamedNumber.Number);
                }

                // Each scale extends every existing rule with each of its values, so the last
                // scale varies fastest.
                seznamPravidel = MakeKombinationeHelp(tempSeznam, seznamPravidel);
            }

            FuzzyRule[] poleVseKombinace = new FuzzyRule[seznamPravidel.Count];
            seznamPravidel.CopyTo(poleVseKombinace);

            FuzzyRuleBase result = new FuzzyRuleBase(poleVseKombinace);

            return result;
        }
        /// <summary>
        /// Helper - makes combinations with first scale and existing list of fuzzy rules.
        /// </summary>
        /// <param name="skala">The fuzzy scale.</param>
        /// <param name="pravidla">The existing list of fuzzy rules.</param>
        /// <returns></returns>
        private static List<FuzzyRule> MakeKombinationeHelp(List<FuzzyNumber> skala, List<FuzzyRule> pravidla)
        {
            List<FuzzyRule> seznamNovych = new List<FuzzyRule>();
            if (pravidla.Count > 0)
            {
                for (int iVyraz = 0; iVyraz < pravidla.Count; iVyraz++)
                {
                    for (int i = 0; i < skala.Count; i++)
                    {
                        #region
                        FuzzyNumber[] inputVariables = new FuzzyNumber[pravidla[iVyraz].InputVariables.Length + 1];
                        for (int j = 0; j < pravidla[iVyraz].InputVariables.Length; j++)
                        {
                            // Copies each input from its significant points so the new rules share
                            // no FuzzyNumber objects with the previous round.
                            inputVariables[j] = new FuzzyNumber(pravidla[iVyraz].InputVariables[j].SignificantPoints);
                        }
                        inputVariables[pravidla[iVyraz].InputVariables.Length] = new FuzzyNumber(skala[i].SignificantPoints);
                        seznamNovych.Add(new FuzzyRule(inputVariables, new FuzzyNumber(pravidla[iVyraz].OutputVariable.SignificantPoints)));
                        #endregion Naplnenie datami
                    }
                }
            }
            else
            {
                // The first scale starts the list with one single-input rule per value and an
                // Unknown output.
                for (int i = 0; i < skala.Count; i++)
                {
                    FuzzyNumber[] vstupy = new FuzzyNumber[1];
                    vstupy[0] = new FuzzyNumber(skala[i].SignificantPoints);
                    seznamNovych.Add(new FuzzyRule(vstupy, FuzzyNumber.Unknown));
                }
            }
            return seznamNovych;
        }
        /// <summary>
        /// Creates the FuzzyRuleBase with all combinations of fuzzy numbers and sets OutputVariable to the value returned by fuzzy function for each combination.
        /// </summary>
        /// <param name="skaly">The fuzzy scales.</param>
        /// <param name="OutputScale">The output scale.</param>
        /// <param name="Function">The fuzzy function.</param>
        /// <returns>FuzzyRuleBase</returns>
        public static FuzzyRuleBase MakeBaseFromFunction(List<FuzzyScale> skaly, FuzzyScale OutputScale, FuzzyFunction Function)
        {
            FuzzyRuleBase newbase = MakeCombinations(skaly);
                        
            foreach (FuzzyRule rule in newbase.Rules)
            {
                FuzzyNumber value = Function(rule.InputVariables);
                // Unknown results skip linguistic approximation and are stored as they are.
                if (!value.EqualsUnknown())
                {
                    LinguisticApproximation App = new LinguisticApproximation(OutputScale, value); 
                    // Snaps the computed value to the closest term of the output scale.
                    value = App.ComputeSimple().ToFuzzyNumber();
                }
                rule.OutputVariable = value.Simplify();
            }

            return newbase;
        }
        /// <summary>
        /// Creates the FuzzyRuleBase with all combinations of linear fuzzy numbers and sets OutputVariable to the value returned by linear fuzzy function for each combination.
        /// </summary>
        /// <param name="skaly">The fuzzy scales.</param>
        /// <param name="OutputScale">The output scale.</param>
        /// <param name="Function">The linear fuzzy function.</param>
        /// <returns>FuzzyRuleBase</returns>
        public static FuzzyRuleBase MakeBaseFromFunction(List<FuzzyScale> skaly, FuzzyScale OutputScale, LinearFuzzyFunction Function)
        {
            FuzzyRuleBase newbase = MakeCombinations(skaly);

            foreach (FuzzyRule rule in newbase.Rules)
            {
                LinearFuzzyNumber[] inputVariablesLinear = Tools.FuzzyNumberArrayToLinear(rule.InputVariables);
                LinearFuzzyNumber value = Function(inputVariablesLinear);
                if (!value.EqualsUnknown())
                {
                    LinguisticApproximation App = new LinguisticApproximation(OutputScale, value); 
                    value = App.ComputeSimple().ToLinearFuzzyNumber();
                }
                rule.OutputVariable = new FuzzyNumber(value.Simplify());
            }

            return newbase;
        }

        /// <summary>
        /// Adds the specified fuzzy rule.
        /// </summary>
        /// <param name="Rule">The rule.</param>
        public void AddRule(FuzzyRule Rule)
        {
            // Rebuilds the array one element longer, so each added rule costs a full copy.
            FuzzyRule[] newArray = new FuzzyRule[rules.Length + 1];
            for (int i = 0; i < rules.Length; i++)
            {
                newArray[i] = rules[i];
            }
            newArray[rules.Length] = Rule;
            rules = newArray;
        }
        /// <summary>
        /// Adds new input variable to all rules.
        /// </summary>
        public void AddInputVariable()
        {
            for (int i = 0; i < rules.Length; i++)
            {
                FuzzyNumber[] newArray = new FuzzyNumber[rules[i].InputVariables.Length + 1];
                for (int j = 0; j < rules[i].InputVariables.Length; j++)
                {
                    newArray[j] = rules[i].InputVariables[j];
                }
                // The new variable starts as Unknown in every rule.
                newArray[newArray.Length - 1] = FuzzyNumber.Unknown;
                rules[i].InputVariables = newArray;
            }
        }
        /// <summary>
        /// Removes the input variable at specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        public void RemoveVariable(int index)
        {            
            for (int i = 0; i < rules.Length; i++)
            {
                // Expects every rule to have at least one input. An index out of range drops
                // nothing, and then the last slot overflows.
                FuzzyNumber[] newArray = new FuzzyNumber[rules[i].InputVariables.Length - 1];
                int k = 0;
                for (int j = 0; j < rules[i].InputVariables.Length; j++)
                {
                    if (j != index)
                    {
                        newArray[k] = rules[i].InputVariables[j];
                        k++;
                    }
                }
                rules[i].InputVariables = newArray;
            }
        }
        /// <summary>
        /// Gets the count of fuzzy rules.
        /// </summary>
        /// <value>The rules count.</value>
        public int RulesCount
        {
            get 
            {
                return this.rules.Length;
            }
        }
    }
}
