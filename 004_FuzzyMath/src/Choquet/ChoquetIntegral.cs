using System;
using System.Linq;
using Iesi.Collections;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Represents a Riemann-Stieltjes integral of a function f with respect to a measure g
    /// defined on interval &lt;0, n&gt;, where n is the number of values (criteria).
    /// </summary>
    /// <remarks>See "Aggregation Operators: New Trends and Applications" by T. Murofushi to understand and correctly use this class.</remarks>
    public class ChoquetIntegral
    {
        /// <summary>
        /// Gets or sets the real-valued set function with respect to which the integral is computed.
        /// </summary>
        public RealMeasure Measure;

        /// <summary>
        /// Values of all criterias for one alternative
        /// </summary>
        public double[] Values;

        /// <summary>
        /// Delegate defining the integrated value of one criteria.
        /// </summary>
        /// <param name="ValueIndex"></param>
        /// <returns></returns>
        public delegate double IntegratedFunctionDelegate(int ValueIndex);

        /// <summary>
        /// Function to be integrated
        /// </summary>
        public IntegratedFunctionDelegate IntegratedFunction;

        /// <summary>
        /// Creates anempty instance.
        /// </summary>
        public ChoquetIntegral() : this(new RealMeasure(), new double[0], null) { }

        /// <summary>
        /// Creates an instance with the given fuzzy measure.
        /// </summary>
        /// <param name="Measure"></param>
        public ChoquetIntegral(RealMeasure Measure) : this(Measure, new double[0], null) { }

        /// <summary>
        /// Creates an instance with the given fuzzy measure and values for all criterias.
        /// </summary>
        /// <param name="Measure"></param>
        /// <param name="Values"></param>
        public ChoquetIntegral(RealMeasure Measure, double[] Values) : this(Measure, Values, null) { }

        /// <summary>
        /// Creates an instance with all parameters set.
        /// </summary>
        /// <param name="Measure"></param>
        /// <param name="Values"></param>
        /// <param name="IntegratedFunction"></param>
        public ChoquetIntegral(RealMeasure Measure, double[] Values, IntegratedFunctionDelegate IntegratedFunction)
        {
            this.Measure = Measure;
            this.Values = Values;
            this.IntegratedFunction = IntegratedFunction;
        }

        /// <summary>
        /// Collects the original criterion indices at sorted positions from to to inclusive, the
        /// criteria whose value is at least the value at position from.
        /// </summary>
        private Set GetSetB(int from, int to, IndexPermutation permutation)
        {
            ListSet set = new ListSet();
            for (int i = from; i <= to; i++ )
            {
                set.Add(permutation.GetIndex(i));
            }
            return set;
        }

        /// <summary>
        /// Computes the integral of the given function with respect to the given measure
        /// </summary>
        /// <returns>Computed integral value</returns>
        public double Compute()
        {
            // There is no default function here, unlike the fuzzy integral, so one must always be
            // supplied.
            if (IntegratedFunction == null)
                throw new ApplicationException("Integrated function is not defined.");

            double result = 0;

            // Permutation contains indices of the values sorted in ascending order.
            // Such permutation shows a series where each value is greater than a previous one.
            IndexPermutation permutation = IndexPermutation.CreateFromValuesOrder(Values, IndexPermutation.OrderingType.Ascending);
            // With no values the loop does not run and the result is 0.
            int lastIndex = Values.Length - 1;

            // compute the elements of the sum (sum by ascending values)
            for (int i = 0; i < Values.Length; i++)
            {
                double arg1 = IntegratedFunction(permutation.GetIndex(i));
                double arg2 = 0;
                // The first step measures from 0, so for values 0.2, 0.5 with measure 1 on both
                // and 0.6 on the higher one alone the result is 0.2*1 + (0.5-0.2)*0.6 = 0.38.
                if (i > 0) arg2 = IntegratedFunction(permutation.GetIndex(i-1));

                // The set shrinks by one criterion each step, from all criteria down to the one
                // with the largest value.
                Set B = GetSetB(i, lastIndex, permutation);
                double arg3 = Measure.MeasureSet(B);

                // Ordering uses Values while the differences use IntegratedFunction, so the terms
                // are only non-negative when the function keeps that order.
                result += (arg1 - arg2) * arg3;
            }

            return result;
        }
    }
}
