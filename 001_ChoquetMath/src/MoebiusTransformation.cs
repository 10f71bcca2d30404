/*
 * Converts a real-valued measure on subsets of criteria into its Moebius representation and back
 * again. CreateFromMeasure takes an alternating-sign sum over each subset's subsets, and
 * ConvertIntoMeasure adds the coefficients over the same subsets, so each undoes the other. Both
 * throw unless values are defined for every subset, which they check before computing anything.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;
using FuzzyMath;

namespace ChoquetMath
{
    public class MoebiusTransformation : RealMeasure
    {
        public static MoebiusTransformation CreateFromMeasure(RealMeasure m)
        {
            if (!m.IsFullyDefined())
                throw new ApplicationException("The mesure must be defined for all subsets to obtain Moebius transformation.");

            MoebiusTransformation thisMoebius = new MoebiusTransformation();
            Set AllSingletons = m.GetSingletons();

            // dla każdego podzbioru
            foreach (SortedSet PowerSet1 in AllSingletons.GetPowerSet())
            {
                int v1 = PowerSet1.Count;
                double Result = 0.0;

                // zajmij się podzbiorami
                foreach (SortedSet PowerSet2 in PowerSet1.GetPowerSet())
                {
                    // The sign is + when the size difference is even and - when it is odd. For
                    // {0,1} with μ({0})=0.3, μ({1})=0.4 and μ({0,1})=1.0, the result is 1.0 − 0.3
                    // − 0.4 = 0.3, plus the empty-set value if the power set yields it.
                    int v2 = PowerSet2.Count;
                    double PomResult = m.MeasureSet(PowerSet2);

                    // jeśli parzyście
                    if ((v1 - v2) % 2 == 0)
                        Result += PomResult;
                    else
                        Result -= PomResult;
                }

                // dodaj do zwracanych wyników
                thisMoebius.AddMeasureFor(PowerSet1, Result);
            }

            return thisMoebius;
        }

        public RealMeasure ConvertIntoMeasure()
        {
            if (!this.IsFullyDefined())
                throw new ApplicationException
                    ("The Moebius transformation must be defined for all subsets to convert it to measure.");

            RealMeasure ReturnedMeasure = new RealMeasure();
            Set AllSingletons = this.GetSingletons();

            // dla każdego podzbioru
            foreach (SortedSet PowerSet1 in AllSingletons.GetPowerSet())
            {
                double Result = 0.0;

                // zsumuj wszystkie w stopniu podzbioru
                foreach (SortedSet PowerSet2 in PowerSet1.GetPowerSet())
                {
                    // This is the inverse step: coefficients 0.3, 0.4 and 0.3 for {0}, {1} and
                    // {0,1} sum back to 1.0 for {0,1}.
                    Result += MeasureSet(PowerSet2);
                }

                // dodaj do zwracanych wyników
                ReturnedMeasure.AddMeasureFor(PowerSet1, Result);
            }

            return ReturnedMeasure;
        }
    }
}
