using System;
using System.Linq;
using Iesi.Collections;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Represents a fuzzy Riemann-Stieltjes integral of a function f with respect to a fuzzy measure g
    /// defined on interval &lt;0, n&gt;, where n is the number of values (criteria).
    /// </summary>
    /// <remarks>See "Aggregation Operators: New Trends and Applications" by T. Murofushi to understand and correctly use this class.</remarks>
    public class FuzzyChoquetIntegral
    {
        /// <summary>
        /// Gets or sets the fuzzy measure with respect to which the integral is computed.
        /// </summary>
        public FuzzyMeasure Measure;

        /// <summary>
        /// Fuzzy values of objects.
        /// </summary>
        public LinearFuzzyNumber[] Values;

        /// <summary>
        /// Delegate defining the integrated value of one criteria. If it is not defined, the identity function is used.
        /// </summary>
        /// <param name="ValueIndex"></param>
        /// <returns></returns>
        public delegate LinearFuzzyNumber IntegratedFuzzyFunctionDelegate(int ValueIndex);

        /// <summary>
        /// Function to be integrated
        /// </summary>
        public IntegratedFuzzyFunctionDelegate IntegratedFunction;

        /// <summary>
        /// Creates an emptyinstance.
        /// </summary>
        public FuzzyChoquetIntegral() : this(new FuzzyMeasure(), new LinearFuzzyNumber[0], null) { }

        /// <summary>
        /// Creates an instance with the given fuzzy measure.
        /// </summary>
        /// <param name="Measure"></param>
        public FuzzyChoquetIntegral(FuzzyMeasure Measure) : this(Measure, new LinearFuzzyNumber[0], null) { }

        /// <summary>
        /// Creates an instance with the given fuzzy measure and fuzzy values for all criterias.
        /// </summary>
        /// <param name="Measure"></param>
        /// <param name="Values"></param>
        public FuzzyChoquetIntegral(FuzzyMeasure Measure, LinearFuzzyNumber[] Values) : this(Measure, Values, null) { }

        /// <summary>
        /// Creates an instance with all parameters.
        /// </summary>
        /// <param name="Measure"></param>
        /// <param name="Values"></param>
        /// <param name="IntegratedFunction">Function to be integrated which determines the influence of each value. This value can be null. If if is null Identity function is used.</param>
        public FuzzyChoquetIntegral(FuzzyMeasure Measure, LinearFuzzyNumber[] Values, IntegratedFuzzyFunctionDelegate IntegratedFunction)
        {
            this.Measure = Measure;
            this.Values = Values;
            // Without a supplied function the criteria values themselves are integrated.
            if (IntegratedFunction == null)
                this.IntegratedFunction = new IntegratedFuzzyFunctionDelegate(CriteriaValueIdentityFunction);
            else
                this.IntegratedFunction = IntegratedFunction;
        }

        /// <summary>
        /// The default IntegratedFunction - just the identity function.
        /// </summary>
        /// <param name="ValueIndex"></param>
        /// <returns></returns>
        public LinearFuzzyNumber CriteriaValueIdentityFunction(int ValueIndex)
        {
            return Values[ValueIndex];
        }

        private Set GetSetB(int from, int to, IndexPermutation permutation)
        {
            ListSet set = new ListSet();
            for (int i = from; i <= to; i++)
            {
                set.Add(permutation.GetIndex(i));
            }
            return set;
        }

        /// <summary>
        /// Criteria are ordered by the lower end of their alpha-cut, which can differ from the
        /// order by the upper end used in GetPermutationHigh.
        /// </summary>
        private IndexPermutation GetPermutationLow(double Alfa)
        {
            double[] values = new double[Values.Length];
            for (int i = 0; i < Values.Length; i++)
            {
                values[i] = Values[i].AlfaCut(Alfa).Min;
            }
            return IndexPermutation.CreateFromValuesOrder(values, IndexPermutation.OrderingType.Ascending);
        }

        private IndexPermutation GetPermutationHigh(double Alfa)
        {
            double[] values = new double[Values.Length];
            for (int i = 0; i < Values.Length; i++)
            {
                values[i] = Values[i].AlfaCut(Alfa).Max;
            }
            return IndexPermutation.CreateFromValuesOrder(values, IndexPermutation.OrderingType.Ascending);
        }

        private double ComputeMin(double Alfa)
        {
            double result = 0;

            // Permutation contains indices of the values sorted in ascending order.
            // Such permutation shows a series where each value is greater than a previous one.
            IndexPermutation permutation = GetPermutationLow(Alfa);
            int lastIndex = Values.Length - 1;



            // compute the elements of the sum (sum by ascending values)
            for (int i = 0; i < Values.Length; i++)
            {
                double arg1 = IntegratedFunction(permutation.GetIndex(i)).AlfaCut(Alfa).Min;
                double arg2 = 0;
                if (i > 0) arg2 = IntegratedFunction(permutation.GetIndex(i - 1)).AlfaCut(Alfa).Min;

                Set B = GetSetB(i, lastIndex, permutation);
                // The measure of B is converted to a linear number on every step, so a measure
                // missing for B throws here.
                LinearFuzzyNumber arg3 = Measure.MeasureSet(B).GetLinearFuzzyNumber();

                // Lower ends are combined with lower ends, giving the left bound of the result
                // interval at this alpha.
                result += (arg1 - arg2) * arg3.AlfaCut(Alfa).Min;
            }
            return result;
        }

        private double ComputeMax(double Alfa)
        {
            double result = 0;

            IndexPermutation permutation = GetPermutationHigh(Alfa);
            int lastIndex = Values.Length - 1;

            // compute the elements of the sum (sum by ascending values)
            for (int i = 0; i < Values.Length; i++)
            {
                double arg1 = IntegratedFunction(permutation.GetIndex(i)).AlfaCut(Alfa).Max;
                double arg2 = 0;
                if (i > 0) arg2 = IntegratedFunction(permutation.GetIndex(i - 1)).AlfaCut(Alfa).Max;

                Set B = GetSetB(i, lastIndex, permutation);
                LinearFuzzyNumber arg3 = Measure.MeasureSet(B).GetLinearFuzzyNumber();

                // Upper ends are combined with upper ends, giving the right bound at this alpha.
                result += (arg1 - arg2) * arg3.AlfaCut(Alfa).Max;
            }
            return result;
        }

        private Interval Compute(double Alfa)
        {
            return new Interval(ComputeMin(Alfa), this.ComputeMax(Alfa));
        }

        /// <summary>
        /// Computes the integral.
        /// </summary>
        /// <returns>The result of integration as fuzzy number.</returns>
        public LinearFuzzyNumber Compute()
        {
            if (IntegratedFunction == null)
                throw new ApplicationException("Integrated function is not defined.");

            // Lower bounds fill the first half in rising alpha and upper bounds the second half in
            // falling alpha, so the array runs from the left foot through the core to the right
            // foot.
            double[] values = new double[Settings.AlfaCutsCount * 2];

            // initial value required by compiler
            // in the cycle it is assigned a valid nonnull value
            // do not change
            Interval computedValue = new Interval(0,1);


            for (int i = 0; i < Settings.AlfaCutsCount; i++)
            {
                // Alpha steps evenly from 0 to 1 inclusive; for five cuts it takes 0, 0.25, 0.5,
                // 0.75 and 1. AlfaCutsCount must be at least 2, or the step divides by zero.
                double alfa = i * (1.0 / (Settings.AlfaCutsCount - 1));
                computedValue = Compute(alfa);
                values[i] = computedValue.Min;
                // For five cuts the upper bound at alpha 0 goes to index 9 and at alpha 1 to index
                // 5, next to the lower bound at index 4.
                values[values.Length - 1 - i] = computedValue.Max;
            }
            return new LinearFuzzyNumber(values);
        }
    }
}
