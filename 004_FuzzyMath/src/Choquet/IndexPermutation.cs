using System;
using System.Collections.Generic;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Zobrazeni implementujici permutace indexu.
    /// </summary>
    public class IndexPermutation
    {
        /// <summary>
        /// Kolekce obsahuje Key: klice a Value: hodnoty
        /// </summary>
        private Dictionary<int, int> Permutation;
        /// <summary>
        /// Vytvori zobrazeni z dane Dictionary
        /// </summary>
        /// <param name="Permutation"></param>
        public IndexPermutation(Dictionary<int, int> Permutation)
        {
            // Keeps the given dictionary by reference, so later changes to it by the caller change
            // this mapping too.
            this.Permutation = Permutation;
        }
        /// <summary>
        /// Vytvori permutaci, ktera vraci indexy prvku serazenych podle jejich hodnoty vzestupne.
        /// Pokud Values[IndexPermutation.GetIndex(i)] < Values[IndexPermutation.GetIndex(j)] => i < j
        /// </summary>
        public static IndexPermutation CreateFromValuesOrder(double[] Values)
        {
            return CreateFromValuesOrder(Values, OrderingType.Ascending);
        }
        public enum OrderingType { Ascending, Descending };
        /// <summary>
        /// Vytvori permutaci, ktera vraci indexy prvku serazenych podle jejich hodnoty.
        /// Pokud OrderingType = Ascending, pak  Values[IndexPermutation.GetIndex(i)] < Values[IndexPermutation.GetIndex(j)] => i < j
        /// Pokud OrderingType = Descending, pak  Values[IndexPermutation.GetIndex(i)] > Values[IndexPermutation.GetIndex(j)] => i < j
        /// </summary>
        public static IndexPermutation CreateFromValuesOrder(double[] Values, OrderingType OrderingType)
        {
            // Starts as the identity 0..n-1; the sort below moves these indexes together with
            // their values.
            int[] values_indexes = new int[Values.Length];
            {
                for (int i = 0; i < values_indexes.Length; i++)
                {
                    values_indexes[i] = i;
                }
            }
            // The sort works on a copy so the caller's array keeps its order.
            double[] values_clone = (double[])Values.Clone();
            int int_temp;
            double double_temp;
            // Bubble sort with a strict comparison, so equal values keep their original relative
            // order. Example: {3, 1, 2} ends as indexes {1, 2, 0}.
            for (int i = Values.Length - 1; i >= 0; i--)
            {
                for (int j = 1; j <= i; j++)
                {
                    if (values_clone[j - 1] > values_clone[j])
                    {
                        double_temp = values_clone[j - 1];
                        values_clone[j - 1] = values_clone[j];
                        values_clone[j] = double_temp;
                        int_temp = values_indexes[j - 1];
                        values_indexes[j - 1] = values_indexes[j];
                        values_indexes[j] = int_temp;
                    }
                }
            }
            // Descending reverses the ascending result, so ties come out in reverse original
            // order.
            if (OrderingType == OrderingType.Descending)
                Array.Reverse(values_indexes);
            Dictionary<int, int> permutation = new Dictionary<int, int>();
            for (int i = 0; i < values_indexes.Length; i++)
            {
                // Key i is the rank and the value is the original index, so GetIndex(0) is the
                // index of the smallest value (ascending).
                permutation.Add(i, values_indexes[i]);
            }
            return new IndexPermutation(permutation);
        }

        /// <summary>
        /// Hodnota zobrazeni pro argument Index
        /// </summary>
        public int GetIndex(int Index)
        {
            // Throws KeyNotFoundException for an index outside 0..n-1.
            return Permutation[Index];
        }

        /// <summary>
        /// Inverze permutace
        /// </summary>
        public IndexPermutation InversePermutation()
        {
            Dictionary<int, int> iPermutation = new Dictionary<int, int>();
            foreach (int key in Permutation.Keys)
            {
                // Swaps key and value; Add throws if two keys map to the same value, which a
                // permutation from CreateFromValuesOrder never does.
                iPermutation.Add(Permutation[key], key);
            }
            return new IndexPermutation(iPermutation);
        }
    }
}
