using System.Collections.Generic;
using Iesi.Collections;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Represents a solved fuzzy criteria relationship. It contains a set of criterias and relationship strength as fuzzy number.
    /// </summary>
    public class CriteriaRelationship
    {
        /// <summary>
        /// Defines if the relationship is reduntant or complementary
        /// </summary>
        public enum RelationshipTypes { Redundancy, Complementarity };

        /// <summary>
        /// Gets or sets a set of criteria
        /// </summary>
        public SortedSet CriteriaSet;

        /// <summary>
        /// Gets or sets a relationship type
        /// </summary>
        public RelationshipTypes RelationshipType;

        /// <summary>
        /// Gets or sets a relationship strength
        /// </summary>
        public FuzzyNumber RelationshipStrength;

        /// <summary>
        /// Creates an instance containing given alternatives set inicialized to an unknown relationship
        /// </summary>
        /// <param name="CriteriaSet"></param>
        public CriteriaRelationship(SortedSet CriteriaSet) : this(CriteriaSet, RelationshipTypes.Redundancy, new FuzzyNumber(0)) { }

        /// <summary>
        /// Creates an instance with all members set to given values
        /// </summary>
        /// <param name="CriteriaSet"></param>
        /// <param name="RelationshipType"></param>
        /// <param name="RelationshipStrength"></param>
        public CriteriaRelationship(SortedSet CriteriaSet, RelationshipTypes RelationshipType, FuzzyNumber RelationshipStrength)
        {
            this.CriteriaSet = CriteriaSet;
            this.RelationshipType = RelationshipType;
            this.RelationshipStrength = RelationshipStrength;
        }
    }
}
