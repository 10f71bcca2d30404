/*
 * Collects criterion weights and interactions among criteria and turns them into a fuzzy Moebius
 * transformation over every subset of the criteria. That result can then be converted into a fuzzy
 * measure.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;
using FuzzyMath;

namespace ChoquetMath
{
    public class RelationshipList
    {
        public FuzzyNumber[] CriteriaWeights;
        public List<CriteriaRelationship> Relationships;

        public RelationshipList()
        {
            Relationships = new List<CriteriaRelationship>();
        }

        /// <summary>
        /// Compares with a tolerance: 1.00005 and 1.0 count as equal, while 1.0002 and 1.0 do not.
        /// </summary>
        public static bool DoubleEquals(double a, double b)
        {
            return Math.Abs(a - b) < 0.0001;
        }

        /// <summary>
        /// Scans the list linearly by set equality and returns the first match; a missing
        /// relationship is signalled by an exception rather than -1.
        /// </summary>
        public int FindRelationship(SortedSet set)
        {
            for (int i = 0; i < Relationships.Count; i++)
            {
                if (Relationships[i].CriteriaSet.Equals(set))
                    return i;
            }

            throw new ApplicationException("Criteria relationship not found.");
        }

        public FuzzyMoebiusTransformation ToMoebiusTransformation()
        {
            FuzzyMoebiusTransformation Moebius = new FuzzyMoebiusTransformation();
            SortedSet CurrentSet = new SortedSet();

            for (int i = 0; i < CriteriaWeights.Length; i++)
            {
                // Criterion i becomes the singleton {i} with its weight, so weights are indexed
                // 0..n-1.
                Moebius.AddMeasureFor(new SortedSet(new int[] { i }), CriteriaWeights[i]);
                CurrentSet.Add(i);
            }

            foreach (SortedSet set in CurrentSet.GetPowerSet())
            {
                try
                {
                    int index = FindRelationship(set);
                    FuzzyNumber strength = Relationships[index].RelationshipStrength;
                    Moebius.AddMeasureFor(set, strength);
                }
                catch
                {
                    // Any exception from the lookup is treated as no relationship. Non-singleton
                    // subsets then get zero, while singletons keep the weight assigned above.
                    if (set.Count != 1)
                        Moebius.AddMeasureFor(set, new FuzzyNumber(0.0));
                }
            }

            return Moebius;
        }
    }
}
