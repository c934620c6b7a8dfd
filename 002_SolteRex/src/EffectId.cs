/*
 * Holds an effect id as one uint split into an 8-bit Upper (bits 24–31), an 8-bit Middle (bits
 * 16–23) and a 16-bit Lower (bits 0–15). Instances are built from a raw uint, from the three
 * fields, or from 13-character text through TryParse. ToString writes that same text back, so the
 * two round-trip. Equality, hashing and ordering all work on Value, and the Set methods hand back
 * new objects.
 */
using System;

namespace SolteRex
{
    public sealed class EffectId : ICloneable, IComparable<EffectId>, IEquatable<EffectId>, IEquatable<uint>
    {
        /// <summary>
        /// Value has a private setter, and only constructors write it.
        /// </summary>
        public uint Value { get; private set; }

        public EffectId()
        {
            this.Value = 0;
        }

        public EffectId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new EffectId(this.Value);
        }

        public override string ToString()
        {
            // Zero-padding fixes the width: Value 0x0300000C gives 003_000_00012, and the default
            // instance gives 000_000_00000.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(EffectId o)
        {
            // A non-null id always ranks above null. Otherwise, Upper holds the most significant
            // bits, so comparing by Value means comparing Upper first, then Middle, then Lower.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(EffectId x,EffectId y)
        {
            // Null ranks lowest in all four operators. For example, x <= null is false for an
            // instance x, and null >= null is true.
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(EffectId x,EffectId y)
        {
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(EffectId x,EffectId y)
        {
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(EffectId x,EffectId y)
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
            // Any argument that is not an EffectId, a boxed uint among them, becomes null here and
            // compares unequal.
            return (this.Equals(o as EffectId));
        }
        
        public bool Equals(EffectId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(EffectId x,EffectId y)
        {
            // Both operands null gives true through ReferenceEquals, and exactly one null gives
            // false.
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(EffectId x,EffectId y)
        {
            return (!(x == y));
        }
        
        public bool Equals(uint x)
        {
            return (this.Value.Equals(x));
        }

        public static bool operator ==(EffectId x,uint y)
        {
            // A null EffectId never equals any uint, so null != 0u is true.
            return !object.ReferenceEquals(x, null) && (x.Value == y);
        }
        
        public static bool operator !=(EffectId x,uint y)
        {
            return (!(x == y));
        }

        public static bool operator ==(uint x,EffectId y)
        {
            return !object.ReferenceEquals(y, null) && (x == y.Value);
        }
        
        public static bool operator !=(uint x,EffectId y)
        {
            return (!(x == y));
        }

        public static explicit operator EffectId(uint x)
        {
            return (new EffectId(x));
        }
        
        public static explicit operator uint(EffectId x)
        {
            // Converting a null reference throws NullReferenceException, because x.Value is read
            // without a check.
            return (x.Value);
        }
        
        public EffectId(uint upper,uint middle,uint lower)
            : this()
        {
            // Masking keeps each field inside its own bits. An upper of 0x1FF keeps only 0xFF, and
            // (255, 255, 65535) packs to 0xFFFFFFFF.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static EffectId Parse(string id)
        {
            EffectId result;
            // A wrong length, a misplaced separator or an out-of-range field all surface as this
            // FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out EffectId result)
        {
            result = null;
            // A null id fails before any other check. The layout is
            // digits at 0–2, '_' at 3, digits at 4–6, '_' at 7, and digits at 8–12.
            if (id == null || id.Length != 13)
                return (false);
            if (id[3] != '_' || id[7] != '_')
                return (false);
            uint value0,value1,value2;
            if (!StringParser.TryParse(id,0,3,out value0)) return (false);
            if (!StringParser.TryParse(id,4,3,out value1)) return (false);
            if (!StringParser.TryParse(id,8,5,out value2)) return (false);
            // Each slot holds more digits than its field needs (up to 999 and 99999), so this
            // check keeps 300_000_00000 from being wrapped by the masks.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new EffectId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        public EffectId SetUpper(uint value) { return (new EffectId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public EffectId SetMiddle(uint value) { return (new EffectId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public EffectId SetLower(uint value) { return (new EffectId(this.Upper,this.Middle,value)); }
    }
}
