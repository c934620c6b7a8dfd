/*
 * Wraps a 32-bit id in a struct whose type parameter keeps ids of different kinds apart, while
 * equality, hashing and ordering all go through the unsigned Value.
 */
using System;

// unique id type
[Serializable]
public struct StrongIdType<T> : IComparable, IComparable<StrongIdType<T>>, IEquatable<StrongIdType<T>> {

    public static StrongIdType<T> Zero = new StrongIdType<T> (0u);

    /// <summary>
    /// Stored as int and read back as uint, so large ids round-trip: 4294967295 is stored as -1 and
    /// read back as 4294967295.
    /// </summary>
    private int id;

    public uint Value { get { return (uint)id; } }

    public StrongIdType (uint id)
    {
        this.id = (int)id;
    }
    public StrongIdType (MulId id)
    {
        this.id = (int)id.Value;
    }

    public override string ToString ()
    {
        return Value.ToString ();
    }

    public override int GetHashCode ()
    {
        // The stored bits serve as the hash, which agrees with Equals because equal Values have
        // equal bits.
        return id;
    }

    public override bool Equals (object o)
    {
        // Only another StrongIdType of the same T can be equal.
        if (o == null || this.GetType () != o.GetType ())
            return false;
        return this.Value == ((StrongIdType<T>)o).Value;
    }
    public int CompareTo (object o)
    {
        // Comparing with a value of another type throws ArgumentException.
        if (this.GetType () != o.GetType ())
            throw new ArgumentException ();

        // Compares as unsigned, so 4294967295 sorts after 1.
        return this.Value.CompareTo (((StrongIdType<T>)o).Value);
    }
    public int CompareTo (StrongIdType<T> o)
    {
        return this.Value.CompareTo (o.Value);
    }

    public bool Equals (StrongIdType<T> o)
    {
        return this.Value == o.Value;
    }
}
