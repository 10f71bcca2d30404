/*
 * Computes a fuzzy-valued Choquet integral of FuzzyNumber values against a FuzzyMeasure, working
 * one alfa-cut at a time. For each cut, ComputeMin sorts by the lower ends of the Values cuts and
 * integrates lower ends of both the function and the measure. ComputeMax does the same with upper
 * ends, and Compute(alfa) joins the two results into an interval. The public Compute samples
 * Settings.AlfaCutsCount evenly spaced cuts and assembles the interval ends into a
 * LinearFuzzyNumber. IntegratedFunction defaults to returning Values itself, and IndexPermutation
 * supplies the ordering.
 */
using System;
using FuzzyMath;
using Iesi.Collections;

namespace ChoquetMath
{
    public class FuzzyChoquetIntegral
    {
        public FuzzyMeasure Measure;
        public FuzzyNumber[] Values;
        public IntegratedFuzzyFunctionDelegate IntegratedFunction;

        public FuzzyChoquetIntegral()
            : this(new FuzzyMeasure(), new FuzzyNumber[] { }, null)
        {
        }

        public FuzzyChoquetIntegral(FuzzyMeasure Measure)
            : this(Measure, new FuzzyNumber[] { }, null)
        {
        }

        public FuzzyChoquetIntegral(FuzzyMeasure Measure, FuzzyNumber[] Values)
            : this(Measure, Values, null)
        {
        }

        public FuzzyChoquetIntegral(FuzzyMeasure Measure, FuzzyNumber[] Values, IntegratedFuzzyFunctionDelegate IntegratedFunction)
        {
            this.Measure = Measure;
            this.Values = Values;
            // A null function is replaced by the identity on Values, so the null check in Compute
            // only fires if the public field is cleared after construction.
            if (IntegratedFunction == null)
                this.IntegratedFunction = CriteriaValueIdentityFunction;
            else
                this.IntegratedFunction = IntegratedFunction;
        }

        public FuzzyNumber CriteriaValueIdentityFunction(int ValueIndex)
        {
            return Values[ValueIndex];
        }

        public delegate FuzzyNumber IntegratedFuzzyFunctionDelegate(int ValueIndex);

        private Set GetSetB(int from, int to, IndexPermutation permutation)
        {
            ListSet set = new ListSet();
            for (int i = from; i <= to; i++)
                set.Add(permutation.GetIndex(i));
            return set;
        }

        
        /// <summary>
        /// Orders criteria by the left end of each value's cut at Alfa; ComputeMin uses this order
        /// even when IntegratedFunction returns something other than Values.
        /// </summary>
        private IndexPermutation GetPermutationLow(double Alfa)
        {
            double[] minValues = new double[Values.Length];
            for (int i = 0; i < Values.Length; i++)
                minValues[i] = Values[i].GetLinearFuzzyNumber().AlfaCut(Alfa).Min;

            return IndexPermutation.CreateFromValuesOrder(minValues, IndexPermutation.OrderingType.Ascending);
        }

        private IndexPermutation GetPermutationHigh(double Alfa)
        {
            double[] maxValues = new double[Values.Length];
            for (int i = 0; i < Values.Length; i++)
                maxValues[i] = Values[i].GetLinearFuzzyNumber().AlfaCut(Alfa).Max;

            return IndexPermutation.CreateFromValuesOrder(maxValues, IndexPermutation.OrderingType.Ascending);
        }

        /// <summary>
        /// Same tail-set sum as ChoquetIntegral.Compute, taken on lower cut ends: each step between
        /// consecutive lower ends of the function is weighted by the lower end of the tail set's
        /// measure cut.
        /// </summary>
        private double ComputeMin(double Alfa)
        {
            double result = 0;
            IndexPermutation permutation = GetPermutationLow(Alfa);
            int last = Values.Length - 1;
            for (int i = 0; i < Values.Length; i++)
            {
                double currValueMin = IntegratedFunction(permutation.GetIndex(i)).GetLinearFuzzyNumber().AlfaCut(Alfa).Min;
                double prevValueMin = 0;
                if (i > 0)
                    prevValueMin = IntegratedFunction(permutation.GetIndex(i - 1)).GetLinearFuzzyNumber().AlfaCut(Alfa).Min;

                Set setB = GetSetB(i, last, permutation);

                FuzzyNumber muB = Measure.MeasureSet(setB);
                result += (currValueMin - prevValueMin) * muB.GetLinearFuzzyNumber().AlfaCut(Alfa).Min;
            }
            return result;
        }

        /// <summary>
        /// Upper-end counterpart of ComputeMin, ordered by the right ends of the Values cuts, so
        /// the two ends of one interval can use different permutations.
        /// </summary>
        private double ComputeMax(double Alfa)
        {
            double result = 0;
            IndexPermutation permutation = GetPermutationHigh(Alfa);
            int last = Values.Length - 1;
            for (int i = 0; i < Values.Length; i++)
            {
                double currValueMax = IntegratedFunction(permutation.GetIndex(i)).GetLinearFuzzyNumber().AlfaCut(Alfa).Max;
                double prevValueMax = 0;
                if (i > 0)
                    prevValueMax = IntegratedFunction(permutation.GetIndex(i - 1)).GetLinearFuzzyNumber().AlfaCut(Alfa).Max;

                Set setB = GetSetB(i, last, permutation);

                FuzzyNumber muB = Measure.MeasureSet(setB);
                result += (currValueMax - prevValueMax) * muB.GetLinearFuzzyNumber().AlfaCut(Alfa).Max;
            }
            return result;
        }

        private Interval Compute(double Alfa)
        {
            return new Interval(ComputeMin(Alfa), ComputeMax(Alfa));
        }

        public LinearFuzzyNumber Compute()
        {
            if (IntegratedFunction == null)
                throw new ApplicationException("Integrated function is not defined.");

            // This local array shadows the Values field, while the Compute(alfa) calls still read
            // the field. Settings.AlfaCutsCount must be at least 2, because the alfa step divides
            // by one less than it.
            double[] Values = new double[Settings.AlfaCutsCount * 2];
            Interval interval = new Interval(0, 1);

            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                // With 3 cuts, alfa runs 0, 0.5, 1. Slots 0..2 get the lower ends in that order
                // and slots 5..3 get the upper ends, so the array runs from the lower end at alfa
                // 0 up to the core and back down to the upper end at alfa 0.
                double alfa = i * (1.0 / (Settings.AlfaCutsCount - 1));
                interval = Compute(alfa);
                Values[i] = interval.Min;
                Values[Values.Length - 1 - i] = interval.Max;
            }

            return new LinearFuzzyNumber(Values);
        }


    }
}
