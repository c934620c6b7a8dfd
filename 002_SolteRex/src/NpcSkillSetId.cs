/*
 * Stores an NPC skill-set id as a uint carrying three packed fields: Upper in the top 8 bits,
 * Middle in the next 8 and Lower in the low 16. Text conversion uses the fixed form UUU_MMM_LLLLL,
 * and TryParse refuses anything else. Ordering, equality and hashing all go through Value. There
 * are no overloads that take a bare uint, so comparisons against a number go through Value or an
 * explicit cast.
 */
using System;

namespace SolteRex
{
    public sealed class NpcSkillSetId : ICloneable, IComparable<NpcSkillSetId>, IEquatable<NpcSkillSetId>
    {
        /// <summary>
        /// Nothing outside the constructors writes Value, so instances act as immutable values.
        /// </summary>
        public uint Value { get; private set; }

        public NpcSkillSetId()
        {
            this.Value = 0;
        }

        public NpcSkillSetId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new NpcSkillSetId(this.Value);
        }

        public override string ToString()
        {
            // With 3, 3 and 5 digits matching the field limits of 255, 255 and 65535, the text
            // always has 13 characters. For example, 0x00010000 prints as 000_001_00000.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(NpcSkillSetId o)
        {
            // Null sorts first. Because the fields are packed from most to least significant,
            // Value order matches field-by-field order.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(NpcSkillSetId x,NpcSkillSetId y)
        {
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(NpcSkillSetId x,NpcSkillSetId y)
        {
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(NpcSkillSetId x,NpcSkillSetId y)
        {
            // For y not null, x > y holds when y.CompareTo(x) is negative. A null y makes the
            // result true only for an instance x.
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(NpcSkillSetId x,NpcSkillSetId y)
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
            // The as cast turns a different type into null, which the next overload reports as
            // unequal.
            return (this.Equals(o as NpcSkillSetId));
        }
        
        public bool Equals(NpcSkillSetId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(NpcSkillSetId x,NpcSkillSetId y)
        {
            // Two null references compare equal, and null against an instance compares unequal.
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(NpcSkillSetId x,NpcSkillSetId y)
        {
            return (!(x == y));
        }

        public static explicit operator NpcSkillSetId(uint x)
        {
            return (new NpcSkillSetId(x));
        }
        
        public static explicit operator uint(NpcSkillSetId x)
        {
            // A null x throws NullReferenceException, since Value is read directly.
            return (x.Value);
        }
        
        public NpcSkillSetId(uint upper,uint middle,uint lower)
            : this()
        {
            // Overlarge parts are masked rather than rejected. For example, a lower of 0x12345
            // keeps only 0x2345.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static NpcSkillSetId Parse(string id)
        {
            NpcSkillSetId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out NpcSkillSetId result)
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
            // TryParse needs this range check because the digit slots allow up to 999 and 99999,
            // beyond what the masks keep.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new NpcSkillSetId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        /// <summary>
        /// This returns a fresh instance built through the masking constructor. The receiver keeps
        /// its old Value.
        /// </summary>
        public NpcSkillSetId SetUpper(uint value) { return (new NpcSkillSetId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public NpcSkillSetId SetMiddle(uint value) { return (new NpcSkillSetId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public NpcSkillSetId SetLower(uint value) { return (new NpcSkillSetId(this.Upper,this.Middle,value)); }
    }
}
