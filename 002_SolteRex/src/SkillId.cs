/*
 * Packs a skill id into a uint with an 8-bit Upper (bits 24–31), an 8-bit Middle (bits 16–23) and
 * a 16-bit Lower (bits 0–15). Construction from parts masks each field, and the properties shift
 * and mask to read them back. Text conversion uses the 13-character UUU_MMM_LLLLL form. Equality,
 * hashing and ordering depend only on Value, and no overloads accept a bare uint.
 */
using System;

namespace SolteRex
{
    public sealed class SkillId : ICloneable, IComparable<SkillId>, IEquatable<SkillId>
    {
        /// <summary>
        /// Only constructors assign this, so a SkillId is immutable once built.
        /// </summary>
        public uint Value { get; private set; }

        public SkillId()
        {
            this.Value = 0;
        }

        public SkillId(uint x)
        {
            this.Value = x;
        }

        public object Clone()
        {
            return new SkillId(this.Value);
        }

        public override string ToString()
        {
            // Fields at most 255, 255 and 65535 always fill exactly 3, 3 and 5 digits. For
            // example, 0x01000001 prints as 001_000_00001.
            return string.Format("{0:000}_{1:000}_{2:00000}",this.Upper,this.Middle,this.Lower);
        }

        public int CompareTo(SkillId o)
        {
            // Null is placed below every SkillId. Otherwise the packed Value decides, which is
            // equivalent to comparing Upper, Middle and Lower in turn.
            if (object.ReferenceEquals(o, null)) return (1);
            return (this.Value.CompareTo(o.Value));
        }

        public static bool operator <(SkillId x,SkillId y)
        {
            // All four operators rank null lowest. For example, null < null and null > null are
            // both false.
            if (!object.ReferenceEquals(x, null)) return (x.CompareTo(y) < 0);
            return (!object.ReferenceEquals(y, null));
        }

        public static bool operator <=(SkillId x,SkillId y)
        {
            if (object.ReferenceEquals(x, null)) return (true);
            return (x.CompareTo(y) <= 0);
        }

        public static bool operator >(SkillId x,SkillId y)
        {
            if (!object.ReferenceEquals(y, null)) return (y.CompareTo(x) < 0);
            return (!object.ReferenceEquals(x, null));
        }

        public static bool operator >=(SkillId x,SkillId y)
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
            return (this.Equals(o as SkillId));
        }
        
        public bool Equals(SkillId o)
        {
            if (!object.ReferenceEquals(o, null)) return (this.Value.Equals(o.Value));
            return (false);
        }

        public static bool operator ==(SkillId x,SkillId y)
        {
            // ReferenceEquals handles identical references and the both-null case before Values
            // are compared.
            return object.ReferenceEquals(x, y) || (!object.ReferenceEquals(x, null) && !object.ReferenceEquals(y, null) && (x.Value == y.Value));
        }
        
        public static bool operator !=(SkillId x,SkillId y)
        {
            return (!(x == y));
        }

        public static explicit operator SkillId(uint x)
        {
            return (new SkillId(x));
        }
        
        public static explicit operator uint(SkillId x)
        {
            // x.Value is read unchecked, so a null SkillId throws NullReferenceException.
            return (x.Value);
        }
        
        public SkillId(uint upper,uint middle,uint lower)
            : this()
        {
            // Masking drops excess bits. For example, a lower of 70000 (0x11170) keeps only
            // 0x1170.
            this.Value = ((((upper & 0xFF) << 24)) | (((middle & 0xFF) << 16)) | ((lower & 0xFFFF)));
        }

        public static SkillId Parse(string id)
        {
            SkillId result;
            if (!TryParse(id, out result)) throw new FormatException("too large values");
            return (result);
        }

        public static bool TryParse(string id,out SkillId result)
        {
            result = null;
            // A null id returns false before Length is read.
            if (id == null || id.Length != 13)
                return (false);
            if (id[3] != '_' || id[7] != '_')
                return (false);
            uint value0,value1,value2;
            if (!StringParser.TryParse(id,0,3,out value0)) return (false);
            if (!StringParser.TryParse(id,4,3,out value1)) return (false);
            if (!StringParser.TryParse(id,8,5,out value2)) return (false);
            // The slots admit 999 and 99999, so fields too wide for 8 or 16 bits are rejected here
            // rather than wrapped by the masks.
            if (value0 > 0xFF || value1 > 0xFF || value2 > 0xFFFF) return (false);
            result = (new SkillId(value0,value1,value2));
            return (true);
        }

        public uint Upper { get { return ((this.Value)>>24)&0xFF; } }
        /// <summary>
        /// Builds a new SkillId through the masking constructor and leaves this one unchanged.
        /// </summary>
        public SkillId SetUpper(uint value) { return (new SkillId(value,this.Middle,this.Lower)); }
        public uint Middle { get { return ((this.Value)>>16)&0xFF; } }
        public SkillId SetMiddle(uint value) { return (new SkillId(this.Upper,value,this.Lower)); }
        public uint Lower { get { return (this.Value)&0xFFFF; } }
        public SkillId SetLower(uint value) { return (new SkillId(this.Upper,this.Middle,value)); }
    }
}
