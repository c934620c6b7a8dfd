/*
 * Treats one 32-bit number as an immutable id made of three fields: 8 bits of Upper in bits 24–31,
 * 8 bits of Middle in bits 16–23 and 16 bits of Lower in bits 0–15. The three-part constructor
 * packs the fields and the properties unpack them. ToString and TryParse convert between that
 * packing and text such as 001_002_00003. Ordering, hashing and equality all use the raw Value.
 */
using System;

namespace SolteRex
{
    public sealed class CharShapeId : ICloneable, IComparable<CharShapeId>, IEquatable<CharShapeId>, IEquatable<uint>
    {
        /// <summary>
        /// Only constructors assign Value, so an instance never changes once built.
        /// </summary>
        public uint Value { get; private set; }

        public CharShapeId()
        {
            this.Value = 0;
        }

        public CharShapeId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new CharShapeId(this.Value);
        }

        public override string ToString()
        {
            // Upper and Middle are at most 255 and Lower at most 65535, so the text is always 13
            // characters long and TryParse accepts it. For example, Value 0x01020003 prints as
            // 001_002_00003.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(CharShapeId o)
        {
            // Null counts as smaller than any instance. Because Upper sits in the highest bits,
            // comparing raw Values orders ids by Upper, then Middle, then Lower.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(CharShapeId x,CharShapeId y)
        {
            // These operators treat null as the least value. null < null is false, and null < x is
            // true for any instance x.
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(CharShapeId x,CharShapeId y)
        {
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(CharShapeId x,CharShapeId y)
        {
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(CharShapeId x,CharShapeId y)
        {
            if (object.ReferenceEquals(y, null)) return (true);
            return (y.CompareTo(x) <= 0);
        }

        public override int GetHashCode()
        {
            return (this.Value.GetHashCode());
        }

        public override bool Equals(object o)
        {
            // The as cast gives null for every other type, a boxed uint included, so this overload
            // returns false even where Equals(uint) returns true.
            return (this.Equals(o as CharShapeId));
        }
        
        public bool Equals(CharShapeId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(CharShapeId x,CharShapeId y)
        {
            // ReferenceEquals makes two nulls equal, and a single null never equals an instance.
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(CharShapeId x,CharShapeId y)
        {
            return (!(x == y));
        }
        
        public bool Equals(uint x)
        {
            return (this.Value.Equals(x));
        }

        public static bool operator ==(CharShapeId x,uint y)
        {
            return !object.ReferenceEquals(x, null) && (x.Value == y);
        }
        
        public static bool operator !=(CharShapeId x,uint y)
        {
            return (!(x == y));
        }

        public static bool operator ==(uint x,CharShapeId y)
        {
            return !object.ReferenceEquals(y, null) && (x == y.Value);
        }
        
        public static bool operator !=(uint x,CharShapeId y)
        {
            return (!(x == y));
        }

        public static explicit operator CharShapeId(uint x)
        {
            return (new CharShapeId(x));
        }
        
        public static explicit operator uint(CharShapeId x)
        {
            // This reads x.Value directly, so converting a null reference throws
            // NullReferenceException.
            return (x.Value);
        }
        
        public CharShapeId(uint upper,uint middle,uint lower)
            : this()
        {
            // Each field is masked before it is shifted, so oversized input loses its high bits
            // and never spills into the next field. For example, (1, 2, 3) packs to 0x01020003.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static CharShapeId Parse(string id)
        {
            CharShapeId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out CharShapeId result)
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
            // Three digits can reach 999 and five can reach 99999, so text such as 256_000_00000
            // is rejected here. Without this check, the constructor's masks would wrap it
            // silently.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new CharShapeId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        /// <summary>
        /// This goes through the packing constructor, so SetUpper(300) stores 300 &amp; 0xFF = 44.
        /// The current instance is left unchanged.
        /// </summary>
        public CharShapeId SetUpper(uint value) { return (new CharShapeId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public CharShapeId SetMiddle(uint value) { return (new CharShapeId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public CharShapeId SetLower(uint value) { return (new CharShapeId(this.Upper,this.Middle,value)); }
    }
}
