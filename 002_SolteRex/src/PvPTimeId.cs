/*
 * Models a PvP time id as a uint packing three fields, with 8 bits of Upper at the top, 8 bits of
 * Middle below it and 16 bits of Lower at the bottom. The three-argument constructor, the field
 * properties and the Set methods move between the packed form and the parts. ToString and TryParse
 * move between the packed form and 13-character text. Ordering and equality use only Value.
 */
using System;

namespace SolteRex
{
    public sealed class PvPTimeId : ICloneable, IComparable<PvPTimeId>, IEquatable<PvPTimeId>, IEquatable<uint>
    {
        /// <summary>
        /// A private setter used only by constructors makes each instance immutable.
        /// </summary>
        public uint Value { get; private set; }

        public PvPTimeId()
        {
            this.Value = 0;
        }

        public PvPTimeId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new PvPTimeId(this.Value);
        }

        public override string ToString()
        {
            // Each field fits its padded width, so the output is always 13 characters. For
            // example, 0xFF00FFFF prints as 255_000_65535.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(PvPTimeId o)
        {
            // A null argument sorts below this instance. Comparing packed Values gives the same
            // order as comparing Upper, then Middle, then Lower.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(PvPTimeId x,PvPTimeId y)
        {
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(PvPTimeId x,PvPTimeId y)
        {
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(PvPTimeId x,PvPTimeId y)
        {
            // When y is present, x > y means y compares lower than x. When y is null, the result
            // is true just for a non-null x.
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(PvPTimeId x,PvPTimeId y)
        {
            // With null as the least value, anything is >= null, including null itself.
            if (object.ReferenceEquals(y, null)) return (true);
            return (y.CompareTo(x) <= 0);
        }

        public override int GetHashCode()
        {
            return (this.Value.GetHashCode());
        }

        public override bool Equals(object o)
        {
            // Because of the as cast, a boxed uint or any unrelated object compares unequal here.
            return (this.Equals(o as PvPTimeId));
        }
        
        public bool Equals(PvPTimeId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(PvPTimeId x,PvPTimeId y)
        {
            // Two null references are equal, and a null never equals an instance.
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(PvPTimeId x,PvPTimeId y)
        {
            return (!(x == y));
        }
        
        public bool Equals(uint x)
        {
            return (this.Value.Equals(x));
        }

        public static bool operator ==(PvPTimeId x,uint y)
        {
            // Returns false for a null id, so the != overload returns true in that case.
            return !object.ReferenceEquals(x, null) && (x.Value == y);
        }
        
        public static bool operator !=(PvPTimeId x,uint y)
        {
            return (!(x == y));
        }

        public static bool operator ==(uint x,PvPTimeId y)
        {
            return !object.ReferenceEquals(y, null) && (x == y.Value);
        }
        
        public static bool operator !=(uint x,PvPTimeId y)
        {
            return (!(x == y));
        }

        public static explicit operator PvPTimeId(uint x)
        {
            return (new PvPTimeId(x));
        }
        
        public static explicit operator uint(PvPTimeId x)
        {
            // There is no null check, so converting null throws NullReferenceException.
            return (x.Value);
        }
        
        public PvPTimeId(uint upper,uint middle,uint lower)
            : this()
        {
            // The masks mean (256, 0, 0) packs to 0, because upper's ninth bit is dropped.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static PvPTimeId Parse(string id)
        {
            PvPTimeId result;
            // Every kind of TryParse failure is turned into this FormatException.
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out PvPTimeId result)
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
            // Digit slots allow up to 999 and 99999, so this is where fields wider than 8 or 16
            // bits are refused.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new PvPTimeId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        public PvPTimeId SetUpper(uint value) { return (new PvPTimeId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public PvPTimeId SetMiddle(uint value) { return (new PvPTimeId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public PvPTimeId SetLower(uint value) { return (new PvPTimeId(this.Upper,this.Middle,value)); }
    }
}
