using System;
using System.Collections.Generic;
using Iesi.Collections;
using Iesi.Collections.Generic;

namespace FuzzyMath.Choquet
{
    /// <summary>
    /// Umoznuje navzajem pracovat se dvemi disjunktnimi mnozinami
    /// </summary>
    public class SetsPair
    {
        public Set Set1;
        public Set Set2;

        /// <summary>
        /// Vytvori pair bez obsahu - mnoziny Set1 a Set2 jsou prazdne.
        /// </summary>
        public SetsPair() : this(new SortedSet(), new SortedSet()) { }

        /// <summary>
        /// Vytvori pair z dvou mnozin.
        /// </summary>
        public SetsPair(Set Set1, Set Set2)
        {
            this.Set1 = Set1;
            this.Set2 = Set2;
        }

        /// <summary>
        /// Testuje, zda pair obsahuje mnozinu Set
        /// </summary>
        public bool ContainsSet(Set Set)
        {
            // Compares with Equals on the stored sets, so both fields must be non-null.
            return Set1.Equals(Set) || Set2.Equals(Set);
        }

        /// <summary>
        /// Testuje, zda pair obsahuje mnoziny Set1 a Set2
        /// </summary>
        public bool ContainsSets(Set Set1, Set Set2)
        {
            // When both arguments are the same set, the pair matches only if its two sets are also
            // equal to each other and to that set.
            if (Set1.Equals(Set2))
            {
                return this.Set1.Equals(this.Set2) && ContainsSet(Set1);
            }
            else
            {
                return ContainsSet(Set1) && ContainsSet(Set2);
            }
        }
    }
}
