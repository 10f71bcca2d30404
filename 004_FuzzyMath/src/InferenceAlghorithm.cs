using System;

namespace FuzzyMath
{
	/// <summary>
	/// Fuzzy inference and fuzzy classification algorithms.
	/// </summary>
	public class InferenceAlghorithm
	{
		public InferenceAlghorithm()
		{
		}

		#region Differend degrees of returib
		public enum AndMethods{
			/// <summary>
			/// Standart triangle norm algebric Min 
			/// </summary>
			Min,
			/// <summary>
			/// Triangle norm algebric product 
			/// A1.A2
			/// </summary>
			Product
		}

		/// <summary>
		/// Represents the method of the triangle norm for evaluating the fuzzy and function
		/// </summary>
		public AndMethods AndMethod = AndMethods.Min;

        public double ClassificationRequiredSupport = 0.1;
        public double ClassificationRequiredConfidence = 0.1;
		#endregion

		#region Weighted average
		/// <summary>
		/// The normalisation divides Weights in place, which changes the caller's array. A zero sum
		/// gives NaN weights.
		/// </summary>
		private LinearFuzzyNumber DoWeightedAverage(FuzzyNumber[] Values, double[] Weights) {
			// normalizing weights 
			double sumOfWeights = 0;
			for (int a = 0; a < Weights.Length; a++)
				sumOfWeights += Weights[a];
			for (int a = 0; a < Weights.Length; a++)
				Weights[a] = Weights[a] / sumOfWeights;

			// adding weighted values
			int significantPointsCount = Settings.AlfaCutsCount * 2;
			double[] WeightedValues = new double[significantPointsCount];
			// Values and Weights are indexed together, so Weights must have at least Values.Length
			// entries.
			for (int i = 0; i < Values.Length; i++) {
                LinearFuzzyNumber current = FuzzyNumberFactory.ChangeSignificantPointsCount(Values[i].GetLinearFuzzyNumber(), WeightedValues.Length);
				for (int j = 0; j < WeightedValues.Length; j++) {
					WeightedValues[j] += Weights[i] * current.SignificantPoints[j];
				}
			}
			return new LinearFuzzyNumber(WeightedValues);
		}
		#endregion

		#region SUGENO type
		/// <summary>
		/// Computes the sugeno inference based on the given scale of result values.Returns the crisp output value.
		/// </summary>
		public LinearFuzzyNumber DoSugenoInference(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale) {
			// An empty input short-circuits to the Else value without evaluating any rule.
			if (vstup.Length == 0) {
				return fuzzybase.ElseValue.GetLinearFuzzyNumber();
			}

			double[] weights = GetSugenoWeights(fuzzybase, vstup, resultscale);
			// Null means no rule fired and the Else value is not on the result scale.
			if (weights == null) {
				return LinearFuzzyNumber.Unknown;
			}
			

			FuzzyNumber[] NormalizedWeightedValues = new FuzzyNumber[resultscale.Values.Length];
			for (int i=0;i<resultscale.Values.Length;i++) {
				NormalizedWeightedValues[i] = resultscale.Values[i].Number; 
			}
			return DoWeightedAverage(NormalizedWeightedValues, weights);
		}

		/// <summary>
		/// Computes the sugeno woap inference based on the given scale of result values.Returns the crisp output value.
		/// </summary>
		public LinearFuzzyNumber DoSugenoWOWAInference(FuzzyRuleBase fuzzybase, FuzzyRule vstup, CrispWeights WowaWeights, FuzzyScale resultscale) {
			if (vstup.Length == 0) {
				return fuzzybase.ElseValue.GetLinearFuzzyNumber();
			}
			double[] weights = GetSugenoWeights(fuzzybase, vstup, resultscale);
			if (weights == null) {
				return LinearFuzzyNumber.Unknown;
			}

			// The weights and the scale values are both reversed, so the index pairing between
			// them is kept.
			weights = ReverseWeights(weights);
			LinearFuzzyNumber[] result_values = GetReversedScaleValues(resultscale);  

			WeightedOWA woap = new WeightedOWA(result_values, weights, WowaWeights.ToDoublesArray());
			return woap.Compute();
		}

		/// <summary>
		/// Reverses the order of elent in the weights array.
		/// </summary>
		/// <param name="Weights"></param>
		/// <returns></returns>
		private double[] ReverseWeights(double[] Weights) {
			double[] reversed = new double[Weights.Length];
			for (int i = 0; i < Weights.Length; i++) {
				reversed[Weights.Length-i-1] = Weights[i];
			}
			return reversed;
		}

		/// <summary>
		/// Reverses the order of elents in result values array.
		/// </summary>
		/// <param name="Scale"></param>
		/// <returns></returns>
		private LinearFuzzyNumber[] GetReversedScaleValues(FuzzyScale Scale) {
			LinearFuzzyNumber[] scale_values = new LinearFuzzyNumber[Scale.Values.Length];
			for (int i = 0; i < scale_values.Length; i++) {
				scale_values[scale_values.Length - i - 1] = Scale.Values[i].Number.GetLinearFuzzyNumber();
			}
			return scale_values;
		}


		#endregion
		#region MAMDANI type

		/// <summary>
		/// Computes the mamdani inference based on the given scale of result values.Returns the crisp output value.
		/// </summary>
		public MamdaniSet GetMamdaniSet(FuzzyRuleBase fuzzybase, FuzzyRule vstup) {
			double[] h = GetH(fuzzybase, vstup);
			double else_h = GetElseH(h, fuzzybase.ElseValueType);

			int set_length = fuzzybase.RulesCount;
			if (fuzzybase.ElseValueType == FuzzyBaseElseType.ElseRule) {
				set_length++;
			}
			// The array has one slot per rule, plus one more for the Else rule when that type is
			// used.
			CuttedFuzzyNumber[] mamdani = new CuttedFuzzyNumber[set_length];
			for (int i = 0; i < h.Length; i++) {
				mamdani[i] = new CuttedFuzzyNumber(fuzzybase.Rules[i].OutputVariable.GetLinearFuzzyNumber(), h[i]);
			}
			if (fuzzybase.ElseValueType == FuzzyBaseElseType.ElseRule) {
				// The Else set sits at index h.Length, right after the last rule.
				mamdani[h.Length] = new CuttedFuzzyNumber(fuzzybase.ElseValue.GetLinearFuzzyNumber(), else_h);
			}
			return new MamdaniSet(mamdani);
		}

		public LinearFuzzyNumber DoMamdaniInference(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale, LinguisticAproximationType aproxType) {
			MamdaniSet Mamdani = GetMamdaniSet(fuzzybase, vstup);
		    LinguisticApproximation la = new LinguisticApproximation(resultscale, Mamdani);
            
			// With an empty scale there is nothing to approximate to, so the Else value is
			// returned.
			if (resultscale.Values.Length > 0) {
				FuzzyScaleItem item = la.Compute(aproxType);
				return new LinearFuzzyNumber(item.ToFuzzyNumber().SignificantPoints);
			}
			else {
				// If result scale is empty the .Else value is returned       
				return fuzzybase.ElseValue.GetLinearFuzzyNumber();
			}
		}

		/// <summary>
		/// Pouzije aproximaci na definici mamdaniho mnoziny nad specifickou skalou.
		/// Pro kazdou FN na danem intervale najdeme podbor FN, ktere jsou v dane skale 
		/// vyskytujici se FN a pro ktere me FN nabyva nenulove hodnoty
		/// pot. vezmeme vsechny prislusne cutu vysek FN a jejich vertikalni cutu priradime do pole
		/// zkonstruuju novou mamdani mnozinu, ktere ma o tolik prvku, kolik existuje polozek ve vystupni skale 
		/// a ke kazde polozce priradim hodnetu z pole
		/// </summary>
		/// <param name="fuzzybase"></param>
		/// <param name="vstup"></param>
		/// <param name="resultscale"></param>
		/// <returns></returns>
		public MamdaniSet GetReducedMamdaniSetForScale(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale){
			MamdaniSet Mamdani = GetMamdaniSet(fuzzybase, vstup);
			if (resultscale.Values.Length == 0) {
				return Mamdani;
			}

			// One cut height is kept for each scale item, starting at 0 so that items no rule
			// reaches stay empty.
			double[] cutHeightForIntervals = new double[(resultscale.Values.Length)];
			for (int i = 0; i < cutHeightForIntervals.Length; i++) {
				cutHeightForIntervals[i] = 0; 			
			}

			LinguisticApproximation la = new LinguisticApproximation(resultscale, LinearFuzzyNumber.Unknown);
            foreach (CuttedFuzzyNumber fuzzyNumber in Mamdani.CuttedFuzzyNumbers) {
                la.FuzzyNumber = fuzzyNumber.FuzzyNumber;
                FuzzyScaleItem approximationResult = la.ComputeExtended();
				// Each result spans scale items From through To inclusive, and every item in that
				// range takes the highest cut height that covers it.
				for (int i = approximationResult.From; i <= approximationResult.To; i++) {
					cutHeightForIntervals[i] = Math.Max(cutHeightForIntervals[i], fuzzyNumber.CutHeight);
				}
			}

			// Constructing the resulting mamdani
			CuttedFuzzyNumber[] newCuttedFuzzyNumbers = new CuttedFuzzyNumber[cutHeightForIntervals.Length];
			for(int i=0;i<newCuttedFuzzyNumbers.Length;i++){
				newCuttedFuzzyNumbers[i] = new CuttedFuzzyNumber(
                    resultscale.Values[i].Number.GetLinearFuzzyNumber(), cutHeightForIntervals[i]);
			}
			return new MamdaniSet(newCuttedFuzzyNumbers);
		}
		#endregion
		#region H-value computation


		/// <summary>
		/// For example, H={0.3,0.5} gives 0.5 under NoHitOnly and ElseRule, and 0.8 under
		/// Lukasiewicz. The returned else degree is then 0, 0.5 and 0.2. NoHitOnly returns 1 only
		/// when nothing fired.
		/// </summary>
		public double GetElseH(double[] H, FuzzyBaseElseType ElseValueType) {
			double sum = 0;
			foreach (double degree in H) {
				switch (ElseValueType) {
					case FuzzyBaseElseType.NoHitOnly :
						sum = Math.Max(degree, sum);
						break;
					case FuzzyBaseElseType.ElseRuleLukasiewicz :
						sum = degree + sum;
						break;
					case FuzzyBaseElseType.ElseRule :
						sum = Math.Max(degree, sum);
						break;				
				} 
			}
			// The result is clamped to [0,1] so that 1 - sum stays a valid degree.
			if (sum < 0)
				sum = 0;
			if (sum >	1)
				sum = 1;
			if (ElseValueType == FuzzyBaseElseType.NoHitOnly) {
				if (sum == 0)
					return 1.0;
				else 
					return 0.0;
			}
			else 
				return 1 - sum;
		}

		public int GetElseIndex(FuzzyRuleBase fuzzybase, FuzzyScale resultscale) {
			int elseIndex = -1;
			try {
				// A lookup failure is read as "else not on scale" and gives -1.
				elseIndex = resultscale.FuzzyNumberIndex(fuzzybase.ElseValue);
			} catch {
				// else value is not in the fuzzyscale
			}
			return elseIndex;
		}

		public double[] GetSugenoWOWAWeights(double[] SugenoWeights, double[] OWAWeights, FuzzyScale resultscale) {
			LinearFuzzyNumber[] result_values = GetReversedScaleValues(resultscale);
			double[] reversedWeights = ReverseWeights(SugenoWeights);
			WeightedOWA woap = new WeightedOWA(result_values, reversedWeights, OWAWeights);
			
			double[] CompositeWeights = new double[result_values.Length];

			for (int i = 0; i < CompositeWeights.Length; i++) {
				
                // Both the position index and the output index are reversed, which puts the
                // composite weights back in the original scale order.
                CompositeWeights[CompositeWeights.Length - i - 1] = woap.GetWeightForKernelMin(i);
			}
			return CompositeWeights;
		}

		/// <summary>
		/// Vraci poradi odpovidajici vstupni skale urcujici poradi jako se budou vynasobovat nezavisle promenne
		/// ukazatelem, aby se ziskaly jiz normalizovane v intervalu &lt;0;1&gt; vahy.
		/// U Takagiho inf. system tak se pocita primo v odstupnich centroidech a u Sugenoo systemu 
		/// je skala pak dana jeste timto poradim a jde se jiz na to jen jako na vazeny prumer.
		/// </summary>
		/// <param name="fuzzybase"></param>
		/// <param name="vstup"></param>
		/// <param name="resultscale"></param>
		/// <returns></returns>
		public double[] GetSugenoWeights(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale) {
			double[] sums = new double[resultscale.Values.Length];
			double[] H = GetH(fuzzybase,vstup);
			double sumOfH = GetSumOfH(H);

			for (int i = 0; i < fuzzybase.Rules.Length; i++) {
				// Rules that do not fire are skipped; a rule whose output is Unknown adds its
				// degree to every scale item.
				if (!Tools.DoubleEquals(H[i], 0)) {
					FuzzyRule rule = fuzzybase.Rules[i];
						if (rule.OutputVariable.EqualsUnknown()) {
							for (int j = 0; j < sums.Length; j++) {
                                sums[j] += H[i];
							}
						}
						else {
							// This throws if the rule's output is not on the result scale.
							int j = resultscale.FuzzyNumberIndex(rule.OutputVariable);
                            sums[j] += H[i];
						}
				}
            }
            
			double ElseH = GetElseH(H, fuzzybase.ElseValueType);
			int elseIndex = GetElseIndex(fuzzybase, resultscale);
			// Nothing fired and there is no else slot, so there are no weights to normalise.
			if ((sumOfH == 0.0) && (elseIndex < 0)) {
				return null;
			}
			if (elseIndex >= 0) {
                sums[elseIndex] = sums[elseIndex] + ElseH;
			}
			else {
				// When the Else value is not on the scale, the else degree is spread evenly over
				// all items.
				for (int i = 0; i < sums.Length; i++) {
                    sums[i] = sums[i] + ElseH;
				}
			}

			// Normalize the weights
			double norm = 0.0;
			foreach (double d in sums) {
				norm += d;
			}
			for (int i = 0; i < sums.Length; i++) {
				// Dividing by the total makes the weights sum to 1. For example, sums {1,3} become
				// {0.25,0.75}.
				sums[i] = sums[i] / norm;
			}
			return sums;
		}

		/// <summary>
		/// Single winner fuzzy classification method.
		/// Returns an array of degrees of rule classes based on this method.
		/// </summary>
		/// <param name="fuzzybase"></param>
		/// <param name="vstup"></param>
		/// <param name="resultscale"></param>
		/// <returns></returns>
		public double[] GetSingleWinnerDegrees(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale) {
			double[] singleWinnerDegrees = new double[resultscale.Values.Length];
			double[] H = GetH(fuzzybase, vstup);
			
			for (int i = 0; i < fuzzybase.Rules.Length; i++) {
				if (!Tools.DoubleEquals(H[i], 0)) {
					FuzzyRule rule = fuzzybase.Rules[i];
					if (!rule.OutputVariable.EqualsUnknown()) {
						int j = resultscale.FuzzyNumberIndex(rule.OutputVariable);
						// Each class keeps only its single strongest rule, with no summing.
						if (H[i] > singleWinnerDegrees[j])
                            singleWinnerDegrees[j] = H[i];
					}
				}
			}

			return singleWinnerDegrees;
		}

		/// <summary>
		/// Voting by multiple rules fuzzy classification method.
		/// Returns an array of degrees of rule classes based on this method.
		/// </summary>
		/// <param name="fuzzybase"></param>
		/// <param name="vstup"></param>
		/// <param name="resultscale"></param>
		/// <returns></returns>
		public double[] GetVotingByMultipleRulesDegrees(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale) {
			double[] votingDegrees = new double[resultscale.Values.Length];
			double[] H = GetH(fuzzybase, vstup);
			
			for (int i = 0; i < fuzzybase.Rules.Length; i++) {
				if (!Tools.DoubleEquals(H[i], 0)) {
					FuzzyRule rule = fuzzybase.Rules[i];
					if (!rule.OutputVariable.EqualsUnknown()) {
						int j = resultscale.FuzzyNumberIndex(rule.OutputVariable);
						votingDegrees[j] += H[i];
					}
				}
			}

			return votingDegrees;
		}

		public double GetSumOfH(double[] H) {
			double sum = 0;
			foreach (double degree in H) {
				sum += degree;
			}
			return sum;
		}

		/// <summary>
		/// Returns the height at which the two numbers intersect: 1 when their kernels overlap, 0
		/// when their open supports are disjoint. Otherwise the height is found by bisection.
		/// </summary>
		public double HeightOfUnion(LinearFuzzyNumber f1, LinearFuzzyNumber f2) {
			if (!f1.Kernel.IsDisjunct(f2.Kernel)) {
				return 1.0;
			}
			else if (f1.Support.IsDisjunctAsOpenInterval(f2.Support)) {
				return 0.0;
			}
			else {
				int precision = Settings.InferencePrecision;  //how many time algorithm cuts the intereval in half
				double result = 0.5;						//start with cut on the half
				double step = 0.25;
				// Each step halves the search interval, so the error after n steps is about
				// 0.5^(n+1). The search starts at 0.5 and moves down when the alpha-cuts are
				// disjoint.
				for (int i = 0; i < precision; i++) {
					if (f1.AlfaCut(result).IsDisjunct(f2.AlfaCut(result))) {
						result -= step;
					}
					else {
						result += step;
					}
					step = step / 2;
				}
				return result;
			}
		}

		public double HeightOfUnion(FuzzyNumber f1, FuzzyNumber f2) {
			return HeightOfUnion(f1.GetLinearFuzzyNumber(), f2.GetLinearFuzzyNumber());
		}

		public double GetHOfRule(int Index, FuzzyRuleBase fuzzybase, LinearFuzzyNumber[] vstup) {
			FuzzyRule currrule = fuzzybase.Rules[Index];
			double rulehitdegree = 1;

			for (int j = 0; j < currrule.Length; j++) {
				switch (AndMethod) {
					case AndMethods.Min :
						// Min and Product are both t-norms. Min takes the weakest match, while
						// Product shrinks with every condition.
						rulehitdegree = Math.Min(HeightOfUnion(currrule.InputVariables[j].GetLinearFuzzyNumber(), vstup[j]), rulehitdegree);
						break;
					case AndMethods.Product :
						rulehitdegree = HeightOfUnion(currrule.InputVariables[j].GetLinearFuzzyNumber(), vstup[j]) * rulehitdegree;
						break;
				}

				// Once the degree reaches 0 it stays 0 under either norm, so the loop stops early.
				if (Tools.DoubleEquals(rulehitdegree, 0))
					return 0;
			}

			return rulehitdegree;
		}

		public double GetHOfRule(int Index, FuzzyRuleBase fuzzybase, FuzzyRule vstup) {
			return GetHOfRule(Index, fuzzybase, Tools.FuzzyNumberArrayToLinear(vstup.InputVariables));
		}

		public double[] GetH(FuzzyRuleBase fuzzybase, LinearFuzzyNumber[] vstup) {
			double[] H = new double[fuzzybase.RulesCount];
			for (int i = 0; i < H.Length; i++) {
				H[i] = GetHOfRule(i, fuzzybase, vstup);
			}
			return H;
		}

		public double[] GetH(FuzzyRuleBase fuzzybase, FuzzyRule vstup) {
			return GetH(fuzzybase, Tools.FuzzyNumberArrayToLinear(vstup.InputVariables));
		}
		#endregion
		#region Fuzzy classification methods

		/// <summary>
		/// Computes the single winner fuzzy classification method.
		/// </summary>
		public LinearFuzzyNumber DoSingleWinnerInference(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale) {
			if (vstup.Length == 0) {
				return fuzzybase.ElseValue.GetLinearFuzzyNumber();
			}

			// Compute single winner degrees, 2.x+ version
			double[] singleWinnerDegrees = GetSingleWinnerDegrees(fuzzybase, vstup, resultscale);

			return DoFuzzyClassification(singleWinnerDegrees, resultscale, fuzzybase.ElseValue);
		}

		/// <summary>
		/// Computes the voting by multiple rules fuzzy classification method.
		/// </summary>
		public LinearFuzzyNumber DoVotingByMultipleRulesInference(FuzzyRuleBase fuzzybase, FuzzyRule vstup, FuzzyScale resultscale) {
			if (vstup.Length == 0) {
				return fuzzybase.ElseValue.GetLinearFuzzyNumber();
			}

			// Compute voting by multiple rules degrees
			double[] votingDegrees = GetVotingByMultipleRulesDegrees(fuzzybase, vstup, resultscale);

			return DoFuzzyClassification(votingDegrees, resultscale, fuzzybase.ElseValue);
		}

		/// <summary>
		/// Does the fuzzy classification given by classification degree (passed as Degrees parameter).
		/// Returns result FuzzyNumber class (if the scale is empty the ElseValue is returned.
		/// </summary>
		private LinearFuzzyNumber DoFuzzyClassification(double[] classesDegrees, FuzzyScale resultscale, FuzzyNumber ElseValue) {
			// Do fuzzy classification from classes degrees
			int bestClassIndex = DoFuzzyClassification(classesDegrees);
			// Return selected class
			if (bestClassIndex < 0) {
				return ElseValue.GetLinearFuzzyNumber();
			}
			else {
				return resultscale.Values[bestClassIndex].Number.GetLinearFuzzyNumber();
			}
		}

		/// <summary>
		/// Returns the index of the class with the highest degree.
		/// </summary>
		/// <returns>
		/// The index of the class with the highest degree - or -1
		/// if no class has a positive degree.
		/// </returns>
		private int GetClassificationBestClassIndex(double[] classesDegrees) {
			int bestClassIndex = -1;
			// Find class with maximum degree
			double bestClassDegree = 0.0;
			for (int i = 0; i < classesDegrees.Length; i++) {
				// The strict > means ties go to the lower index, and all-zero degrees give -1.
				if (classesDegrees[i] > bestClassDegree) {
					bestClassDegree = classesDegrees[i];
					bestClassIndex = i;
				}
			}
            return bestClassIndex;
        }


        public double GetClassificationSupport(double[] classesDegrees)
        {
            int bestClassIndex = GetClassificationBestClassIndex(classesDegrees);
            if (bestClassIndex >= 0)
            {
                // Check support
                return classesDegrees[bestClassIndex];
            }
            return 0;
        }
        public double GetClassificationConsensus(double[] classesDegrees)
        {
            int bestClassIndex = GetClassificationBestClassIndex(classesDegrees);
            double bestDegree = GetClassificationSupport(classesDegrees);
                                    
            //find next best 
            double nextBestClassDegree = 0.0;
            for (int i = 0; i < classesDegrees.Length; i++)
            {
                // The best class is left out by index, so a tie with a different class still
                // counts as next best and the consensus becomes 0.
                if (classesDegrees[i] > nextBestClassDegree && i != bestClassIndex)
                {
                    nextBestClassDegree = classesDegrees[i];
                }
            }
            double Consensus = 0;
            if (bestDegree > 0) {
                // Consensus is 1 - second/best. For example, 0.8 and 0.2 give 0.75.
                Consensus = 1.0 - nextBestClassDegree / bestDegree;
            }
            return Consensus;
        }

		private int DoFuzzyClassification(double[] classesDegrees) {
			double fccSupport = ClassificationRequiredSupport;
			double fccConfidence = ClassificationRequiredConfidence;

			double ActualSupport = GetClassificationSupport(classesDegrees);

      
			// Check support
			if (ActualSupport < fccSupport) {
				// Undecided
				return -1;
			}

			// Compute consensus
			double ActualConsensus = GetClassificationConsensus(classesDegrees);

			// Check consensus = confidence
			if (ActualConsensus < fccConfidence) {
				// Undecided
				return -1;
			}

			// Get classification result - best class index
			int bestClassIndex = GetClassificationBestClassIndex(classesDegrees);

			if (bestClassIndex < 0) {
				// Undecided
				return -1;
			}
			else {
				return bestClassIndex;
			}
		}
		#endregion		

	}
}
