/*
 * Represents a PvP map-set id as a single uint whose bits hold three fields: an 8-bit Upper
 * (24–31), an 8-bit Middle (16–23) and a 16-bit Lower (0–15). The three-field constructor and the
 * Upper, Middle and Lower properties pack and unpack those bits. ToString and TryParse map them to
 * and from 13-character text. Comparisons, equality and hashing work on Value alone, and the Set
 * methods build new instances.
 */
using System;

namespace SolteRex
{
    public sealed class PvPMapSetId : ICloneable, IComparable<PvPMapSetId>, IEquatable<PvPMapSetId>, IEquatable<uint>
    {
        /// <summary>
        /// Value is written only in constructors, so an instance keeps one value for its lifetime.
        /// </summary>
        public uint Value { get; private set; }

        public PvPMapSetId()
        {
            this.Value = 0;
        }

        public PvPMapSetId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new PvPMapSetId(this.Value);
        }

        public override string ToString()
        {
            // The widest fields, 255 and 65535, still fit their 3 and 5 digits, so every Value
            // prints in a form TryParse reads back. For example, 0x02050064 gives 002_005_00100.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(PvPMapSetId o)
        {
            // Null is treated as the smallest id. Value order equals ordering by Upper, Middle,
            // Lower, because Upper occupies the highest bits.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(PvPMapSetId x,PvPMapSetId y)
        {
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(PvPMapSetId x,PvPMapSetId y)
        {
            // When x is null, x <= y is true whatever y is. Otherwise a null y gives false,
            // because CompareTo returns 1.
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(PvPMapSetId x,PvPMapSetId y)
        {
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(PvPMapSetId x,PvPMapSetId y)
        {
            if (object.ReferenceEquals(y, null)) return (true);
            return (y.CompareTo(x) <= 0);
        }

        public override int GetHashCode()
        {
            // Hashing Value keeps equal ids in the same hash bucket, matching Equals.
            return (this.Value.GetHashCode());
        }

        public override bool Equals(object o)
        {
            // A boxed uint or any other non-PvPMapSetId object becomes null here, so this overload
            // returns false for it.
            return (this.Equals(o as PvPMapSetId));
        }
        
        public bool Equals(PvPMapSetId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(PvPMapSetId x,PvPMapSetId y)
        {
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(PvPMapSetId x,PvPMapSetId y)
        {
            return (!(x == y));
        }
        
        public bool Equals(uint x)
        {
            return (this.Value.Equals(x));
        }

        public static bool operator ==(PvPMapSetId x,uint y)
        {
            // A null id never equals any uint.
            return !object.ReferenceEquals(x, null) && (x.Value == y);
        }
        
        public static bool operator !=(PvPMapSetId x,uint y)
        {
            return (!(x == y));
        }

        public static bool operator ==(uint x,PvPMapSetId y)
        {
            return !object.ReferenceEquals(y, null) && (x == y.Value);
        }
        
        public static bool operator !=(uint x,PvPMapSetId y)
        {
            return (!(x == y));
        }

        public static explicit operator PvPMapSetId(uint x)
        {
            return (new PvPMapSetId(x));
        }
        
        public static explicit operator uint(PvPMapSetId x)
        {
            // Reads Value without a null check, so a null argument throws NullReferenceException.
            return (x.Value);
        }
        
        public PvPMapSetId(uint upper,uint middle,uint lower)
            : this()
        {
            // The masks cap upper and middle at 0xFF and lower at 0xFFFF before the fields are
            // combined, so no field overwrites another.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static PvPMapSetId Parse(string id)
        {
            PvPMapSetId result;
            // This throws whenever TryParse returns false, whether for shape or for range.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out PvPMapSetId result)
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
            // Three-digit and five-digit slots can reach 999 and 99999. Text like 000_999_00000 is
            // refused here rather than being wrapped by the masks.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new PvPMapSetId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        public PvPMapSetId SetUpper(uint value) { return (new PvPMapSetId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public PvPMapSetId SetMiddle(uint value) { return (new PvPMapSetId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public PvPMapSetId SetLower(uint value) { return (new PvPMapSetId(this.Upper,this.Middle,value)); }
    }
}
