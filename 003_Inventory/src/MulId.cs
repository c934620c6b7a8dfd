using System;
using SolteRex;

/// <summary>
/// A 32-bit id packed as upper 8 bits, middle 8 bits and lower 16 bits; bits 16 to 23 belong to
/// Middle.
/// </summary>
[Serializable]
public class MulId : IComparable, IComparable<MulId>, IEquatable<MulId> {
    uint m_value;

    public MulId(uint upper, uint middle, uint lower) {
        m_value = Concat(upper, middle, lower);
    }

    public MulId(uint whole) {
        m_value = whole;
    }

    public MulId(string id) {
        // Unlike TryParse, this constructor throws on a bad format. A null id fails with the same
        // format exception.
        if(!TryParseVelue(id, out m_value)) {
            throw new MulIdFormatException("invalid mulid format: " + id);
        }
    }

    /// <summary>
    /// default value of MulId.
    /// </summary>
    public static readonly MulId Zero = new MulId(0);

    /// <summary>
    /// Invalid of MulId.
    /// </summary>
    public static readonly MulId Invalid = new MulId(0xff, 0xff, 0xffff);

    /// <summary>
    /// Parse MulId. 00X_00X_0XXXX
    /// </summary>
    /// <param name="id">format string like 00X_00X_0XXXX.(when length == 13)</param>
    /// <returns>An MulId.</returns>
    public static MulId Parse(string id) {
        MulId result;
        if(!TryParse(id, out result)) {
            throw new MulIdFormatException("invalid mulid format: " + id);
        }
        return result;
    }

    /// <summary>
    /// Try parse MulId. 00X_00X_0XXXX
    /// </summary> 
    /// <param name="id">format string like 00X_00X_0XXXX.(when length == 13)</param>
    /// <param name="result">An MulId or default(MulId).(Zero)</param>
    /// <returns>True if succeeded.</returns>
    public static bool TryParse(string id, out MulId result) {
        result = MulId.Zero;
        uint whole;
        if(!TryParseVelue(id, out whole)) {
            return false;
        }
        result = new MulId(whole);
        return true;
    }

    /// <summary>
    /// Packed value of an asset id name (000_000_00000); throws on a bad format.
    /// </summary>
    public static int AssetIdToInt(string id) {
        return (int)Parse(id).Value;
    }

    public uint Upper {
        get { return (m_value >> 24) & 0xff; }
        // Values above 0xff are masked, so setting Upper to 0x1ff stores 0xff.
        set { m_value = (m_value & 0x00ffffff) | (value & 0xff) << 24; }
    }

    public uint Middle {
        get { return (m_value >> 16) & 0xff; }
        set { m_value = (m_value & 0xff00ffff) | (value & 0xff) << 16; }
    }

    public uint Lower {
        get { return m_value & 0xffff; }
        // Only the low 16 bits are kept, so a Lower of 99999 (0x1869f) stores 0x869f = 34463.
        set { m_value = (m_value & 0xffff0000) | (value & 0xffff); }
    }

    public uint Value {
        get { return m_value; }
        set { m_value = value; }
    }

    /// <summary>
    /// Convert to string.
    /// </summary>
    /// <returns>string in 00x_00X_0xxxx format of this value.</returns>
    public override string ToString()
    {
        // Parsing accepts up to 999 and 99999, but Concat masks the parts, so "300_000_00000"
        // round-trips as 044_000_00000.
        return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
    }

    public override int GetHashCode()
    {
        // Equal values always give equal hashes, since the hash is the raw packed value.
        return (int)m_value;
    }

    /// <summary>
    /// Is same MulId.
    /// </summary>
    /// <param name="o">An object.</param>
    /// <returns>True if the argument is an MulId with the same value, or is not an MulId while this value is zero.</returns>
    public override bool Equals(object o)
    {
        var am = o as MulId;
        if(ReferenceEquals(am, null))
        {
            // Any non-MulId, including null, equals a zero id. This matches == treating null as
            // zero.
            return m_value == 0;
        }
        return m_value == am.m_value;
    }

    /// <summary>
    /// Compare with other value.
    /// </summary>
    /// <param name="o">An comparing value.</param>
    /// <returns>negative if this value is previous. 0 if same. big if this value is next.</returns>
    public int CompareTo(object o)
    {
        if(ReferenceEquals(o, null)) {
            // Null compares as zero, giving 0 for a zero id and positive otherwise.
            return m_value.CompareTo(0);
        }
        var am = o as MulId;
        if (ReferenceEquals(am, null))
        {
            throw new ArgumentException();
        }
        return m_value.CompareTo(am.m_value);
    }

    /// <summary>
    /// Compare with other value.
    /// </summary>
    /// <param name="o">An comparing value.</param>
    /// <returns>negative if this value is previous. 0 if same. big if this value is next.</returns>
    public int CompareTo(MulId o)
    {
        if(ReferenceEquals(o, null)) {
            return m_value.CompareTo(0);
        }
        return m_value.CompareTo(o.m_value);
    }

    /// <summary>
    /// Is same value.
    /// </summary>
    /// <param name="o">An MulId.</param>
    /// <returns>True if the argument has the same value (null counts as zero).</returns>
    public bool Equals(MulId o)
    {
        if(ReferenceEquals(o, null)) {
            return m_value == 0;
        }
        return m_value == o.m_value;
    }

    static bool TryParseVelue(string id, out uint result) {
        result = 0;
        // The string must be exactly 13 characters, with underscores at positions 3 and 7.
        if(id == null || id.Length != 13) {
            return false;
        }
        // 000_000_00000
        if(id[3] != '_' || id[7] != '_') {
            return false;
        }
        uint upper, middle, lower;
        if(!StringParser.TryParse(id, 0, 3, out upper)) {
            return false;
        }
        if(!StringParser.TryParse(id, 4, 3, out middle)) {
            return false;
        }
        if(!StringParser.TryParse(id, 8, 5, out lower)) {
            return false;
        }
        if(upper > 0xff || middle > 0xff || lower > 0xffff) {
            return false;
        }
        result = Concat(upper, middle, lower);
        return true;
    }

    /// <summary>
    /// Each part is masked to its field width so no part can spill into its neighbour.
    /// </summary>
    static uint Concat(uint upper, uint middle, uint lower) {
        return ((upper & 0xff) << 24) | ((middle & 0xff) << 16) | (lower & 0xffff);
    }

    public static bool operator ==(MulId x, MulId y) {
        // Null counts as zero in every comparison operator, so (MulId)null == MulId.Zero is true.
        var ux = ReferenceEquals(x, null) ? 0 : x.Value;
        var uy = ReferenceEquals(y, null) ? 0 : y.Value;
        return ux == uy;
    }

    public static bool operator !=(MulId x, MulId y) {
        var ux = ReferenceEquals(x, null) ? 0 : x.Value;
        var uy = ReferenceEquals(y, null) ? 0 : y.Value;
        return !(ux == uy);
    }

    public static bool operator <(MulId x, MulId y) {
        var ux = ReferenceEquals(x, null) ? 0 : x.Value;
        var uy = ReferenceEquals(y, null) ? 0 : y.Value;
        return ux < uy;
    }

    public static bool operator <=(MulId x, MulId y) {
        var ux = ReferenceEquals(x, null) ? 0 : x.Value;
        var uy = ReferenceEquals(y, null) ? 0 : y.Value;
        return ux <= uy;
    }

    public static bool operator >=(MulId x, MulId y) {
        var ux = ReferenceEquals(x, null) ? 0 : x.Value;
        var uy = ReferenceEquals(y, null) ? 0 : y.Value;
        return ux >= uy;
    }

    public static bool operator >(MulId x, MulId y) {
        var ux = ReferenceEquals(x, null) ? 0 : x.Value;
        var uy = ReferenceEquals(y, null) ? 0 : y.Value;
        return ux > uy;
    }
}

public class MulIdFormatException : FormatException {
    #region Constructors
    public MulIdFormatException() : base() { }
    public MulIdFormatException(string message) : base(message) { }
    public MulIdFormatException(string message, Exception innerException) : base(message, innerException) { }
    #endregion
}
