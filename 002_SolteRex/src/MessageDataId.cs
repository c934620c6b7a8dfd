/*
 * Packs three numeric fields into one 32-bit Value: the upper field in bits 24-31, the middle
 * field in bits 16-23 and the lower field in bits 0-15. The fields are written as the 13-character
 * text "UUU_MMM_LLLLL". TryParse reads that text back, range-checks each field and passes the
 * fields to the three-part constructor, which does the packing; Upper, Middle and Lower extract
 * the same bits. The Set methods return a new instance. Because the upper field sits highest,
 * sorting by Value orders by upper, then middle, then lower.
 */
using System;

namespace SolteRex
{
    public sealed partial class MessageDataId : ICloneable, IComparable<MessageDataId>, IEquatable<MessageDataId>
    {
        public uint Value { get; private set; }

        public MessageDataId()
        {
            Value = 0;
        }

        public MessageDataId(uint x)
        {
            Value = x;
        }

        public object Clone()
        {
            return new MessageDataId(Value);
        }

        public override string ToString()
        {
            // Widths 3, 3 and 5 fit the largest field values 255, 255 and 65535, so the output has
            // 13 characters and matches the layout TryParse expects. For example, fields 1, 2 and
            // 3 give Value 16908291 and the text "001_002_00003".
            return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
        }

        public int CompareTo(MessageDataId o)
        {
            if (ReferenceEquals(o, null)) {
                return 1;
            }
            // Comparing the packed Value gives the same order as comparing upper, middle and lower
            // in turn.
            return Value.CompareTo(o.Value);
        }

        public static bool operator <(MessageDataId x, MessageDataId y)
        {
            if (ReferenceEquals(x, null)) {
                return !ReferenceEquals(y, null);
            } else {
                return x.CompareTo(y) < 0;
            }
        }

        public static bool operator <=(MessageDataId x, MessageDataId y)
        {
            if (ReferenceEquals(x, null)) {
                return true;
            } else {
                return x.CompareTo(y) <= 0;
            }
        }

        public static bool operator >(MessageDataId x, MessageDataId y)
        {
            if (ReferenceEquals(y, null)) {
                return !ReferenceEquals(x, null);
            } else {
                return y.CompareTo(x) < 0;
            }
        }

        public static bool operator >=(MessageDataId x, MessageDataId y)
        {
            if (ReferenceEquals(y, null)) {
                return true;
            } else {
                return y.CompareTo(x) <= 0;
            }
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override bool Equals(object o)
        {
            return Equals(o as MessageDataId);
        }

        public bool Equals(MessageDataId o)
        {
            if (ReferenceEquals(o, null)) {
                return false;
            }
            return Value.Equals(o.Value);
        }

        public static bool operator ==(MessageDataId x, MessageDataId y)
        {
            if (ReferenceEquals(x, y)) {
                return true;
            } else if (ReferenceEquals(x, null)) {
                return false;
            } else if (ReferenceEquals(y, null)) {
                return false;
            }
            return x.Value == y.Value;
        }

        public static bool operator !=(MessageDataId x, MessageDataId y)
        {
            return !(x == y);
        }

        public static explicit operator MessageDataId(uint x)
        {
            return new MessageDataId(x);
        }

        public static explicit operator uint(MessageDataId x)
        {
            return x.Value;
        }
    }

    public sealed partial class MessageDataId
    {
        /// <summary>
        /// Each part is masked before shifting, so out-of-range input is truncated rather than
        /// rejected; for example, an upper value of 300 keeps only its low 8 bits and becomes 44.
        /// </summary>
        public MessageDataId(uint upper, uint middle, uint lower)
        {
            Value =
                ((upper & 0x000000FFU) << 24) |
                ((middle & 0x000000FFU) << 16) |
                (lower & 0x0000FFFFU);
        }

        /// <summary>
        /// Every TryParse failure, including a null id or a misplaced underscore, raises this same
        /// FormatException.
        /// </summary>
        public static MessageDataId Parse(string id)
        {
            MessageDataId result;
            if (!TryParse(id, out result)) {
                throw new FormatException("too large values");
            }
            return result;
        }

        public static bool TryParse(string id, out MessageDataId result)
        {
            result = null;
            // A null id fails. Digits go at 0-2, 4-6 and 8-12, with underscores at 3 and 7.
            if (id == null || id.Length != 13) {
                return false;
            }
            if (id[3] != '_' || id[7] != '_') {
                return false;
            }
            uint upper;
            // Each field is parsed separately from its own start position and width.
            if (!StringParser.TryParse(id, 0, 3, out upper)) {
                return false;
            }
            uint middle;
            if (!StringParser.TryParse(id, 4, 3, out middle)) {
                return false;
            }
            uint lower;
            if (!StringParser.TryParse(id, 8, 5, out lower)) {
                return false;
            }
            // Three digits can reach 999 and five can reach 99999, past what the fields hold.
            // Rejecting such values here stops the constructor's masks from silently truncating
            // them, so "300_000_00000" fails instead of becoming upper 44.
            if (upper > 0xff || middle > 0xff || lower > 0xffff) {
                return false;
            }
            result = new MessageDataId(upper, middle, lower);
            return true;
        }

        /// <summary>
        /// The field is shifted down to bit 0 and masked; for Value 16908291 (0x01020003) this
        /// yields 1.
        /// </summary>
        public uint Upper { get { return (Value >> 24) & 0x000000FFU; } }

        /// <summary>
        /// value goes through the masking constructor, so there is no range check, and this
        /// instance is left unchanged.
        /// </summary>
        public MessageDataId SetUpper(uint value)
        {
            return new MessageDataId(value, Middle, Lower);
        }

        public uint Middle { get { return (Value >> 16) & 0x000000FFU; } }

        public MessageDataId SetMiddle(uint value)
        {
            return new MessageDataId(Upper, value, Lower);
        }

        /// <summary>
        /// No shift is needed because this field already starts at bit 0.
        /// </summary>
        public uint Lower { get { return Value & 0x0000FFFFU; } }

        public MessageDataId SetLower(uint value)
        {
            return new MessageDataId(Upper, Middle, value);
        }
    }
}
