/*
 * Equality comparer that uses T's default equality but runs the given action on the first argument
 * whenever two values compare equal, for example to report duplicates.
 */
using System;
using System.Collections.Generic;
// IEqualityComparer<T>
public sealed class ActionOnDuplicatedComparer<T> : IEqualityComparer<T>
{
    Action<T> act;
    public ActionOnDuplicatedComparer(Action<T> act)
    {
        this.act = act;
    }
    public bool Equals(T x, T y)
    {
        var equal = EqualityComparer<T>.Default.Equals(x, y);
        if (equal)
        {
            act(x);
        }
        return equal;
    }
    public int GetHashCode(T obj)
    {
        // Hashing is left as the default, so only Equals adds the callback.
        return EqualityComparer<T>.Default.GetHashCode(obj);
    }
}
