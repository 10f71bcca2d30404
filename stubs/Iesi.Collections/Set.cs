// Stand-in for Iesi.Collections' Set: the abstract base of SortedSet and ListSet,
// with sets that compare by content and order by count, then by elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Iesi.Collections
{
    public abstract class Set : ISet, IComparable
    {
        protected readonly List<object> items = new List<object>();

        protected abstract Set CreateEmpty();

        public virtual bool Add(object o)
        {
            if (items.Contains(o)) return false;
            items.Add(o);
            return true;
        }

        public bool Contains(object o) { return items.Contains(o); }

        public bool ContainsAll(ICollection c)
        {
            foreach (object o in c)
                if (!items.Contains(o)) return false;
            return true;
        }

        public int Count { get { return items.Count; } }

        public bool IsEmpty { get { return items.Count == 0; } }

        public object Clone()
        {
            Set copy = CreateEmpty();
            foreach (object o in items) copy.Add(o);
            return copy;
        }

        /// <summary>
        /// A null argument throws here when it is enumerated, whereas Iesi.Collections' Union
        /// returns a copy of this set when given null.
        /// </summary>
        public ISet Union(ISet a)
        {
            Set result = (Set)Clone();
            foreach (object o in a) result.Add(o);
            return result;
        }

        /// <summary>
        /// A null argument throws here on the first element, whereas Iesi.Collections' Minus
        /// returns a copy of this set when given null.
        /// </summary>
        public ISet Minus(ISet a)
        {
            Set result = CreateEmpty();
            foreach (object o in items)
                if (!a.Cast<object>().Contains(o)) result.Add(o);
            return result;
        }

        public bool IsDisjunctWith(Set s)
        {
            return !items.Any(s.Contains);
        }

        public bool IsSubsetOf(Set s)
        {
            return s.ContainsAll(this);
        }

        public ListSet GetPowerSet()
        {
            return GetPowerSet(items);
        }

        public static ListSet GetPowerSet(int[] values)
        {
            return GetPowerSet(values.Cast<object>().ToList());
        }

        private static ListSet GetPowerSet(IList<object> values)
        {
            ListSet result = new ListSet();
            for (long mask = 0; mask < (1L << values.Count); mask++)
            {
                SortedSet subset = new SortedSet();
                for (int i = 0; i < values.Count; i++)
                    if ((mask & (1L << i)) != 0) subset.Add(values[i]);
                result.Add(subset);
            }
            return result;
        }

        public int CompareTo(object obj)
        {
            Set other = (Set)obj;
            if (Count != other.Count) return Count.CompareTo(other.Count);
            List<object> mine = items.OrderBy(o => o).ToList();
            List<object> theirs = other.items.OrderBy(o => o).ToList();
            for (int i = 0; i < mine.Count; i++)
            {
                int c = Comparer.Default.Compare(mine[i], theirs[i]);
                if (c != 0) return c;
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            Set other = obj as Set;
            return other != null && Count == other.Count && ContainsAll(other);
        }

        public override int GetHashCode()
        {
            int hash = Count;
            foreach (object o in items) hash ^= o == null ? 0 : o.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return "{" + string.Join(", ", items.Select(o => Convert.ToString(o))) + "}";
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        public void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }

        public object SyncRoot { get { return this; } }

        public bool IsSynchronized { get { return false; } }
    }

    // Stand-in for Iesi.Collections' SortedSet: elements kept in ascending order.
    public class SortedSet : Set
    {
        public SortedSet() { }

        public SortedSet(ICollection initialValues)
        {
            foreach (object o in initialValues) Add(o);
        }

        protected override Set CreateEmpty() { return new SortedSet(); }

        /// <summary>
        /// A null element is accepted here and goes first, since Comparer.Default orders null
        /// lowest, whereas Iesi.Collections' SortedSet, kept in a SortedList, throws on null.
        /// </summary>
        public override bool Add(object o)
        {
            if (items.Contains(o)) return false;
            int i = 0;
            while (i < items.Count && Comparer.Default.Compare(items[i], o) < 0) i++;
            items.Insert(i, o);
            return true;
        }

        public List<int> GetValuesAsInt()
        {
            return items.Select(Convert.ToInt32).ToList();
        }
    }

    // Stand-in for Iesi.Collections' ListSet: elements kept in insertion order.
    public class ListSet : Set
    {
        protected override Set CreateEmpty() { return new ListSet(); }

        public List<object> GetValues()
        {
            return new List<object>(items);
        }
    }
}
