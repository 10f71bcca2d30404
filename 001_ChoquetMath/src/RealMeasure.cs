/*
 * Holds a real-valued set function over criterion indices, keyed by SortedSet in the inherited
 * SetsWithMeasures list with each double boxed as object. It answers lookups for ChoquetIntegral
 * and for the pair checks in CommonMeasure. Its methods mirror those of FuzzyMeasure, with doubles
 * in place of fuzzy numbers. The empty set always measures zero, a missing set makes MeasureSet
 * throw, and TryMeasureSet falls back to a given value.
 */
using System;
using System.Collections.Generic;
using FuzzyMath;
using Iesi.Collections;

namespace ChoquetMath
{
    public class RealMeasure : CommonMeasure
    {
        public RealMeasure() : base() { }

        public void AddMeasureFor(Set Set, Double Measure)
        {
            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            if (SetsWithMeasures.ContainsKey(sortedSet))
                SetsWithMeasures[sortedSet] = Measure;
            else
                SetsWithMeasures.Add(sortedSet, Measure);
        }

        public double MeasureSet(Set Set)
        {
            if (Set.IsEmpty)
                return 0;

            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);
            
            double measure;
            
            try
            {
                // Unboxing to double fails for any other stored type; that failure and a missing
                // key both end in the ApplicationException below.
                measure = (double)SetsWithMeasures[sortedSet];
            }
            catch
            {
                throw new ApplicationException("The set " + Set.ToString() + " cannot be measured.");
            }
            return measure;
        }

        public double TryMeasureSet(Set Set, double AlternativeMeasure)
        {
            if (Set.IsEmpty)
                return 0;

            SortedSet sortedSet;
            if (Set is SortedSet)
                sortedSet = (SortedSet)Set;
            else
                sortedSet = new SortedSet(Set);

            double measure;

            try
            {
                measure = (double)SetsWithMeasures[sortedSet];
            }
            catch
            {
                return AlternativeMeasure;
            }
            return measure;
        }

        /// <summary>
        /// Greedy cover by stored subsets in reverse key order, as in FuzzyMeasure; if {0, 1} is
        /// reached before {0} and {1}, the measure of {0, 1} is taken alone and the loop stops.
        /// </summary>
        public double MeasureSetAdditive(Set Set)
        {
            if (Set.IsEmpty)
                return 0;

            Set clonedSet = (Set)Set.Clone();

            double result = 0;
            for (int i = SetsWithMeasures.Count - 1; i >= 0; i--)
            {
                Set subset = SetsWithMeasures.Keys[i];
                if (clonedSet.ContainsAll(subset))
                {
                    result = result + MeasureSet(subset);
                    clonedSet = (Set)clonedSet.Minus(subset);
                    if (clonedSet.IsEmpty)
                        break;                    
                }
            }
            return result;
        }

        /// <summary>
        /// Disjoint non-empty pairs must satisfy m(A u B) = m(A) + m(B) within Tools.DoubleEquals;
        /// every other pair passes.
        /// </summary>
        protected override bool AdditivityTest(Set Set1, Set Set2)
        {
            if (Set1.IsEmpty || Set2.IsEmpty)
                return true;

            if (!Set1.IsDisjunctWith(Set2))
                return true;

            Set union = (Set)Set1.Union(Set2);

            return Tools.DoubleEquals(MeasureSet(union), MeasureSet(Set1) + MeasureSet(Set2));
        }

        /// <summary>
        /// Unlike FuzzyMeasure, monotonicity here is checked on disjoint non-empty pairs, where the
        /// union must pass Tools.DoubleIsGreaterThan against the larger part. With m({0})=0.3 and
        /// m({1})=0.5, m({0, 1}) is compared with 0.5.
        /// </summary>
        protected override bool MonotonicityTest(Set Set1, Set Set2)
        {
            if (Set1.IsEmpty || Set2.IsEmpty)
                return true;

            if (!Set1.IsDisjunctWith(Set2))
                return true;
            
            Set union = (Set)Set1.Union(Set2);

            return Tools.DoubleIsGreaterThan(MeasureSet(union), Math.Max(MeasureSet(Set1), MeasureSet(Set2)));
        }

        
    }
}
