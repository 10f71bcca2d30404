// Stand-in for Iesi.Collections' ISet: the type that Set.Union and Set.Minus return.
using System;
using System.Collections;

namespace Iesi.Collections
{
    public interface ISet : ICollection, ICloneable
    {
        ISet Union(ISet a);
        ISet Minus(ISet a);
    }
}

namespace Iesi.Collections.Generic
{
    // Stand-in for the generic namespace of Iesi.Collections; the code imports it and uses no member.
    public interface ISet<T> : System.Collections.Generic.ICollection<T>
    {
    }
}
