/*
 * Computes a discrete Choquet integral of real values against a RealMeasure, and defines
 * IndexPermutation, which records the order that sorts an array. Compute sorts Values ascending
 * through IndexPermutation. For each sorted position it takes the step in IntegratedFunction from
 * the previous position and multiplies it by the measure of all indices from that position to the
 * end. Values only decides the order, while the summed amounts come from IntegratedFunction, which
 * must be set before Compute is called.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;
using FuzzyMath;

namespace ChoquetMath
{
    public class ChoquetIntegral
    {
        public RealMeasure Measure;
        public double[] Values;
        public IntegratedFunctionDelegate IntegratedFunction;

        public ChoquetIntegral()
            : this(new RealMeasure(), new double[]{ }, null)
        {
        }

        public ChoquetIntegral(RealMeasure Measure)
            : this(Measure, new double[] { }, null)
        {
        }

        public ChoquetIntegral(RealMeasure Measure, double[] Values)
            : this(Measure, Values, null)
        {
        }

        public ChoquetIntegral(RealMeasure Measure, double[] Values, IntegratedFunctionDelegate IntegratedFunction)
        {
            this.Measure = Measure;
            this.Values = Values;
            this.IntegratedFunction = IntegratedFunction;
        }

        /// <summary>
        /// Maps an index into Values to the real number being integrated for that criterion; the
        /// shorter constructors leave it null.
        /// </summary>
        public delegate double IntegratedFunctionDelegate(int ValueIndex);

        /// <summary>
        /// Builds the set of original indices found at sorted positions from through to, inclusive;
        /// if from is greater than to, the set is empty.
        /// </summary>
        private Set GetSetB(int from, int to, IndexPermutation permutation)
        {
            ListSet set = new ListSet();
            for (int i = from; i <= to; i++)
                set.Add(permutation.GetIndex(i));
            return set;
        }

        public double Compute()
        {
            if (IntegratedFunction == null)
                throw new ApplicationException("Integrated function is not defined.");

            double result = 0;
            // For Values [3, 1] the ascending order gives GetIndex(0)=1 and GetIndex(1)=0; with
            // IntegratedFunction returning Values, the loop adds (1-0)*mu({0,1}) and then
            // (3-1)*mu({0}).
            IndexPermutation permutation = IndexPermutation.CreateFromValuesOrder(Values, IndexPermutation.OrderingType.Ascending);
            int last = Values.Length - 1;
            for (int i = 0; i < Values.Length; i++)
            {
                double currValue = IntegratedFunction(permutation.GetIndex(i));
                double prevValue = 0;
                if (i > 0)
                    prevValue = IntegratedFunction(permutation.GetIndex(i - 1));

                // Measure must hold a value for every such tail set, or MeasureSet throws.
                Set setB = GetSetB(i, last, permutation);
                
                double muB = Measure.MeasureSet(setB);
                result += (currValue - prevValue) * muB;
            }
            return result;
        }

    }

    public class IndexPermutation
    {
        /// <summary>
        /// Key is a sorted position, value is the original index at that position; the dictionary
        /// passed to the constructor is kept as given.
        /// </summary>
        Dictionary<int, int> Permutation;

        public IndexPermutation(Dictionary<int, int> Permutation)
        {
            this.Permutation = Permutation;
        }

        public static IndexPermutation CreateFromValuesOrder(double[] Values)
        {
            return CreateFromValuesOrder(Values, OrderingType.Ascending);
        }

        public static IndexPermutation CreateFromValuesOrder(double[] Values, OrderingType OrderingType)
        {
            int[] indicies = new int[Values.Length];
            for (int i = 0; i < indicies.Length; i++)
                indicies[i] = i;

            // Sorting runs on a clone so the caller's array keeps its order; indicies follows
            // every swap so each position remembers its source index.
            double[] tmpValues = (double[])Values.Clone();
            // Reversing first and then sorting descending with a strict comparison puts equal
            // values with the higher original index first. Ascending keeps equal values in
            // original index order, so [5, 2, 5] gives indices [1, 0, 2].
            if (OrderingType == OrderingType.Descending)
            {
                Array.Reverse(tmpValues);
                Array.Reverse(indicies);
            }

            // Bubble sort
            for (int i = Values.Length - 1; i >= 0; i--)
                for (int j = 1; j <= i; j++)
                    if (OrderingType == OrderingType.Descending ? tmpValues[j - 1] < tmpValues[j] : tmpValues[j - 1] > tmpValues[j])
                    {
                        double temp = tmpValues[j - 1];
                        tmpValues[j - 1] = tmpValues[j];
                        tmpValues[j] = temp;

                        int tempi = indicies[j - 1];
                        indicies[j - 1] = indicies[j];
                        indicies[j] = tempi;
                    }

            Dictionary<int, int> permutation = new Dictionary<int, int>();
            for (int i = 0; i < indicies.Length; i++)
                permutation.Add(i, indicies[i]);

            return new IndexPermutation(permutation);
        }

        public int GetIndex(int Index)
        {
            return Permutation[Index];
        }

        /// <summary>
        /// Turns position-to-index into index-to-position; Add throws if two positions map to the
        /// same index.
        /// </summary>
        public IndexPermutation InversePermutation()
        {
            Dictionary<int, int> inverseDictionary = new Dictionary<int, int>();

            int value;
            foreach (int key in Permutation.Keys)
            {
                value = Permutation[key];
                inverseDictionary.Add(value, key);
            }

            return new IndexPermutation(inverseDictionary);
        }

        public enum OrderingType
        {
            Ascending,
            Descending
        }
    }
}
