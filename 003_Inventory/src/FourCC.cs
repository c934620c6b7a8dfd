/*
 * Packs up to four ASCII characters into one int, one byte per character with the first character
 * in the lowest byte, and turns it back into text. Parse throws on bad input, TryParse reports
 * failure, and the string constructor logs the error and falls back to 0. Equality, hashing and
 * ordering all use the packed int.
 */
using System;

[Serializable]
public class FourCC : IComparable, IComparable<FourCC>, IEquatable<FourCC>
{
    // 32 bit value that represents a four character code
    private int m_value;

    public FourCC(uint id) { m_value = (int)id; }
    public FourCC(int id) { m_value = (int)id; }
    public FourCC(string id)
    {
        // Any failure from Parse, whether too many characters, a character above 127 or a null
        // string failing at Replace, is logged and leaves the code 0.
        try
        {
            m_value = FourCC.Parse(id).Value;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e.Message);
            m_value = 0;
        }
    }

    /// <summary>
    /// The zero code; ToString on it returns an empty string, since every byte is 0.
    /// </summary>
    public static FourCC Zero = new FourCC(0);

    // parse a string to create a FourCC object.
    public static FourCC Parse(String id)
    {
        // remove " characters
        id = id.Replace("\"", string.Empty);

        // Length is checked after quotes are removed, so "\"ABCD\"" still parses.
        if (id.Length > 4)
        {
            throw new FourCCFormatException();
        }

        int value = 0;

        for (int i = 0; i < id.Length; ++i)
        {
            if (id[i] > 127)
            {
                throw new FourCCFormatException();
            }
            // Character i goes into byte i, e.g. "AB" gives 0x41 | (0x42 << 8) = 0x4241. Fewer
            // than four characters leave the high bytes 0.
            value |= (int)id[i] << ((i << 3) & 31);
        }

        return new FourCC(value);
    }

    /// <summary>
    /// Same packing as Parse, but failures return false with result left as a zero code instead of
    /// throwing.
    /// </summary>
    public static bool TryParse(String id, out FourCC result)
    {
        result = new FourCC(0);
        // remove " characters
        id = id.Replace("\"", string.Empty);

        if (id.Length > 4)
        {
            return false;
        }

        int value = 0;

        for (int i = 0; i < id.Length; ++i)
        {
            if (id[i] > 127)
            {
               return false;
            }
            value |= (int)id[i] << ((i << 3) & 31);
        }

        result.Value = value;
        return true;
    }

    public int Value
    {
        get { return m_value; }
        set { m_value = value; }
    }

    public override String ToString()
    {
        int value = m_value;
        char[] output = new char[4];
        // The && chain stops at the first byte outside 32–127, so later bytes keep their default
        // '\0'. E.g. 0x4241 fills 'A' and 'B', stops at byte 2, and the trimmed result is "AB".
        if (TryCreateFourCCChar((uint)value, out output[0]) && TryCreateFourCCChar((uint)value >> 8, out output[1]) &&
            TryCreateFourCCChar((uint)value >> 16, out output[2]) && TryCreateFourCCChar((uint)value >> 24, out output[3]))
        {
            return new string(output);
        }

        // Only trailing '\0' is trimmed; a failing byte that isn't 0 stays in the string.
        return new string(output).TrimEnd(new char[1]);
    }

    bool TryCreateFourCCChar(uint value, out char result)
    {
        // Keeps only the low byte and accepts only codes 32 through 127.
        result = (char)(value & 0xff);
        if (result < (char)32 || result > (char)127)
        {
            return false;
        }

        return true;
    }

    // equals
    public override int GetHashCode()
    {
        // The raw value is the hash, which matches Equals comparing values.
        return m_value;
    }

    public override bool Equals(Object o)
    {
        // Requires the exact same runtime type, so a subclass instance never equals a plain
        // FourCC.
        if (ReferenceEquals(o, null) || this.GetType() != o.GetType())
        {
            return false;
        }

        FourCC c = (FourCC)o;

        return m_value == c.m_value;
    }

    public int CompareTo(Object o)
    {
        if (this.GetType() != o.GetType())
        {
            throw new ArgumentException();
        }

        FourCC c = (FourCC)o;
        
        return m_value.CompareTo(c.m_value);
    }

    public int CompareTo(FourCC o)
    {
        return m_value.CompareTo(o.m_value);
    }

    public bool Equals(FourCC o)
    {
        return !ReferenceEquals(o, null) && m_value == o.m_value;
    }

    /// <summary>
    /// Two nulls are equal; a null and a code are not.
    /// </summary>
    public static bool operator ==(FourCC x, FourCC y)
    {
        // A null on the left equals only null; a null on the right makes Equals(FourCC) return
        // false.
        return ReferenceEquals(x, null) ? ReferenceEquals(y, null) : x.Equals(y);
    }

    public static bool operator !=(FourCC x, FourCC y)
    {
        return !(x == y);
    }

    public static bool operator <(FourCC x, FourCC y)
    {
        // The ordering operators compare the signed int values directly.
        return x.Value < y.Value;
    }

    public static bool operator <=(FourCC x, FourCC y)
    {
        return x.Value <= y.Value;
    }

    public static bool operator >=(FourCC x, FourCC y)
    {
        return x.Value >= y.Value;
    }

    public static bool operator >(FourCC x, FourCC y)
    {
        return x.Value > y.Value;
    }
}

public class FourCCFormatException : Exception
{
    public FourCCFormatException() { }
}
