/*
 * Keeps a PvP schedule id as one uint with three bit fields: Upper in bits 24–31, Middle in bits
 * 16–23 and Lower in bits 0–15. Callers build it from a raw number, from the three parts, or by
 * parsing text like 010_000_00042, and ToString produces the same shape. All comparisons, equality
 * and hashing run on Value. Changing a part through a Set method yields a new object.
 */
using System;

namespace SolteRex
{
    public sealed class PvPScheduleId : ICloneable, IComparable<PvPScheduleId>, IEquatable<PvPScheduleId>, IEquatable<uint>
    {
        /// <summary>
        /// Assigned only in constructors, so a PvPScheduleId never changes after it is created.
        /// </summary>
        public uint Value { get; private set; }

        public PvPScheduleId()
        {
            this.Value = 0;
        }

        public PvPScheduleId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new PvPScheduleId(this.Value);
        }

        public override string ToString()
        {
            // Padding to 3, 3 and 5 digits gives fixed 13-character output. For example, Value
            // 0x0A00002A prints as 010_000_00042.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(PvPScheduleId o)
        {
            // Returning 1 for null places null before every instance. Since the packing puts Upper
            // highest, numeric order equals field-by-field order.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(PvPScheduleId x,PvPScheduleId y)
        {
            // With x not null, this defers to CompareTo. With x null, x < y is true exactly when y
            // is an instance.
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(PvPScheduleId x,PvPScheduleId y)
        {
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(PvPScheduleId x,PvPScheduleId y)
        {
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(PvPScheduleId x,PvPScheduleId y)
        {
            // A null y makes x >= y true for any x, consistent with null being the least value.
            if (object.ReferenceEquals(y, null)) return (true);
            return (y.CompareTo(x) <= 0);
        }

        public override int GetHashCode()
        {
            return (this.Value.GetHashCode());
        }

        public override bool Equals(object o)
        {
            // Other types, including a boxed uint, arrive as null and are reported unequal.
            return (this.Equals(o as PvPScheduleId));
        }
        
        public bool Equals(PvPScheduleId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(PvPScheduleId x,PvPScheduleId y)
        {
            // The ReferenceEquals test first catches identical references and two nulls. The
            // remaining clauses require both operands to be present with matching Values.
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(PvPScheduleId x,PvPScheduleId y)
        {
            return (!(x == y));
        }
        
        public bool Equals(uint x)
        {
            return (this.Value.Equals(x));
        }

        public static bool operator ==(PvPScheduleId x,uint y)
        {
            return !object.ReferenceEquals(x, null) && (x.Value == y);
        }
        
        public static bool operator !=(PvPScheduleId x,uint y)
        {
            return (!(x == y));
        }

        public static bool operator ==(uint x,PvPScheduleId y)
        {
            // When y is null the result is false, so a null id matches no number.
            return !object.ReferenceEquals(y, null) && (x == y.Value);
        }
        
        public static bool operator !=(uint x,PvPScheduleId y)
        {
            return (!(x == y));
        }

        public static explicit operator PvPScheduleId(uint x)
        {
            return (new PvPScheduleId(x));
        }
        
        public static explicit operator uint(PvPScheduleId x)
        {
            // Reading x.Value on a null reference throws NullReferenceException.
            return (x.Value);
        }
        
        public PvPScheduleId(uint upper,uint middle,uint lower)
            : this()
        {
            // For example, (10, 0, 42) packs to 0x0A00002A. An oversized part loses its high bits
            // to the mask instead of corrupting a neighbouring field.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static PvPScheduleId Parse(string id)
        {
            PvPScheduleId result;
            // Malformed text and oversized fields both end in this FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out PvPScheduleId result)
        {
            result = null;
            if (id == null || id.Length != 13)
                return (false);
            if (id[3] != '_' || id[7] != '_')
                return (false);
            uint value0,value1,value2;
            if (!StringParser.TryParse(id,0,3,out value0)) return (false);
            if (!StringParser.TryParse(id,4,3,out value1)) return (false);
            if (!StringParser.TryParse(id,8,5,out value2)) return (false);
            // This check rejects fields the digit slots allow but the bit widths cannot hold, such
            // as 65536 in the last five digits.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new PvPScheduleId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        public PvPScheduleId SetUpper(uint value) { return (new PvPScheduleId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public PvPScheduleId SetMiddle(uint value) { return (new PvPScheduleId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public PvPScheduleId SetLower(uint value) { return (new PvPScheduleId(this.Upper,this.Middle,value)); }
    }
}
