/*
 * Converts between a real measure and its Moebius transform, storing one value for every subset of
 * the measure's singletons. CreateFromMeasure gives each subset A the alternating sum of the
 * measure over all subsets B of A, and ConvertIntoMeasure inverts this by plainly summing the
 * transform over all subsets. Both directions need the source to be fully defined and throw an
 * ApplicationException otherwise.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;
using Iesi.Collections.Generic;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Reálný Moebiův obraz
    /// </summary>
    public class MoebiusTransformation: RealMeasure
    {
        /// <summary>
        /// Vytvori z mery RealMeasure ekvivalentni reprezentaci v podobe Moebiova obrazu.
        /// </summary>
        /// <returns></returns>
        public static MoebiusTransformation CreateFromMeasure(RealMeasure m)
        {
            if (!m.IsFullyDefined())
            {
                throw new ApplicationException("The mesure must be defined for all subsets to obtain Moebius transformation.");
            }

            MoebiusTransformation mo = new MoebiusTransformation();

            SortedSet ss = m.GetSingletons();
            ListSet lss = ss.GetPowerSet();

            foreach (SortedSet subset in lss)
            {
                int dimension = subset.Count;
                double measure = 0;
                ListSet subsubsstemp = subset.GetPowerSet();
                foreach (SortedSet subsubset in subsubsstemp)
                {
                    int dimensionsub = subsubset.Count;
                    double measuresub = m.MeasureSet(subsubset);
                    // The sign is + when |A|-|B| is even. For A={a,b} this gives m({a,b}) - m({a})
                    // - m({b}) + m({}), and the empty set measures 0.
                    if ((dimension - dimensionsub) % 2 == 0)
                        measure += measuresub;
                    else
                        measure -= measuresub;
                }
                // The subset comes from GetPowerSet as a SortedSet, so AddMeasureFor stores it
                // without re-sorting.
                mo.AddMeasureFor(subset, measure);
            }

            return mo;
        }
        /// <summary>
        /// Převede Moebiův obraz na fuzzy-míru.
        /// </summary>
        /// <returns></returns>
        public RealMeasure ConvertIntoMeasure()
        {
            if (!IsFullyDefined())
            {
                throw new ApplicationException("The Moebius transformation must be defined for all subsets to convert it to measure.");
            }

            RealMeasure mera = new RealMeasure();

            SortedSet singletons = GetSingletons();
            ListSet subsets = singletons.GetPowerSet();

            foreach (SortedSet subset in subsets)
            {
                double measure = 0;
                ListSet subsubstemp = subset.GetPowerSet();
                foreach (SortedSet subsubset in subsubstemp)
                {
                    // For A={a,b} this sums mo({}) + mo({a}) + mo({b}) + mo({a,b}), which recovers
                    // m({a,b}) from the transform above.
                    measure += MeasureSet(subsubset);
                }
                mera.AddMeasureFor(subset, measure);
            }

            return mera;
        }
    }

}
