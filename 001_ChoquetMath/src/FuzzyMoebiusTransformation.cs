/*
 * Rebuilds a fuzzy measure from fuzzy Moebius coefficients by giving each subset of the criteria
 * the fuzzy sum of the coefficients of all its subsets. It mirrors the real-valued
 * MoebiusTransformation.ConvertIntoMeasure, with FuzzyNumber.Add in place of +, and it throws
 * unless every subset has a value.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;
using FuzzyMath;

namespace ChoquetMath
{
    public class FuzzyMoebiusTransformation : FuzzyMeasure
    {
        public FuzzyMeasure ConvertIntoMeasure()
        {
            if (!this.IsFullyDefined())
                throw new ApplicationException
                    ("The Moebius transformation must be defined for all subsets to convert it to measure.");

            FuzzyMeasure ReturnedMeasure = new FuzzyMeasure();
            Set AllSingletons = this.GetSingletons();

            // dla każdego podzbioru
            foreach (SortedSet PowerSet1 in AllSingletons.GetPowerSet())
            {
                // Starting from fuzzy zero, {0,1} gets m({0}) + m({1}) + m({0,1}), plus any
                // empty-set term.
                FuzzyNumber Result = new FuzzyNumber(0.0);

                // zsumuj wszystkie w stopniu podzbioru
                foreach (SortedSet PowerSet2 in PowerSet1.GetPowerSet())
                {
                    Result = FuzzyNumber.Add(Result, MeasureSet(PowerSet2));
                }

                // dodaj do zwracanych wyników
                ReturnedMeasure.AddMeasureFor(PowerSet1, Result);
            }

            return ReturnedMeasure;
        }
    }
}
