/*
 * Wraps an int as an immutable bit flag value. Each of its bitwise operators returns a new
 * instance, so combining flags never changes an existing one. Equality and hashing go through
 * Value, and a flag can be tested for equality against a plain int from either side. It defines no
 * ordering.
 */
using System;

namespace SolteRex
{
    #region class DayOfWeekFlag
    /// <summary>
    /// 曜日フラグ
    /// </summary>
    public sealed class DayOfWeekFlag : ICloneable, IEquatable<DayOfWeekFlag>, IEquatable<int>
    {
        /// <summary>
        /// Only the constructors set this; the operators below build new instances rather than
        /// changing it.
        /// </summary>
        public int Value { get; private set; }

        public DayOfWeekFlag() { Value = 0; }

        public DayOfWeekFlag(int x) { Value = x; }

        public object Clone() { return new DayOfWeekFlag(Value); }

        public override string ToString() { return Value.ToString(); }

        public override int GetHashCode() { return Value.GetHashCode(); }

        public override bool Equals(object o) { return Equals(o as DayOfWeekFlag); }

        public bool Equals(DayOfWeekFlag o)
        {
            if (!ReferenceEquals(o, null))
            {
                return Value.Equals(o.Value);
            }
            return false;
        }

        public static bool operator ==(DayOfWeekFlag x, DayOfWeekFlag y) { return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !ReferenceEquals(y, null) && x.Value == y.Value; }

        public static bool operator !=(DayOfWeekFlag x, DayOfWeekFlag y) { return !(x == y); }

        public bool Equals(int x) { return Value.Equals(x); }

        /// <summary>
        /// A null flag equals no int.
        /// </summary>
        public static bool operator ==(DayOfWeekFlag x, int y) { return !ReferenceEquals(x, null) && x.Value == y; }

        public static bool operator !=(DayOfWeekFlag x, int y) { return !(x == y); }

        public static bool operator ==(int x, DayOfWeekFlag y) { return !ReferenceEquals(y, null) && x == y.Value; }

        public static bool operator !=(int x, DayOfWeekFlag y) { return !(x == y); }

        /// <summary>
        /// The flag operand is dereferenced here and in the other bitwise operators, so a null flag
        /// throws NullReferenceException.
        /// </summary>
        public static DayOfWeekFlag operator &(DayOfWeekFlag x, int y) { return new DayOfWeekFlag(x.Value & y); }

        public static DayOfWeekFlag operator &(int x, DayOfWeekFlag y) { return new DayOfWeekFlag(x & y.Value); }

        public static DayOfWeekFlag operator |(DayOfWeekFlag x, int y) { return new DayOfWeekFlag(x.Value | y); }

        public static DayOfWeekFlag operator |(int x, DayOfWeekFlag y) { return new DayOfWeekFlag(x | y.Value); }

        public static DayOfWeekFlag operator ^(DayOfWeekFlag x, int y) { return new DayOfWeekFlag(x.Value ^ y); }

        public static DayOfWeekFlag operator ^(int x, DayOfWeekFlag y) { return new DayOfWeekFlag(x ^ y.Value); }

        /// <summary>
        /// Follows C# int shift rules: only the low five bits of y are used, and &gt;&gt; keeps the
        /// sign bit.
        /// </summary>
        public static DayOfWeekFlag operator <<(DayOfWeekFlag x, int y) { return new DayOfWeekFlag(x.Value << y); }

        public static DayOfWeekFlag operator >>(DayOfWeekFlag x, int y) { return new DayOfWeekFlag(x.Value >> y); }

        /// <summary>
        /// Flips all 32 bits, so ~0 gives -1, which sets bits beyond any flags in use.
        /// </summary>
        public static DayOfWeekFlag operator ~(DayOfWeekFlag x) { return new DayOfWeekFlag(~x.Value); }

        public static explicit operator DayOfWeekFlag(int x) { return new DayOfWeekFlag(x); }

        public static explicit operator int(DayOfWeekFlag x) { return x.Value; }
    }
    #endregion
}
