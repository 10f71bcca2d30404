/*
 * Holds one interaction among a set of criteria: the criterion indices, whether the interaction is
 * redundancy or complementarity, and a fuzzy strength. RelationshipList matches these sets by
 * equality against subsets to build a Moebius transformation.
 */
using System;
using System.Collections.Generic;

namespace ChoquetMath
{
    // trzyma relację
    /// <summary>
    /// Class which represents relationships between criteria (interactions).
    /// </summary>
    public class CriteriaRelationship
    {
        public Iesi.Collections.SortedSet CriteriaSet;
        public RelationshipTypes RelationshipType;
        public FuzzyMath.FuzzyNumber RelationshipStrength;

        /// <summary>
        /// Enum which represents types of criteria relationship.
        /// </summary>
        public enum RelationshipTypes
        {
            Redundancy,
            Complementarity,
        };

        /// <summary>
        /// Defaults to redundancy with a zero strength, so the set adds nothing to its Moebius
        /// value.
        /// </summary>
        public CriteriaRelationship(Iesi.Collections.SortedSet CriteriaSet) :
            this(CriteriaSet, RelationshipTypes.Redundancy, new FuzzyMath.FuzzyNumber(0.0))
        {
        }

        public CriteriaRelationship(Iesi.Collections.SortedSet CriteriaSet,
            RelationshipTypes RelationshipType, FuzzyMath.FuzzyNumber RelationshipStrength)
        {
            this.CriteriaSet = CriteriaSet;
            this.RelationshipType = RelationshipType;
            this.RelationshipStrength = RelationshipStrength;
        }
    }
}
