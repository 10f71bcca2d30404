/*
 * Holds two sets and tests, by set equality, whether given sets are in the pair regardless of
 * order.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections;

namespace ChoquetMath
{
    public class SetsPair
    {
        public Set Set1;
        public Set Set2;

        public SetsPair() :
            this(new SortedSet(), new SortedSet())
        {
        }

        public SetsPair(Set Set1, Set Set2)
        {
            this.Set1 = Set1;
            this.Set2 = Set2;
        }


        public bool ContainsSet(Set Set)
        {
            return Set1.Equals(Set) || Set2.Equals(Set);
        }

        public bool ContainsSets(Set Set1, Set Set2)
        {
            // Equal arguments match only a pair that holds that set twice. Otherwise each argument
            // must equal one of the two members, so ({1},{2}) matches a pair ({2},{1}).
            if (Set1.Equals(Set2))
                return this.Set1.Equals(this.Set2) && ContainsSet(Set1);
            else
                return ContainsSet(Set1) && ContainsSet(Set2);
        }
    }
}
