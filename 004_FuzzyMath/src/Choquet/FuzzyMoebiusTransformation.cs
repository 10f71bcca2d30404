/*
 * Turns a fully defined fuzzy Moebius transformation back into a fuzzy measure: each subset A of
 * the known singletons gets the fuzzy sum of the stored values of all subsets of A, read through
 * the inherited MeasureSet.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Represents a fuzzy Moebius transformation of a fuzzy set function
    /// </summary>
    public class FuzzyMoebiusTransformation : FuzzyMeasure
    {
        /// <summary>
        /// Convert the Moebius transformation into a measure.
        /// </summary>
        /// <returns></returns>
        public FuzzyMeasure ConvertIntoMeasure()
        {

            // Every subset must have a stored value; otherwise MeasureSet throws on the first
            // missing subset.
            if (!IsFullyDefined())
                throw new ApplicationException("The Moebius transformation must be defined for all subsets to convert it to measure.");

            FuzzyMeasure measure = new FuzzyMeasure();

            SortedSet criteriaSet = GetSingletons();

            ListSet allSets = criteriaSet.GetPowerSet();

            foreach (SortedSet A in allSets)
            {
                FuzzyNumber result = new FuzzyNumber(0);
                ListSet subsetsB = A.GetPowerSet();
                foreach (SortedSet B in subsetsB)
                {
                    // Example: values 0.2 for {0}, 0.3 for {1} and 0.5 for {0,1} give {0,1} the
                    // value 1.0, since the empty set adds 0.
                    result = FuzzyNumber.Add(result, MeasureSet(B));
                }
                measure.AddMeasureFor(A, result);
            }
            return measure;
        }
    }
}
