/*
 * Identifier wrapper whose equality and hash code come only from its integer Value.
 */
using System;

public class ID<T> : IEquatable<ID<T>>
{
    public int Value { get; set; }

    public bool Equals(ID<T> h)
    {
        return Value.Equals(h.Value);
    }

    public override int GetHashCode()
    {
        return Value.GetHashCode();
    }
}
