using System;
using System.Collections.Generic;
using System.Linq;
using Iesi.Collections;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// A base class for new measure definitions. It's a generic class defining the value corresponding to each evaluated subset as any user defined type.
    /// </summary>
    public abstract class CommonMeasure
    {
        /// <summary>
        /// Collection of subsets and values corresponding to this subsets.
        /// </summary>
        public SortedList<Set, Object> SetsWithMeasures = new SortedList<Set,object>();

        /// <summary>
        /// This measure's constructor
        /// </summary>
        protected CommonMeasure()
        {
            
        }

        /// <summary>
        /// Return true if and only if the value of the given set is known
        /// </summary>
        /// <param name="Set"></param>
        /// <returns></returns>
        public bool CanBeMeasured(Set Set)
        {
            // Lookup relies on the Set keys being comparable through the sorted list's default
            // comparer.
            return SetsWithMeasures.ContainsKey(Set);
        }

        /// <summary>
        /// Returns singletons in the form of one set (sorted)
        /// </summary>
        /// <returns></returns>
        public SortedSet GetSingletons()
        {
            SortedSet criteriaSet = new SortedSet();
            foreach (Set s in SetsWithMeasures.Keys)
            {
                if (s.Count == 1)
                {
                    // The union is built anew each time and cast back to SortedSet, which assumes
                    // Union returns that type for a SortedSet.
                    criteriaSet = (SortedSet)criteriaSet.Union(s);
                }
            }
            return criteriaSet;
        }

        /// <summary>
        /// Returns count of known singletons
        /// </summary>
        /// <returns></returns>
        public int GetSingletonsCount()
        {
            int c = 0;
            foreach (Set s in SetsWithMeasures.Keys)
            {
                if (s.Count == 1)
                {
                    c++;
                }
            }
            return c;
        }

        /// <summary>
        /// Returns a criteria set containing all known singletons. Should be used as a paramater of the Mebius transformation
        /// </summary>
        /// <returns></returns>
        public SortedSet GetFullCriterialSet()
        {
            // Indices are assumed to be 0 to count-1; singletons with other numbers are not
            // reflected in the returned set.
            int count = GetSingletonsCount();
            SortedSet criteriaSet = new SortedSet();
            for (int i = 0; i < count; i++)
            {
                criteriaSet.Add(i);
            }
            return criteriaSet;
        }

        /// <summary>
        /// Returns true if the fuzzy measure is defined for all subsets
        /// </summary>
        /// <returns></returns>
        public bool IsFullyDefined()
        {
            return ValuesToBeDefinedCount() == 0;
        }

        /// <summary>
        /// Returns the count of subsets which do not have a value.
        /// </summary>
        /// <returns></returns>
        public long ValuesToBeDefinedCount()
        {
            int c = 0;
            foreach (Set s in SetsWithMeasures.Keys)
            {
                if (s.Count == 1)
                {
                    c++;
                }
            }

            // With no singletons the measure counts as fully defined even if other sets are
            // stored.
            if (c == 0) return 0;

            // Only singletons are used to size the power set, for example 3 singletons give 8
            // subsets; with the empty set stored as a key it is counted too.
            long setsToBeDefined = (int)Math.Pow(2, c);
            // A result of 0 is only meaningful when every stored key is a subset of the
            // singletons; extra keys can make it negative.
            return setsToBeDefined - this.SetsWithMeasures.Count;
        }

        /// <summary>
        /// Go through all possible subset combinations and test if condition holds for every one of them
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private bool TestConditionForSubsetPairs(SubsetPairsCondition condition)
        {
            SortedSet criteriaSet = GetSingletons();
            ListSet allSets = criteriaSet.GetPowerSet();
            List<object> testedSets = allSets.GetValues();

            // Each unordered pair is tested once, since j stays below i, and a set is never paired
            // with itself.
            for (int i = 0; i < testedSets.Count; i++)
            {
                for (int j = 0; j < i; j++)
                {
                    // The first failing pair ends the test, so the cost is at most one pass over
                    // all pairs of the 2^n subsets.
                    if (!condition((Set)testedSets[i], (Set)testedSets[j])) return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Return a list of sorted set pairs where a condition does not hold
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private List<SetsPair> FindErrorsForSubsetPairs(SubsetPairsCondition condition)
        {
            SortedSet criteriaSet = GetSingletons();
            ListSet allSets = criteriaSet.GetPowerSet();
            List<object> testedSets = allSets.GetValues();

            List<SetsPair> errors = new List<SetsPair>();

            for (int i = 0; i < testedSets.Count; i++)
            {
                for (int j = 0; j < i; j++)
                {
                    // Unlike the test above, this keeps going and records every failing pair in
                    // the order the power set lists them.
                    if (!condition((Set)testedSets[i], (Set)testedSets[j]))
                    {
                        errors.Add(new SetsPair((Set)testedSets[i], (Set)testedSets[j]));
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// A delegate for testing a pair of sets
        /// </summary>
        /// <param name="Set1"></param>
        /// <param name="Set2"></param>
        /// <returns></returns>
        private delegate bool SubsetPairsCondition(Set Set1, Set Set2);

        /// <summary>
        /// Returns true if the measure is additive according to current values
        /// </summary>
        /// <returns></returns>
        public bool CheckMeasureAdditivity()
        {
            return TestConditionForSubsetPairs(this.AdditivityTest);
        }

        /// <summary>
        /// Returns list of set pairs where an additive condition does not hold
        /// </summary>
        /// <returns></returns>
        public List<FuzzyMath.Choquet.SetsPair> FindErrorsInkMeasureAdditivity()
        {
            return FindErrorsForSubsetPairs(this.AdditivityTest);
        }
        
        /// <summary>
        /// Returns true if the measure is monotonic according to current values
        /// </summary>
        /// <returns></returns>
        public bool CheckMeasureMonotonicity()
        {
            return TestConditionForSubsetPairs(this.MonotonicityTest);
        }

        /// <summary>
        /// Returns list of set pairs where an monotonicity condition does not hold
        /// </summary>
        /// <returns></returns>
        public List<FuzzyMath.Choquet.SetsPair> FindErrorsInkMeasureMonotonicity()
        {
            return FindErrorsForSubsetPairs(this.MonotonicityTest);
        }
        
        /// <summary>
        /// The additive condition of given pair of sets
        /// </summary>
        /// <param name="Set1"></param>
        /// <param name="Set2"></param>
        /// <returns></returns>
        protected abstract bool AdditivityTest(Set Set1, Set Set2);

        /// <summary>
        /// The monotonicity condition of the given pair of sets
        /// </summary>
        /// <param name="Set1"></param>
        /// <param name="Set2"></param>
        /// <returns></returns>
        protected abstract bool MonotonicityTest(Set Set1, Set Set2);
    }


}
