/*
 * Computes a goal-tree node's fuzzy value by running a fuzzy rule base over its children's values,
 * using the inference algorithm selected by inferenceType. AddNode and RemoveNodeAt keep
 * BaseScales and the rule base's input variables in step with ChildNodes: one scale and one input
 * per child, in the same order. On every call GetValueForInputs copies the node's AND method and
 * classification thresholds into a private InferenceAlghorithm and then dispatches to it. The XML
 * methods write and read the inference settings, the WOWA weights and the rule base; loading
 * rebuilds BaseScales from ChildNodes, so the children must already be attached.
 */
#region Using directives

using System;
using System.Xml;

#endregion

namespace FuzzyMath
{
	public class InferenceNode : GoalTreeNode
	{
		#region Members

		/// <summary>
		/// Base of fuzzy rules.
		/// </summary>
		public FuzzyRuleBase BaseRules;
		/// <summary>
		/// Fuzzy scales for rules.
		/// </summary>
		public FuzzyScale[] BaseScales;

		public FuzzyInferenceType inferenceType;
		/// <summary>
		/// Reused across calls; its AND method and classification thresholds are overwritten from
		/// this node's fields before each inference.
		/// </summary>
		private InferenceAlghorithm alg;
		public CrispWeights SugenoWOWAWeights;
		public InferenceAlghorithm.AndMethods AndMethod;

		/// <summary>
		/// These thresholds are copied into the algorithm on every inference. They keep 0.1 when
		/// the loaded XML lacks a Classification element.
		/// </summary>
		public double ClassificationRequiredSupport = 0.1;
		public double ClassificationRequiredConfidence = 0.1;

		#endregion

		#region .Ctors

		public InferenceNode(FuzzyRuleBase BaseOfRules, FuzzyScale[] ColumnScales)
		{
			BaseRules = BaseOfRules;
			BaseScales = ColumnScales;
			alg = new InferenceAlghorithm();
			SugenoWOWAWeights = new CrispWeights();
		}

		public InferenceNode()
		{
			BaseRules = new FuzzyRuleBase();
			BaseScales = new FuzzyScale[0];
			alg = new InferenceAlghorithm();
			SugenoWOWAWeights = new CrispWeights();
		}

		#endregion

		#region Methods

		public override LinearFuzzyNumber GetValueForInputs(LinearFuzzyNumber[] inputs)
		{
			LinearFuzzyNumber fout;
			// With an empty rule base no inference runs, and the rule base's else value is
			// returned whatever the inputs are.
			if (BaseRules.RulesCount == 0)
			{
				fout = BaseRules.ElseValue.GetLinearFuzzyNumber();
			}
			else
			{
				// The inputs are packed into one query rule sized by the child count, so inputs is
				// expected to hold one entry per child, in child order.
				FuzzyRule rule = new FuzzyRule(ChildNodes.Count);
				for (int i = 0; i < inputs.Length; i++)
				{
					rule.InputVariables[i] = new FuzzyNumber(inputs[i]);
				}

				alg.AndMethod = AndMethod;
				alg.ClassificationRequiredSupport = ClassificationRequiredSupport;
				alg.ClassificationRequiredConfidence = ClassificationRequiredConfidence;

				if (inferenceType == FuzzyInferenceType.Sugeno)
				{
					fout = alg.DoSugenoInference(BaseRules, rule, FuzzyScale);
				}
				else if (inferenceType == FuzzyInferenceType.SugenoWOWA)
				{
					// Order weights are rebuilt as uniform ones when absent or when their count
					// differs from the number of values on FuzzyScale; for example, a scale of 5
					// values gets 5 equal weights. The replacement is stored, so it persists and
					// is saved.
					if(SugenoWOWAWeights == null || SugenoWOWAWeights.Weights.Count != FuzzyScale.Values.Length)
					{
						SugenoWOWAWeights = CrispWeights.GetUniformWeights(FuzzyScale.Values.Length);
					}
					fout = alg.DoSugenoWOWAInference(BaseRules, rule, SugenoWOWAWeights, FuzzyScale);
				}
				else if (inferenceType == FuzzyInferenceType.Mamdani)
				{
					fout = alg.DoMamdaniInference(BaseRules, rule, FuzzyScale, AproximationType);
				}
				else if (inferenceType == FuzzyInferenceType.SingleWinner)
				{
					fout = alg.DoSingleWinnerInference(BaseRules, rule, FuzzyScale);
				}
				else if (inferenceType == FuzzyInferenceType.VotingByMultipleRules)
				{
					fout = alg.DoVotingByMultipleRulesInference(BaseRules, rule, FuzzyScale);
				}
				else
				{
					throw new ApplicationException("Unknown inference type");
				}
			}

			return fout;
		}

		public override void AddNode(GoalTreeNode Node)
		{
			base.AddNode(Node);
			// The new child's scale is appended at the end, matching the position base.AddNode
			// gives the child, and then a matching input variable is added to the rule base.
			FuzzyScale[] scales = new FuzzyScale[BaseScales.Length + 1];
			for (int i = 0; i < BaseScales.Length; i++)
			{
				scales[i] = BaseScales[i];
			}
			scales[scales.Length - 1] = Node.FuzzyScale;
			BaseScales = scales;
			BaseRules.AddInputVariable();
		}

		public override void RemoveNodeAt(int Index)
		{
			base.RemoveNodeAt(Index);
			// Copies every scale except the one at Index, shifting later ones down. Index must be
			// a valid child position, because the same index is removed from ChildNodes and from
			// the rule base's variables.
			FuzzyScale[] scales = new FuzzyScale[BaseScales.Length - 1];
			int k = 0;
			for (int i = 0; i < BaseScales.Length; i++)
			{
				if( i != Index )
				{
					scales[k] = BaseScales[i];
					k++;
				}
			}
			BaseScales = scales;
			BaseRules.RemoveVariable(Index);
		}

		#endregion
		
		#region GoalTreeNode Members


		public override void SaveToXmlAdditionalInfo(XmlTextWriter xw)
		{
			// Writes an Inference element with the Classification element and the weights nested
			// inside it, then writes the rule base after it as a sibling.
			// LoadFromXmlAdditionalInfo reads these back from /Node/Inference and /Node/FuzzyBase.
			xw.WriteStartElement("Inference");
			xw.WriteAttributeString("Algorithm",inferenceType.ToString());
			xw.WriteAttributeString("AndMethod", AndMethod.ToString());

			xw.WriteStartElement("Classification");
			xw.WriteAttributeString("RequiredSupport", Tools.DoubleToString(ClassificationRequiredSupport));
			xw.WriteAttributeString("RequiredConfidence", Tools.DoubleToString(ClassificationRequiredConfidence));
			xw.WriteEndElement();

			SugenoWOWAWeights.SaveToXml(xw);
			xw.WriteEndElement();
			BaseRules.SaveToXml(xw);
		}

		public override void LoadFromXmlAdditionalInfo(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XmlNode xn = doc.SelectSingleNode("/Node/Inference");
			// Mamdani is the fallback: if the Inference element or its Algorithm attribute is
			// missing or unparsable, the exception is swallowed and Mamdani stays. AndMethod is
			// read later in the same block, so that failure also leaves AndMethod unchanged.
			inferenceType = FuzzyInferenceType.Mamdani;
			
			string alg;
			try
			{
				alg = xn.Attributes["Algorithm"].Value;
				inferenceType = (FuzzyInferenceType)Enum.Parse(typeof(FuzzyInferenceType), alg);

				string andM = xn.Attributes["AndMethod"].Value;
				AndMethod = (InferenceAlghorithm.AndMethods)Enum.Parse(typeof(InferenceAlghorithm.AndMethods), andM);
			}
			catch{}

			try
			{
				// If the weights are missing or unreadable, the current SugenoWOWAWeights stay in
				// place.
				XmlNode xnWeights = doc.SelectSingleNode("/Node/Inference/Weights");
				SugenoWOWAWeights = CrispWeights.LoadFromXml(xnWeights.OuterXml);
			}
			catch{}

			try
			{
				//classification support and confifdence
				XmlNode xncls = doc.SelectSingleNode("/Node/Inference/Classification");
				ClassificationRequiredSupport = Tools.ParseDouble(xncls.Attributes["RequiredSupport"].Value);
				ClassificationRequiredConfidence = Tools.ParseDouble(xncls.Attributes["RequiredConfidence"].Value);
			}
			catch (Exception)
			{

			}

			// Scales come from the already-loaded children rather than from the XML, so ChildNodes
			// must be populated before this method runs.
			BaseScales = new FuzzyScale[ChildNodes.Count];
			for (int i = 0; i < BaseScales.Length; i++)
			{
				BaseScales[i] = ChildNodes[i].FuzzyScale;
			}


			// Unlike the settings above, the rule base is required: without a FuzzyBase element
			// SelectSingleNode returns null and this line throws.
			XmlNode xnBase = doc.SelectSingleNode("/Node/FuzzyBase");
			BaseRules = FuzzyRuleBase.LoadFromXml(xnBase.OuterXml);
			
		}

		#endregion
	}
}
