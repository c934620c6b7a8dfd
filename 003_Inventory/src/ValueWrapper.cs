/*
 * Wraps a struct value in a class so it can serve as a reference-type dictionary key, as
 * UITextureDataLoader does with texture types. Equality, hashing and ordering all defer to the
 * wrapped Value. Implicit conversions in both directions let plain values and wrappers be used in
 * place of each other.
 */
using System;
using UnityEngine;

/// <summary>
/// 値型の値を参照型として格納するクラスのテンプレート
/// </summary>
/// <typeparam name="T">値型</typeparam>
[Serializable]
public class ValueWrapper<T> : IComparable, IComparable<ValueWrapper<T>>, IEquatable<ValueWrapper<T>>
    where T : struct, IComparable
{
    /// <summary>
    /// Changing Value while the wrapper is a dictionary key changes its hash, so the entry may no
    /// longer be found.
    /// </summary>
    public T Value;

    public ValueWrapper(T val)
    {
        Value = val;
    }

    public override string ToString()
    {
        return Value.ToString();
    }

    public override int GetHashCode()
    {
        return Value.GetHashCode();
    }

    public override bool Equals(object o)
    {
        // The type is compared exactly, so a subclass instance never equals a base ValueWrapper<T>
        // even when the values match.
        if (GetType() != o.GetType())
        {
            return false;
        }
        return Value.Equals(((ValueWrapper<T>)o).Value);
    }

    public int CompareTo(object o)
    {
        if (GetType() != o.GetType())
        {
            throw new ArgumentException();
        }
        return Value.CompareTo(((ValueWrapper<T>)o).Value);
    }

    public int CompareTo(ValueWrapper<T> o)
    {
        return Value.CompareTo(o.Value);
    }

    public bool Equals(ValueWrapper<T> o)
    {
        return Value.Equals(o.Value);
    }


    public static bool operator ==(ValueWrapper<T> x, ValueWrapper<T> y)
    {
        // Two nulls compare equal; a null against a wrapper compares unequal.
        if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null))
        {
            return object.ReferenceEquals(x, y);
        }
        return x.Equals(y);
    }

    public static bool operator !=(ValueWrapper<T> x, ValueWrapper<T> y)
    {
        return !(x == y);
    }

    public static bool operator <(ValueWrapper<T> x, ValueWrapper<T> y)
    {
        return x.Value.CompareTo(y.Value) < 0;
    }

    public static bool operator <=(ValueWrapper<T> x, ValueWrapper<T> y)
    {
        return x.Value.CompareTo(y.Value) <= 0;
    }

    public static bool operator >=(ValueWrapper<T> x, ValueWrapper<T> y)
    {
        return x.Value.CompareTo(y.Value) >= 0;
    }

    public static bool operator >(ValueWrapper<T> x, ValueWrapper<T> y)
    {
        return x.Value.CompareTo(y.Value) > 0;
    }

    public static implicit operator T(ValueWrapper<T> x)
    {
        return x.Value;
    }

    /// <summary>
    /// Each conversion from T creates a new wrapper, so results must be compared with ==, not by
    /// reference identity.
    /// </summary>
    public static implicit operator ValueWrapper<T>(T x)
    {
        return new ValueWrapper<T>(x);
    }
}

public static class ValueWrapperExtensions
{
    public static ValueWrapper<T> AsReferenceType<T>(this T val)
        where T : struct, IComparable
    {
        return new ValueWrapper<T>(val);
    }
}
