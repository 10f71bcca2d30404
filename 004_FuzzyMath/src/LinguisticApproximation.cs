/*
 * Picks the label from a fuzzy scale that best describes a given fuzzy value. Each candidate label
 * becomes a fuzzy value and is scored against the input in one of two ways. Similarity of fuzzy
 * sets is better when higher, and the alpha-cut distance of fuzzy numbers on the unit interval is
 * better when lower. AdjustMeasureValueForMinimalization negates similarity, so one less-than test
 * serves both. The candidates are single scale values, single values plus items between
 * neighbours, or every run of consecutive values. Each search has a variant that returns only the
 * winner and sets DifferenceFromTheSecondBestFitting, and one that lists every candidate with its
 * raw score.
 */
using System;
using System.Collections.Generic;

namespace FuzzyMath
{
    public class LinguisticApproximation
    {

        /// <summary>
        /// Supplies the candidates through Values; an empty scale makes every Compute method return
        /// its unknown item.
        /// </summary>
        public FuzzyScale Scale;
        /// <summary>
        /// The value being described; with the fuzzy-number distance it has to be a
        /// LinearFuzzyNumber or a FuzzyNumber.
        /// </summary>
        public FuzzyObject FuzzyNumber;

        private FuzzyDistanceMethodType fuzzyDistanceMethod;
        public FuzzyDistanceMethodType FuzzyDistanceMethod
        {
            get { return fuzzyDistanceMethod; }
            set { fuzzyDistanceMethod = value; }
        }

        /// <summary>
        /// True for similarity and false for distance. Any other method throws here, so it also
        /// throws from every scoring loop, because each comparison calls
        /// AdjustMeasureValueForMinimalization.
        /// </summary>
        public bool ShouldMeasureValueBeMaximalized
        {
            get
            {
                switch (fuzzyDistanceMethod)
                {
                    case FuzzyDistanceMethodType.SimmilarityOfFuzzySets:
                        return true;
                    case FuzzyDistanceMethodType.DistanceOfFuzzyNumbers:
                        return false;
                    default:
                        throw new ApplicationException("Unknown distance method: " + fuzzyDistanceMethod.ToString());
                }
            }
        }

        /// <summary>
        /// The winner-only methods set this to the gap between a candidate's score and the best
        /// score held before it, at the last strict improvement or near-tie. When the first
        /// candidate wins and nothing later comes close, it stays near double.MaxValue. It stays
        /// exactly double.MaxValue when the scale is empty.
        /// </summary>
        public double DifferenceFromTheSecondBestFitting = double.MaxValue;

        /// <summary>
        /// Matches the enum name without regard to case; an unknown name makes Enum.Parse throw.
        /// </summary>
        public static LinguisticAproximationType GetAproximationTypeFromString(string Type)
        {
            return (LinguisticAproximationType)Enum.Parse(typeof(LinguisticAproximationType), Type, true);
        }

        public LinguisticApproximation(FuzzyScale Scale, FuzzyObject FuzzyNumber)
        {
            this.Scale = Scale;
            this.FuzzyNumber = FuzzyNumber;
        }

        /// <summary>
        /// Similarity is 1 minus FuzzyObject.Distance. The fuzzy-number distance turns a
        /// FuzzyNumber into its linear form, rejects any other FuzzyObject and measures on the unit
        /// interval.
        /// </summary>
        private double GetMeasureValue(FuzzyObject A, FuzzyObject B)
        {
            switch (fuzzyDistanceMethod)
            {
                case FuzzyDistanceMethodType.SimmilarityOfFuzzySets:
                    return 1d - FuzzyObject.Distance(A, B);
                case FuzzyDistanceMethodType.DistanceOfFuzzyNumbers:
                    LinearFuzzyNumber A_;
                    if (A is LinearFuzzyNumber)
                    {
                        A_ = ((LinearFuzzyNumber)A);
                    }
                    else if (A is FuzzyNumber)
                    {
                        A_ = ((FuzzyNumber)A).GetLinearFuzzyNumber();
                    }                        
                    else
                    {
                        throw new ApplicationException("Distance of fuzzy numbers method can be used for fuzzy numbers only.");
                    }

                    LinearFuzzyNumber B_;
                    if (B is LinearFuzzyNumber)
                    {
                        B_ = ((LinearFuzzyNumber)B);
                    }                        
                    else if (B is FuzzyNumber)
                    {
                        B_ = ((FuzzyNumber)B).GetLinearFuzzyNumber();
                    }
                    else
                    {
                        throw new ApplicationException("Distance of fuzzy numbers method can be used for fuzzy numbers only.");
                    }
                        
                    return LinearFuzzyNumber.DistanceForFuzzyNumbers(A_, B_, Interval.UnitInterval);
                default:
                    throw new ApplicationException("Unknown distance method: " + fuzzyDistanceMethod.ToString());
            }
        }

        /// <summary>
        /// Negating similarity lets every search keep the smallest adjusted value: similarities 0.7
        /// and 0.9 become -0.7 and -0.9, and -0.9 wins.
        /// </summary>
        private double AdjustMeasureValueForMinimalization(double OriginalMeasureValue)
        {
            if (ShouldMeasureValueBeMaximalized)
            {
                return -1 * OriginalMeasureValue;
            }
            else
            {
                return OriginalMeasureValue;
            }
        }

        /// <summary>
        /// Sugeno maps to the between-neighbours search, and every type other than Simple and
        /// Sugeno uses the extended search.
        /// </summary>
        public FuzzyScaleItem Compute(LinguisticAproximationType AproximationType)
        {
            switch (AproximationType)
            {
                case LinguisticAproximationType.Simple:
                    return ComputeSimple();    
                
                case LinguisticAproximationType.Sugeno:
                    return ComputeIntermediate();

                default:
                    return ComputeExtended();
            }
        }
        public LinguisticApproximationDetails ComputeWithDetails(LinguisticAproximationType AproximationType)
        {
            switch (AproximationType)
            {
                case LinguisticAproximationType.Simple:
                    return ComputeSimpleWithDetails();

                case LinguisticAproximationType.Sugeno:
                    return ComputeIntermediateWithDetails();

                default:
                    return ComputeExtendedWithDetails();
            }
        }

        /// <summary>
        /// Scores each scale value alone against the input and keeps the first strict best in scale
        /// order.
        /// </summary>
        public FuzzyScaleItem ComputeSimple()
        {
            DifferenceFromTheSecondBestFitting = double.MaxValue;

            if (Scale.Values.Length == 0)
            {
                return FuzzyScaleItem.GetUnknownScaleItem(Scale);
            }            

            NamedFuzzyNumber[] Values = this.Scale.Values;
            FuzzyScaleItem LinguisticApproximation = null;
            // Starts from the worst raw score for the chosen direction. For distance that is
            // double.MaxValue. For similarity it is -double.MaxValue, whose adjusted form is
            // double.MaxValue, so any finite first score replaces it.
            double OptimalMeasureValue = AdjustMeasureValueForMinimalization(double.MaxValue);            

            FuzzyNumberFactory fuzzyNumberFactory = new FuzzyNumberFactory();
            for (int i = 0; i < Values.Length; i++)
            {
                double MeasureValue = GetMeasureValue(this.FuzzyNumber, Values[i].Number);
                // A strict improvement or a near-tie within Tools.DoubleEquals records the gap to
                // the current best. The first candidate's gap is measured from the starting value,
                // so it is near double.MaxValue.
                if ((AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue)) ||
                    Tools.DoubleEquals(AdjustMeasureValueForMinimalization(MeasureValue), AdjustMeasureValueForMinimalization(OptimalMeasureValue)))
                {
                    DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);
                }
                // Only a strict improvement changes the winner, so a later near-tie leaves the
                // earlier value chosen. The winner is wrapped as a range from i to i.
                if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                {
                    DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);

                    OptimalMeasureValue = MeasureValue;
                    LinguisticApproximation = new ExtendedFuzzyScaleItem(this.Scale, i, i);
                }
            }            

            return LinguisticApproximation;
        }
        /// <summary>
        /// Lists every scale value with its raw score in scale order and stores the best raw score,
        /// leaving the choice to the caller. The gap field is reset here and not updated
        /// afterwards.
        /// </summary>
        public LinguisticApproximationDetails ComputeSimpleWithDetails()
        {
            LinguisticApproximationDetails details = new LinguisticApproximationDetails();
            details.FuzzyDistanceMethod = this.FuzzyDistanceMethod;

            DifferenceFromTheSecondBestFitting = double.MaxValue;

            if (Scale.Values.Length == 0)
            {
                details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(FuzzyScaleItem.GetUnknownScaleItem(Scale), 0d));
                return details;
            }

            NamedFuzzyNumber[] Values = this.Scale.Values;
            double OptimalMeasureValue = AdjustMeasureValueForMinimalization(double.MaxValue);

            FuzzyNumberFactory fuzzyNumberFactory = new FuzzyNumberFactory();
            for (int i = 0; i < Values.Length; i++)
            {
                double MeasureValue = GetMeasureValue(this.FuzzyNumber, Values[i].Number);
                details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(new ExtendedFuzzyScaleItem(this.Scale, i, i), MeasureValue));

                if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                {
                    OptimalMeasureValue = MeasureValue;
                }
            }

            details.OptimalMeasureValue = OptimalMeasureValue;
            return details;
        }

        /// <summary>
        /// Scores every run of consecutive values from i to j with j &gt;= i, n(n+1)/2 candidates
        /// in all. A three-value scale gives six: (0,0), (0,1), (0,2), (1,1), (1,2), (2,2). Each
        /// run is scored through ToFuzzyNumber, and the first strict best in this order wins.
        /// </summary>
        public FuzzyScaleItem ComputeExtended()
        {
            DifferenceFromTheSecondBestFitting = double.MaxValue;

            if (Scale.Values.Length == 0)
            {
                return FuzzyScaleItem.GetUnknownScaleItem(Scale);
            }            

            NamedFuzzyNumber[] Values = this.Scale.Values;
            FuzzyScaleItem Test = null;
            FuzzyScaleItem Decoupled = null;
            double OptimalMeasureValue = AdjustMeasureValueForMinimalization(double.MaxValue);            

            FuzzyNumberFactory fuzzyNumberFactory = new FuzzyNumberFactory();
            for (int i = 0; i < Values.Length; i++)
            {
                for (int j = i; j < Values.Length; j++)
                {
                    Test = new ExtendedFuzzyScaleItem(this.Scale, i, j);

                    double MeasureValue = GetMeasureValue(this.FuzzyNumber, Test.ToFuzzyNumber());
                    if ((AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue)) ||
                        Tools.DoubleEquals(AdjustMeasureValueForMinimalization(MeasureValue), AdjustMeasureValueForMinimalization(OptimalMeasureValue)))
                    {
                        DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);
                    }
                    // The gap is not recomputed here because the check above already sets it for
                    // every strict improvement.
                    if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                    {
                        OptimalMeasureValue = MeasureValue;
                        Decoupled = Test;
                    }
                }
            }

            return Decoupled;
        }
        /// <summary>
        /// Records all n(n+1)/2 runs with raw scores, in the same order as ComputeExtended, plus
        /// the best raw score. The gap is reset but not updated afterwards.
        /// </summary>
        public LinguisticApproximationDetails ComputeExtendedWithDetails()
        {
            LinguisticApproximationDetails details = new LinguisticApproximationDetails();
            details.FuzzyDistanceMethod = this.FuzzyDistanceMethod;

            DifferenceFromTheSecondBestFitting = double.MaxValue;

            if (Scale.Values.Length == 0)
            {
                details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(FuzzyScaleItem.GetUnknownScaleItem(Scale), 0d));
                return details;
            }

            NamedFuzzyNumber[] Values = this.Scale.Values;
            FuzzyScaleItem Test = null;            
            double OptimalMeasureValue = AdjustMeasureValueForMinimalization(double.MaxValue);

            FuzzyNumberFactory fuzzyNumberFactory = new FuzzyNumberFactory();
            for (int i = 0; i < Values.Length; i++)
            {
                for (int j = i; j < Values.Length; j++)
                {
                    Test = new ExtendedFuzzyScaleItem(this.Scale, i, j);

                    double MeasureValue = GetMeasureValue(this.FuzzyNumber, Test.ToFuzzyNumber());
                    details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(Test, MeasureValue));

                    if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                    {
                        OptimalMeasureValue = MeasureValue;
                    }
                }
            }

            details.OptimalMeasureValue = OptimalMeasureValue;
            return details;
        }
        /// <summary>
        /// Records each single value followed by the between item joining it to the next one, so a
        /// three-value scale yields 0, 0-1, 1, 1-2, 2. Singles are scored against the scale value's
        /// own number, and pairs against the between item's ToFuzzyNumber.
        /// </summary>
        public LinguisticApproximationDetails ComputeIntermediateWithDetails()
        {
            LinguisticApproximationDetails details = new LinguisticApproximationDetails();
            details.FuzzyDistanceMethod = this.FuzzyDistanceMethod;

            // This reset starts the gap at double.MaxValue, as in the other methods.
            DifferenceFromTheSecondBestFitting = double.MaxValue;

            if (Scale.Values.Length == 0)
            {
                details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(FuzzyScaleItem.GetUnknownScaleItem(Scale), 0d));
                return details;
            }

            NamedFuzzyNumber[] Values = this.Scale.Values;
            double OptimalMeasureValue = AdjustMeasureValueForMinimalization(double.MaxValue);

            FuzzyNumberFactory fuzzyNumberFactory = new FuzzyNumberFactory();
            for (int i = 0; i < Values.Length; i++)
            {
                double MeasureValue = GetMeasureValue(this.FuzzyNumber, Values[i].Number);
                details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(new BetweenFuzzyScaleItem(this.Scale, i, i), MeasureValue));

                if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                {
                    OptimalMeasureValue = MeasureValue;
                }

                // The last value has no right neighbour, so pairs stop at index Values.Length - 2.
                if (i < Values.Length - 1)
                {
                    FuzzyScaleItem s = new BetweenFuzzyScaleItem(this.Scale, i, i + 1);
                    MeasureValue = GetMeasureValue(this.FuzzyNumber, s.ToFuzzyNumber());
                    details.PossibleLinguisticDescriptions.Add(new LinguisticApproximationDetail(s, MeasureValue));

                    if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                    {
                        OptimalMeasureValue = MeasureValue;
                    }
                }
            }

            details.OptimalMeasureValue = OptimalMeasureValue;
            return details;
        }

        /// <summary>
        /// Uses the same 2n - 1 candidates and order as ComputeIntermediateWithDetails and keeps
        /// the first strict best. The winner is a BetweenFuzzyScaleItem from i to i for a single
        /// value, or from i to i+1 for a neighbour pair.
        /// </summary>
        public FuzzyScaleItem ComputeIntermediate()
        {
            DifferenceFromTheSecondBestFitting = double.MaxValue;

            if (Scale.Values.Length == 0)
            {
                return FuzzyScaleItem.GetUnknownScaleItem(Scale);
            }

            NamedFuzzyNumber[] Values = this.Scale.Values;            
            FuzzyScaleItem LinguisticApproximation = null;
            double OptimalMeasureValue = AdjustMeasureValueForMinimalization(double.MaxValue);

            FuzzyNumberFactory fuzzyNumberFactory = new FuzzyNumberFactory();
            for (int i = 0; i < Values.Length; i++)
            {
                double MeasureValue = GetMeasureValue(this.FuzzyNumber, Values[i].Number);
                if ((AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue)) ||
                    Tools.DoubleEquals(AdjustMeasureValueForMinimalization(MeasureValue), AdjustMeasureValueForMinimalization(OptimalMeasureValue)))
                {
                    DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);
                }
                if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                {
                    DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);
                    OptimalMeasureValue = MeasureValue;
                    LinguisticApproximation = new BetweenFuzzyScaleItem(this.Scale, i, i);
                }
                
                if (i < Values.Length - 1)
                {
                    FuzzyScaleItem s = new BetweenFuzzyScaleItem(this.Scale, i, i+1);
                    MeasureValue = GetMeasureValue(this.FuzzyNumber, s.ToFuzzyNumber());
                    if ((AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue)) ||
                        Tools.DoubleEquals(AdjustMeasureValueForMinimalization(MeasureValue), AdjustMeasureValueForMinimalization(OptimalMeasureValue)))
                    {
                        DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);
                    }
                    if (AdjustMeasureValueForMinimalization(MeasureValue) < AdjustMeasureValueForMinimalization(OptimalMeasureValue))
                    {
                        DifferenceFromTheSecondBestFitting = Math.Abs(OptimalMeasureValue - MeasureValue);
                        OptimalMeasureValue = MeasureValue;
                        LinguisticApproximation = s;
                    }
                }
            }
            
            return LinguisticApproximation;
        }
    }

    /// <summary>
    /// Holds the candidate list and the best raw score from a details run. OptimalMeasureValue
    /// stays 0 when the scale is empty.
    /// </summary>
    public class LinguisticApproximationDetails
    {
        public FuzzyDistanceMethodType FuzzyDistanceMethod;

        /// <summary>
        /// Tells readers of the list whether a higher MeasureValue is better; for the two known
        /// methods it agrees with ShouldMeasureValueBeMaximalized.
        /// </summary>
        public bool MaximizeMeasureValue
        {
            get { return (FuzzyDistanceMethod == FuzzyDistanceMethodType.SimmilarityOfFuzzySets); }
        }
        public List<LinguisticApproximationDetail> PossibleLinguisticDescriptions = new List<LinguisticApproximationDetail>();

        public double OptimalMeasureValue;
    }

    /// <summary>
    /// One candidate label with its raw score, before any sign adjustment.
    /// </summary>
    public class LinguisticApproximationDetail
    {
        public LinguisticApproximationDetail(FuzzyScaleItem LinguisticDescription, double MeasureValue)
        {
            this.LinguisticDescription = LinguisticDescription;
            this.MeasureValue = MeasureValue;
        }

        public FuzzyScaleItem LinguisticDescription;
        public double MeasureValue;
    }
}
