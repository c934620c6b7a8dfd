namespace SolteRex {
	/// @~english @brief Message data sheet name. @~japanese @brief メッセージデータシート名。
	public sealed class MessageDataSheetName : System.ICloneable, System.IComparable<MessageDataSheetName>, System.IEquatable<MessageDataSheetName> {

		/// Raw value. @copydoc Garvoria::NS::MessageDataSheetName::Value
		public int Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::MessageDataSheetName::MessageDataSheetName() @~japanese @copydoc Garvoria::NS::MessageDataSheetName::MessageDataSheetName()
		public MessageDataSheetName() {
			this.Value = 0;
		}

		/// @~english @copydoc Garvoria::NS::MessageDataSheetName::MessageDataSheetName(int) @~japanese @copydoc Garvoria::NS::MessageDataSheetName::MessageDataSheetName(int)
		public MessageDataSheetName(int x) {
			// Any int is accepted here, including values whose bytes fall outside the range Parse
			// allows.
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::MessageDataSheetName::Clone
		public object Clone() {
			return new MessageDataSheetName(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::MessageDataSheetName::ToString
		public override string ToString() {
			// Converted to uint so that the right shifts below fill with zeros, even when the top
			// bit of Value is set.
			uint x = (uint)Value;
			char[] r = new char[4];
			// Byte 0 becomes the first character, matching the order Parse writes them in. The &&
			// chain stops at the first byte outside the accepted range. That slot keeps its raw
			// low byte, and any later slots keep the array's default '\0'.
			if (TryCreateFourCCChar(x, out r[0]) && TryCreateFourCCChar(x >> 8, out r[1]) && TryCreateFourCCChar(x >> 16, out r[2]) && TryCreateFourCCChar(x >> 24, out r[3])) {
				return new string(r);
			} else {
				// Only the characters before the first rejected slot go into the text.
				int n = 0;
				while (n < 4 && ' ' <= r[n] && r[n] <= '\x7f') {
					++n;
				}
				return new string(r, 0, n);
			}
		}

		private bool TryCreateFourCCChar(uint value, out char result) {
			// Keeps only the low eight bits; the caller's shift decides which byte this is. result
			// is written even when false is returned.
			result = (char)(value & 0xFFu);
			if (result < ' ' || '\x7f' < result) {
				return false;
			}
			return true;
		}

		/// Compares another one. @copydoc Garvoria::NS::MessageDataSheetName::operator<(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public int CompareTo(MessageDataSheetName o) {
			// A non-null instance ranks above null, the same ordering the operators below use.
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::MessageDataSheetName::operator<(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public static bool operator <(MessageDataSheetName x, MessageDataSheetName y) {
			// Null sorts before every non-null value. With two nulls, < is false.
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::MessageDataSheetName::operator<(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public static bool operator <=(MessageDataSheetName x, MessageDataSheetName y) {
			// A null left operand is <= anything, including another null.
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::MessageDataSheetName::operator<(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public static bool operator >(MessageDataSheetName x, MessageDataSheetName y) {
			// Written as the mirror of <, so a non-null x is greater than a null y, and two nulls
			// give false.
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::MessageDataSheetName::operator<(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public static bool operator >=(MessageDataSheetName x, MessageDataSheetName y) {
			// A null right operand makes >= true, even when x is null as well.
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Gets hash code. @copydoc Garvoria::NS::MessageDataSheetName::GetHashCode
		public override int GetHashCode() {
			// Hashes only Value, which is all Equals compares, so equal instances hash alike.
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::MessageDataSheetName::Equals
		public override bool Equals(object o) {
			// as yields null for any other type, including a different wrapper holding the same
			// number. Such calls therefore return false.
			return Equals(o as MessageDataSheetName);
		}

		/// Equality test. @copydoc Garvoria::NS::MessageDataSheetName::Equals
		public bool Equals(MessageDataSheetName o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::MessageDataSheetName::operator==(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public static bool operator ==(MessageDataSheetName x, MessageDataSheetName y) {
			// ReferenceEquals covers the both-null and same-instance cases. Writing == null here
			// would call this operator again and recurse.
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			// Reached only with two non-null operands, so reading Value cannot throw.
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::MessageDataSheetName::operator==(const Garvoria::NS::MessageDataSheetName&, const Garvoria::NS::MessageDataSheetName&)
		public static bool operator !=(MessageDataSheetName x, MessageDataSheetName y) {
			return !(x == y);
		}

		/// Special cast operator. @copydoc Garvoria::NS::MessageDataSheetName::operator Garvoria::NS::MessageDataSheetName(int)
		public static explicit operator MessageDataSheetName(int x) {
			return new MessageDataSheetName(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::MessageDataSheetName::operator int
		public static explicit operator int(MessageDataSheetName x) {
			// A null argument throws NullReferenceException; null is not mapped to zero.
			return x.Value;
		}

		/// @~english @copydoc Garvoria::NS::MessageDataSheetName::MessageDataSheetName(const std::string&) @~japanese @copydoc Garvoria::NS::MessageDataSheetName::MessageDataSheetName(const std::string&)
		public MessageDataSheetName(string id) {
			// Follows Parse's rules and throws the same exceptions.
			Value = Parse(id).Value;
		}

		/// @~english @copydoc Garvoria::NS::MessageDataSheetName::Parse(const std::string&) @~japanese @copydoc Garvoria::NS::MessageDataSheetName::Parse(const std::string&)
		public static MessageDataSheetName Parse(string id) {
			// id must not be null. Reading Length on null throws NullReferenceException rather
			// than FormatException.
			if (id.Length > 4) {
				throw new System.FormatException("id string too long");
			}
			int value = 0;
			// An empty id skips the loop and yields Value 0, the same as the default constructor.
			for (int i = 0; i < id.Length; ++i) {
				// Accepts 0x20 through 0x7F inclusive, the same range that TryCreateFourCCChar
				// accepts.
				if (id[i] < ' ' || '\x7f' < id[i]) {
					throw new System.FormatException("character out of range");
				}
				// Character i goes into byte i, with the first character lowest. "AB" gives 0x41 |
				// 0x42 << 8 = 0x4241 (16961). Each accepted character is at most 0x7F, so the top
				// byte stays below 0x80 and a parsed Value is never negative.
				value |= ((int)id[i]) << (i * 8);
			}
			return new MessageDataSheetName(value);
		}

		/// @~english @copydoc Garvoria::NS::MessageDataSheetName::TryParse(const std::string&, MessageDataSheetName&) @~japanese @copydoc Garvoria::NS::MessageDataSheetName::TryParse(const std::string&, MessageDataSheetName&)
		public static bool TryParse(string id, out MessageDataSheetName result) {
			// Catches every exception, so a null id, an over-long id or an out-of-range character
			// all end in false with result null.
			try {
				result = Parse(id);
			}
			catch (System.Exception) {
				result = null;
				return false;
			}
			return true;
		}
	}

	/// @~english @brief Character level. @~japanese @brief キャラクタレベル。
	public sealed class CharacterLevel : System.ICloneable, System.IComparable<CharacterLevel>, System.IComparable<uint>, System.IEquatable<CharacterLevel>, System.IEquatable<uint> {

		/// Raw value. @copydoc Garvoria::NS::CharacterLevel::Value
		public uint Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::CharacterLevel::CharacterLevel()
		public CharacterLevel() {
			this.Value = 0u;
		}

		/// @~english @copydoc Garvoria::NS::CharacterLevel::CharacterLevel(unsigned int)
		public CharacterLevel(uint x) {
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::CharacterLevel::Clone
		public object Clone() {
			return new CharacterLevel(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::CharacterLevel::ToString
		public override string ToString() {
			return Value.ToString();
		}

		/// Compares another one. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public int CompareTo(CharacterLevel o) {
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public static bool operator <(CharacterLevel x, CharacterLevel y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public static bool operator <=(CharacterLevel x, CharacterLevel y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public static bool operator >(CharacterLevel x, CharacterLevel y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public static bool operator >=(CharacterLevel x, CharacterLevel y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Compares another one. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public int CompareTo(uint o) {
			return Value.CompareTo(o);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator <(CharacterLevel x, uint y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.Value.CompareTo(y) < 0;
			}
			return !y.Equals(null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator <=(CharacterLevel x, uint y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.Value.CompareTo(y) <= 0;
			}
			// A null level counts as <= every uint, which keeps null below all numbers.
			return true;
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator >(CharacterLevel x, uint y) {
			// A null level is never greater than a uint.
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			return y.CompareTo(x.Value) < 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator >=(CharacterLevel x, uint y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return y.CompareTo(x.Value) <= 0;
			}
			return System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator <(uint x, CharacterLevel y) {
			// A uint is never below a null level.
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.CompareTo(y.Value) < 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator <=(uint x, CharacterLevel y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return x.CompareTo(y.Value) <= 0;
			}
			return System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator >(uint x, CharacterLevel y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.Value.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::CharacterLevel::operator<(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator >=(uint x, CharacterLevel y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.Value.CompareTo(x) <= 0;
			}
			// Every uint is >= a null level.
			return true;
		}

		/// Gets hash code. @copydoc Garvoria::NS::CharacterLevel::GetHashCode
		public override int GetHashCode() {
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::Equals
		public override bool Equals(object o) {
			return Equals(o as CharacterLevel);
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::Equals
		public bool Equals(CharacterLevel o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public static bool operator ==(CharacterLevel x, CharacterLevel y) {
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, const Garvoria::NS::CharacterLevel&)
		public static bool operator !=(CharacterLevel x, CharacterLevel y) {
			return !(x == y);
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, uint)
		public bool Equals(uint x) {
			// Compares against the raw number. Equals(object) does not reach this overload, so
			// level.Equals((object)5u) is false.
			return Value.Equals(x);
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator ==(CharacterLevel x, uint y) {
			// A null level never equals any number, not even 0, although the default constructor's
			// Value is 0.
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			return x.Value == y;
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator !=(CharacterLevel x, uint y) {
			return !(x == y);
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator ==(uint x, CharacterLevel y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::CharacterLevel::operator==(const Garvoria::NS::CharacterLevel&, uint)
		public static bool operator !=(uint x, CharacterLevel y) {
			return !(x == y);
		}

		/// Addition operator. @copydoc Garvoria::NS::CharacterLevel::operator+(const Garvoria::NS::CharacterLevel&,const Garvoria::NS::CharacterLevel&)
		public static CharacterLevel operator +(CharacterLevel x, CharacterLevel y) {
			// Both operands must be non-null; reading Value on null throws NullReferenceException.
			return new CharacterLevel(x.Value + y.Value);
		}

		/// Subtraction operator. @copydoc Garvoria::NS::CharacterLevel::operator-(const Garvoria::NS::CharacterLevel&,const Garvoria::NS::CharacterLevel&)
		public static CharacterLevel operator -(CharacterLevel x, CharacterLevel y) {
			// uint arithmetic wraps in an unchecked context: level 1 minus level 2 yields
			// 4294967295 rather than an error.
			return new CharacterLevel(x.Value - y.Value);
		}

		/// Multiplication operator. @copydoc Garvoria::NS::CharacterLevel::operator*(const Garvoria::NS::CharacterLevel&,const Garvoria::NS::CharacterLevel&)
		public static CharacterLevel operator *(CharacterLevel x, CharacterLevel y) {
			return new CharacterLevel(x.Value * y.Value);
		}

		/// Division operator. @copydoc Garvoria::NS::CharacterLevel::operator|(const Garvoria::NS::CharacterLevel&,const Garvoria::NS::CharacterLevel&)
		public static CharacterLevel operator /(CharacterLevel x, CharacterLevel y) {
			// A divisor with Value 0 throws DivideByZeroException.
			return new CharacterLevel(x.Value / y.Value);
		}

		/// Increment operator. @copydoc Garvoria::NS::CharacterLevel::operator++(const Garvoria::NS::CharacterLevel&)
		public static CharacterLevel operator ++(CharacterLevel x) {
			// Returns a new instance and leaves x untouched. level++ rebinds the variable, while
			// other references to the old object keep the old value.
			return new CharacterLevel(x.Value + 1u);
		}

		/// Decrement operator. @copydoc Garvoria::NS::CharacterLevel::operator--(const Garvoria::NS::CharacterLevel&)
		public static CharacterLevel operator --(CharacterLevel x) {
			// Decrementing level 0 wraps to 4294967295 in an unchecked context.
			return new CharacterLevel(x.Value - 1u);
		}

		/// Special cast operator. @copydoc Garvoria::NS::CharacterLevel::operator Garvoria::NS::CharacterLevel(unsigned int)
		public static explicit operator CharacterLevel(uint x) {
			return new CharacterLevel(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::CharacterLevel::operator unsigned int
		public static explicit operator uint(CharacterLevel x) {
			return x.Value;
		}
	}

	/// @~english @brief Equipment cost point. @~japanese @brief 装備コストポイント。
	public sealed class EquipCostPoint : System.ICloneable, System.IComparable<EquipCostPoint>, System.IComparable<ushort>, System.IEquatable<EquipCostPoint>, System.IEquatable<ushort> {

		/// Raw value. @copydoc Garvoria::NS::EquipCostPoint::Value
		public ushort Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::EquipCostPoint::Garvoria::NS::EquipCostPoint()
		public EquipCostPoint() {
			this.Value = 0;
		}

		/// @~english @copydoc Garvoria::NS::EquipCostPoint::Garvoria::NS::EquipCostPoint(uint16_t)
		public EquipCostPoint(ushort x) {
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::EquipCostPoint::Garvoria::NS::EquipCostPoint(const EquipCostPoint&)
		public object Clone() {
			return new EquipCostPoint(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::EquipCostPoint::ToString
		public override string ToString() {
			return Value.ToString();
		}

		/// Compares another one. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public int CompareTo(EquipCostPoint o) {
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public static bool operator <(EquipCostPoint x, EquipCostPoint y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public static bool operator <=(EquipCostPoint x, EquipCostPoint y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public static bool operator >(EquipCostPoint x, EquipCostPoint y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public static bool operator >=(EquipCostPoint x, EquipCostPoint y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Compares another one. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public int CompareTo(ushort o) {
			return Value.CompareTo(o);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator <(EquipCostPoint x, ushort y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.Value.CompareTo(y) < 0;
			}
			return !y.Equals(null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator <=(EquipCostPoint x, ushort y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.Value.CompareTo(y) <= 0;
			}
			return true;
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator >(EquipCostPoint x, ushort y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			return y.CompareTo(x.Value) < 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator >=(EquipCostPoint x, ushort y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return y.CompareTo(x.Value) <= 0;
			}
			return y.Equals(null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator <(ushort x, EquipCostPoint y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.CompareTo(y.Value) < 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator <=(ushort x, EquipCostPoint y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return x.CompareTo(y.Value) <= 0;
			}
			return System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator >(ushort x, EquipCostPoint y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.Value.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::EquipCostPoint::operator<(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator >=(ushort x, EquipCostPoint y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.Value.CompareTo(x) <= 0;
			}
			return true;
		}

		/// Gets hash code. @copydoc Garvoria::NS::EquipCostPoint::GetHashCode
		public override int GetHashCode() {
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::Equals
		public override bool Equals(object o) {
			return Equals(o as EquipCostPoint);
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::Equals
		public bool Equals(EquipCostPoint o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public static bool operator ==(EquipCostPoint x, EquipCostPoint y) {
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, const Garvoria::NS::EquipCostPoint&)
		public static bool operator !=(EquipCostPoint x, EquipCostPoint y) {
			return !(x == y);
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public bool Equals(ushort x) {
			// Compares against the raw number. Equals(object) accepts only EquipCostPoint, so a
			// boxed ushort never matches.
			return Value.Equals(x);
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator ==(EquipCostPoint x, ushort y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			return x.Value == y;
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator !=(EquipCostPoint x, ushort y) {
			return !(x == y);
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator ==(ushort x, EquipCostPoint y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::EquipCostPoint::operator==(const Garvoria::NS::EquipCostPoint&, unsigned short)
		public static bool operator !=(ushort x, EquipCostPoint y) {
			return !(x == y);
		}

		/// Addition operator. @copydoc Garvoria::NS::EquipCostPoint::operator+(const Garvoria::NS::EquipCostPoint&,const Garvoria::NS::EquipCostPoint&)
		public static EquipCostPoint operator +(EquipCostPoint x, EquipCostPoint y) {
			// The ushort operands are added as int, and the cast keeps the low 16 bits in an
			// unchecked context, so 65535 + 1 gives 0.
			return new EquipCostPoint((ushort)(x.Value + y.Value));
		}

		/// Subtraction operator. @copydoc Garvoria::NS::EquipCostPoint::operator-(const Garvoria::NS::EquipCostPoint&,const Garvoria::NS::EquipCostPoint&)
		public static EquipCostPoint operator -(EquipCostPoint x, EquipCostPoint y) {
			// The difference is computed as int before the cast, so 3 - 5 is -2 and becomes 65534.
			return new EquipCostPoint((ushort)(x.Value - y.Value));
		}

		/// Special cast operator. @copydoc Garvoria::NS::EquipCostPoint::operator Garvoria::NS::EquipCostPoint(unsigned short)
		public static explicit operator EquipCostPoint(ushort x) {
			return new EquipCostPoint(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::EquipCostPoint::operator unsigned short
		public static explicit operator ushort(EquipCostPoint x) {
			return x.Value;
		}
	}

	/// Raid point. @copydoc Garvoria::NS::RaidPoint
	public sealed class RaidPoint : System.ICloneable, System.IComparable<RaidPoint>, System.IEquatable<RaidPoint> {

		/// Raw value.  @copydoc Garvoria::NS::RaidPoint::Value
		public uint Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::RaidPoint::Garvoria::NS::RaidPoint()
		public RaidPoint() {
			this.Value = 0u;
		}

		/// @~english @copydoc Garvoria::NS::RaidPoint::Garvoria::NS::RaidPoint(unsigned int)
		public RaidPoint(uint x) {
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::RaidPoint::Garvoria::NS::RaidPoint(const RaidPoint&)
		public object Clone() {
			return new RaidPoint(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::RaidPoint::ToString
		public override string ToString() {
			return Value.ToString();
		}

		/// Compares another one. @copydoc Garvoria::NS::RaidPoint::operator<(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public int CompareTo(RaidPoint o) {
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidPoint::operator<(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public static bool operator <(RaidPoint x, RaidPoint y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidPoint::operator<(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public static bool operator <=(RaidPoint x, RaidPoint y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidPoint::operator<(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public static bool operator >(RaidPoint x, RaidPoint y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidPoint::operator<(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public static bool operator >=(RaidPoint x, RaidPoint y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Gets hash code. @copydoc Garvoria::NS::RaidPoint::GetHashCode
		public override int GetHashCode() {
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::RaidPoint::Equals
		public override bool Equals(object o) {
			return Equals(o as RaidPoint);
		}

		/// Equality test. @copydoc Garvoria::NS::RaidPoint::Equals
		public bool Equals(RaidPoint o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::RaidPoint::operator==(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public static bool operator ==(RaidPoint x, RaidPoint y) {
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::RaidPoint::operator==(const Garvoria::NS::RaidPoint&, const Garvoria::NS::RaidPoint&)
		public static bool operator !=(RaidPoint x, RaidPoint y) {
			return !(x == y);
		}

		/// Addition operator. @copydoc Garvoria::NS::RaidPoint::operator+(const Garvoria::NS::RaidPoint&,const Garvoria::NS::RaidPoint&)
		public static RaidPoint operator +(RaidPoint x, RaidPoint y) {
			return new RaidPoint(x.Value + y.Value);
		}

		/// Addition operator. @copydoc Garvoria::NS::RaidPoint::operator+(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator +(RaidPoint x, uint y) {
			// Lets a bare uint take part without an explicit cast. The same uint wrap rules apply
			// as for two RaidPoints.
			return new RaidPoint(x.Value + y);
		}

		/// Addition operator. @copydoc Garvoria::NS::RaidPoint::operator+(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator +(uint x, RaidPoint y) {
			return new RaidPoint(x + y.Value);
		}

		/// Subtraction operator. @copydoc Garvoria::NS::RaidPoint::operator-(const Garvoria::NS::RaidPoint&,const Garvoria::NS::RaidPoint&)
		public static RaidPoint operator -(RaidPoint x, RaidPoint y) {
			return new RaidPoint(x.Value - y.Value);
		}

		/// Subtraction operator. @copydoc Garvoria::NS::RaidPoint::operator-(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator -(RaidPoint x, uint y) {
			return new RaidPoint(x.Value - y);
		}

		/// Subtraction operator. @copydoc Garvoria::NS::RaidPoint::operator-(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator -(uint x, RaidPoint y) {
			// Operand order matters. 10 - RaidPoint(3) is 7, while 3 - RaidPoint(10) wraps to
			// 4294967289 in an unchecked context.
			return new RaidPoint(x - y.Value);
		}

		/// Multiplication operator. @copydoc Garvoria::NS::RaidPoint::operator*(const Garvoria::NS::RaidPoint&,const Garvoria::NS::RaidPoint&)
		public static RaidPoint operator *(RaidPoint x, RaidPoint y) {
			return new RaidPoint(x.Value * y.Value);
		}

		/// Multiplication operator. @copydoc Garvoria::NS::RaidPoint::operator*(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator *(RaidPoint x, uint y) {
			return new RaidPoint(x.Value * y);
		}

		/// Multiplication operator. @copydoc Garvoria::NS::RaidPoint::operator*(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator *(uint x, RaidPoint y) {
			return new RaidPoint(x * y.Value);
		}

		/// Division operator. @copydoc Garvoria::NS::RaidPoint::operator|(const Garvoria::NS::RaidPoint&,const Garvoria::NS::RaidPoint&)
		public static RaidPoint operator /(RaidPoint x, RaidPoint y) {
			// A divisor with Value 0 throws DivideByZeroException.
			return new RaidPoint(x.Value / y.Value);
		}

		/// Division operator. @copydoc Garvoria::NS::RaidPoint::operator|(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator /(RaidPoint x, uint y) {
			return new RaidPoint(x.Value / y);
		}

		/// Division operator. @copydoc Garvoria::NS::RaidPoint::operator|(const Garvoria::NS::RaidPoint&,unsigned int)
		public static RaidPoint operator /(uint x, RaidPoint y) {
			// Throws DivideByZeroException when y holds 0, and a non-zero x smaller than y.Value
			// yields 0.
			return new RaidPoint(x / y.Value);
		}

		/// Special cast operator. @copydoc Garvoria::NS::RaidPoint::operator Garvoria::NS::RaidPoint(unsigned int)
		public static explicit operator RaidPoint(uint x) {
			return new RaidPoint(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::RaidPoint::operator unsigned int()
		public static explicit operator uint(RaidPoint x) {
			return x.Value;
		}
	}

	/// Raid user ID. @copydoc Garvoria::NS::RaidUID
	public sealed class RaidUID : System.ICloneable, System.IComparable<RaidUID>, System.IEquatable<RaidUID> {

		/// Raw value. @copydoc Garvoria::NS::RaidUID::Value
		public ulong Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::RaidUID::Garvoria::NS::RaidUID()
		public RaidUID() {
			this.Value = 0ul;
		}

		/// @~english @copydoc Garvoria::NS::RaidUID::Garvoria::NS::RaidUID(unsigned long int)
		public RaidUID(ulong x) {
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::RaidUID::Garvoria::NS::RaidUID(const RaidUID&)
		public object Clone() {
			return new RaidUID(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::RaidUID::ToString
		public override string ToString() {
			return Value.ToString();
		}

		/// Compares another one. @copydoc Garvoria::NS::RaidUID::operator<(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public int CompareTo(RaidUID o) {
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			// Compares the full unsigned 64-bit value, so ids above long.MaxValue still sort after
			// smaller ones.
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidUID::operator<(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public static bool operator <(RaidUID x, RaidUID y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidUID::operator<(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public static bool operator <=(RaidUID x, RaidUID y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidUID::operator<(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public static bool operator >(RaidUID x, RaidUID y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::RaidUID::operator<(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public static bool operator >=(RaidUID x, RaidUID y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Gets hash code. @copydoc Garvoria::NS::RaidUID::GetHashCode
		public override int GetHashCode() {
			// The 64-bit value is folded into an int hash, so distinct ids can share a hash code;
			// Equals still compares all 64 bits.
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::RaidUID::Equals
		public override bool Equals(object o) {
			return Equals(o as RaidUID);
		}

		/// Equality test. @copydoc Garvoria::NS::RaidUID::Equals
		public bool Equals(RaidUID o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::RaidUID::operator==(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public static bool operator ==(RaidUID x, RaidUID y) {
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::RaidUID::operator==(const Garvoria::NS::RaidUID&, const Garvoria::NS::RaidUID&)
		public static bool operator !=(RaidUID x, RaidUID y) {
			return !(x == y);
		}

		/// Special cast operator. @copydoc Garvoria::NS::RaidUID::operator ::Garvoria::NS::RaidUID(unsigned long int)
		public static explicit operator RaidUID(ulong x) {
			return new RaidUID(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::RaidUID::operator unsigned long int()
		public static explicit operator ulong(RaidUID x) {
			return x.Value;
		}
	}

	/// グループ ID. @copydoc Garvoria::NS::GroupId
	public sealed class GroupId : System.ICloneable, System.IComparable<GroupId>, System.IEquatable<GroupId> {

		/// Raw value. @copydoc Garvoria::NS::GroupId::Value
		public uint Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::GroupId::Garvoria::NS::GroupId()
		public GroupId() {
			this.Value = 0u;
		}

		/// @~english @copydoc Garvoria::NS::GroupId::Garvoria::NS::GroupId(unsigned int)
		public GroupId(uint x) {
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::GroupId::Garvoria::NS::GroupId(const GroupId&)
		public object Clone() {
			return new GroupId(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::GroupId::ToString
		public override string ToString() {
			// Three, three and five digits cover the full ranges 0 to 255, 0 to 255 and 0 to
			// 65535. The text is therefore always 13 characters, with underscores at index 3 and
			// 7, which is the shape TryParse checks. (1, 2, 3) prints as "001_002_00003".
			return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}

		/// Compares another one. @copydoc Garvoria::NS::GroupId::operator<(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public int CompareTo(GroupId o) {
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			// The parts are packed from the top bit down, so comparing the raw Value orders ids by
			// upper, then middle, then lower.
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupId::operator<(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public static bool operator <(GroupId x, GroupId y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupId::operator<(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public static bool operator <=(GroupId x, GroupId y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupId::operator<(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public static bool operator >(GroupId x, GroupId y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupId::operator<(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public static bool operator >=(GroupId x, GroupId y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Gets hash code. @copydoc Garvoria::NS::GroupId::GetHashCode
		public override int GetHashCode() {
			// Hashes the packed value, so ids that differ only in bits dropped by the
			// constructor's masks hash and compare alike.
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::GroupId::Equals
		public override bool Equals(object o) {
			return Equals(o as GroupId);
		}

		/// Equality test. @copydoc Garvoria::NS::GroupId::Equals
		public bool Equals(GroupId o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::GroupId::operator==(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public static bool operator ==(GroupId x, GroupId y) {
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			// Both operands are non-null here, so only the packed value decides equality, and all
			// three parts must match.
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::GroupId::operator==(const Garvoria::NS::GroupId&, const Garvoria::NS::GroupId&)
		public static bool operator !=(GroupId x, GroupId y) {
			return !(x == y);
		}

		/// Special cast operator. @copydoc Garvoria::NS::GroupId::operator Garvoria::NS::GroupId(unsigned int)
		public static explicit operator GroupId(uint x) {
			return new GroupId(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::GroupId::operator unsigned int()
		public static explicit operator uint(GroupId x) {
			return x.Value;
		}

		/// とあるグループIDの構成要素から生成する。 @copydoc Garvoria::NS::GroupId::Garvoria::NS::GroupId(unsigned int, unsigned int, unsigned int)
		public GroupId(uint upper, uint middle, uint lower) {
			// Packs upper into bits 24 to 31, middle into bits 16 to 23 and lower into bits 0 to
			// 15. Bits beyond each field's width are dropped, so an upper of 300 is stored as 44.
			// Example: (1, 2, 3) gives 0x01020003, which is 16908291.
			Value = (upper & 0xFFu) << 24 | (middle & 0xFFu) << 16 | (lower & 0xFFFFu);
		}

		/// とあるグループIDの表記から生成する。 @copydoc Garvoria::NS::GroupId::Garvoria::NS::GroupId(unsigned int, unsigned int, unsigned int)
		public static GroupId Parse(string id) {
			GroupId result;
			if (!TryParse(id, out result)) {
				// Every rejection from TryParse surfaces here as a FormatException, whatever its
				// cause.
				throw new System.FormatException("too large values");
			}
			return result;
		}

		/// とあるグループIDの表記から生成する（表記漏れが無ければ成功する）。 @copydoc Garvoria::NS::GroupId::Garvoria::NS::GroupId(unsigned int, unsigned int, unsigned int)
		public static bool TryParse(string id, out GroupId result) {
			// Assigned before the first check so that result is null on every false return.
			result = null;
			// A length of exactly 13 admits only the 3-digit, 3-digit, 5-digit shape that ToString
			// writes. A null id returns false here.
			if (id == null || id.Length != 13) {
				return false;
			}
			if (id[3] != '_' || id[7] != '_') {
				return false;
			}
			uint upper;
			uint middle;
			uint lower;
			// The offsets and widths must stay in step with the underscore positions checked
			// above: 0 to 2, 4 to 6, and 8 to 12.
			if (!StringParser.TryParse(id, 0, 3, out upper)) {
				return false;
			}
			if (!StringParser.TryParse(id, 4, 3, out middle)) {
				return false;
			}
			if (!StringParser.TryParse(id, 8, 5, out lower)) {
				return false;
			}
			if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) {
				return false;
			}
			result = new GroupId(upper, middle, lower);
			return true;
		}

		/// 上位IDを取得。 @copydoc Garvoria::NS::GroupId::Upper()
		public uint Upper { get { return (Value >> 24) & 0xFFu; } }

		/// 上位ID設定。 @copydoc Garvoria::NS::GroupId::SetUpper(unsigned int)
		public GroupId SetUpper(uint value) { return new GroupId(value, Middle, Lower); }

		/// 中間IDを取得。 @copydoc Garvoria::NS::GroupId::Middle()
		public uint Middle { get { return (Value >> 16) & 0xFFu; } }

		/// 中間ID設定。 @copydoc Garvoria::NS::GroupId::SetMiddle(unsigned int)
		public GroupId SetMiddle(uint value) { return new GroupId(Upper, value, Lower); }

		/// 下位IDを取得。 @copydoc Garvoria::NS::GroupId::Lower()
		public uint Lower { get { return Value & 0xFFFFu; } }

		/// 下位ID設定。 @copydoc Garvoria::NS::GroupId::SetLower(unsigned int)
		public GroupId SetLower(uint value) { return new GroupId(Upper, Middle, value); }
	}

	/// グループセット ID. @copydoc Garvoria::NS::GroupsetId
	public sealed class GroupsetId : System.ICloneable, System.IComparable<GroupsetId>, System.IEquatable<GroupsetId> {

		/// Raw value. @copydoc Garvoria::NS::GroupsetId::Value
		public uint Value { get; private set; }

		/// @~english @copydoc Garvoria::NS::GroupsetId::Garvoria::NS::GroupsetId()
		public GroupsetId() {
			this.Value = 0u;
		}

		/// @~english @copydoc Garvoria::NS::GroupsetId::Garvoria::NS::GroupsetId(unsigned int)
		public GroupsetId(uint x) {
			this.Value = x;
		}

		/// Cloning. @copydoc Garvoria::NS::GroupsetId::Garvoria::NS::GroupsetId(const GroupsetId&)
		public object Clone() {
			return new GroupsetId(this.Value);
		}

		/// Printing string. @copydoc Garvoria::NS::GroupsetId::ToString
		public override string ToString() {
			// Uses the same three-part format as GroupId, always 13 characters, so TryParse
			// accepts the shape it produces.
			return string.Format("{0:000}_{1:000}_{2:00000}", Upper, Middle, Lower);
		}

		/// Compares another one. @copydoc Garvoria::NS::GroupsetId::operator<(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public int CompareTo(GroupsetId o) {
			if (System.Object.ReferenceEquals(o, null)) {
				return 1;
			}
			return Value.CompareTo(o.Value);
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupsetId::operator<(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public static bool operator <(GroupsetId x, GroupsetId y) {
			if (!System.Object.ReferenceEquals(x, null)) {
				return x.CompareTo(y) < 0;
			}
			return !System.Object.ReferenceEquals(y, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupsetId::operator<(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public static bool operator <=(GroupsetId x, GroupsetId y) {
			if (System.Object.ReferenceEquals(x, null)) {
				return true;
			}
			return x.CompareTo(y) <= 0;
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupsetId::operator<(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public static bool operator >(GroupsetId x, GroupsetId y) {
			if (!System.Object.ReferenceEquals(y, null)) {
				return y.CompareTo(x) < 0;
			}
			return !System.Object.ReferenceEquals(x, null);
		}

		/// Comparison operator. @copydoc Garvoria::NS::GroupsetId::operator<(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public static bool operator >=(GroupsetId x, GroupsetId y) {
			if (System.Object.ReferenceEquals(y, null)) {
				return true;
			}
			return y.CompareTo(x) <= 0;
		}

		/// Gets hash code. @copydoc Garvoria::NS::GroupsetId::GetHashCode
		public override int GetHashCode() {
			return Value.GetHashCode();
		}

		/// Equality test. @copydoc Garvoria::NS::GroupsetId::Equals
		public override bool Equals(object o) {
			return Equals(o as GroupsetId);
		}

		/// Equality test. @copydoc Garvoria::NS::GroupsetId::Equals
		public bool Equals(GroupsetId o) {
			if (!System.Object.ReferenceEquals(o, null)) {
				return Value.Equals(o.Value);
			} else {
				return false;
			}
		}

		/// Equality test. @copydoc Garvoria::NS::GroupsetId::operator==(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public static bool operator ==(GroupsetId x, GroupsetId y) {
			if (System.Object.ReferenceEquals(x, y)) {
				return true;
			}
			if (System.Object.ReferenceEquals(x, null)) {
				return false;
			}
			if (System.Object.ReferenceEquals(y, null)) {
				return false;
			}
			return x.Value == y.Value;
		}

		/// Equality test. @copydoc Garvoria::NS::GroupsetId::operator==(const Garvoria::NS::GroupsetId&, const Garvoria::NS::GroupsetId&)
		public static bool operator !=(GroupsetId x, GroupsetId y) {
			return !(x == y);
		}

		/// Special cast operator. @copydoc Garvoria::NS::GroupsetId::operator Garvoria::NS::GroupsetId(unsigned int)
		public static explicit operator GroupsetId(uint x) {
			return new GroupsetId(x);
		}

		/// Special cast operator. @copydoc Garvoria::NS::GroupsetId::operator unsigned int()
		public static explicit operator uint(GroupsetId x) {
			return x.Value;
		}

		/// とあるグループセットIDの構成要素から生成する。 @copydoc Garvoria::NS::GroupsetId::Garvoria::NS::GroupsetId(unsigned int, unsigned int, unsigned int)
		public GroupsetId(uint upper, uint middle, uint lower) {
			// Uses the same bit layout as GroupId. A GroupsetId and a GroupId holding the same
			// Value are still never Equal, because Equals(object) accepts only its own type.
			Value = (upper & 0xFFu) << 24 | (middle & 0xFFu) << 16 | (lower & 0xFFFFu);
		}

		/// とあるグループセットIDの表記から生成する。 @copydoc Garvoria::NS::GroupsetId::Garvoria::NS::GroupsetId(unsigned int, unsigned int, unsigned int)
		public static GroupsetId Parse(string id) {
			GroupsetId result;
			if (!TryParse(id, out result)) {
				// Every rejection from TryParse surfaces as a FormatException, whatever its cause.
				throw new System.FormatException("too large values");
			}
			return result;
		}

		/// とあるグループセットIDの表記から生成する（表記漏れが無ければ成功する）。 @copydoc Garvoria::NS::GroupsetId::Garvoria::NS::GroupsetId(unsigned int, unsigned int, unsigned int)
		public static bool TryParse(string id, out GroupsetId result) {
			// Assigned first so that result is null on every false return.
			result = null;
			// Uses the same length and underscore rules as GroupId.TryParse. A null id returns false
			// here.
			if (id == null || id.Length != 13) {
				return false;
			}
			if (id[3] != '_' || id[7] != '_') {
				return false;
			}
			uint upper;
			uint middle;
			uint lower;
			// The offsets and widths must match the underscore positions at index 3 and 7.
			if (!StringParser.TryParse(id, 0, 3, out upper)) {
				return false;
			}
			if (!StringParser.TryParse(id, 4, 3, out middle)) {
				return false;
			}
			if (!StringParser.TryParse(id, 8, 5, out lower)) {
				return false;
			}
			if (upper > 0xFF || middle > 0xFF || lower > 0xFFFF) {
				return false;
			}
			result = new GroupsetId(upper, middle, lower);
			return true;
		}

		/// 上位IDを取得。 @copydoc Garvoria::NS::GroupsetId::Upper()
		public uint Upper { get { return (Value >> 24) & 0xFFu; } }

		/// 上位ID設定。 @copydoc Garvoria::NS::GroupsetId::SetUpper(unsigned int)
		public GroupsetId SetUpper(uint value) { return new GroupsetId(value, Middle, Lower); }

		/// 中間IDを取得。 @copydoc Garvoria::NS::GroupsetId::Middle()
		public uint Middle { get { return (Value >> 16) & 0xFFu; } }

		/// 中間ID設定。 @copydoc Garvoria::NS::GroupsetId::SetMiddle(unsigned int)
		public GroupsetId SetMiddle(uint value) { return new GroupsetId(Upper, value, Lower); }

		/// 下位IDを取得。 @copydoc Garvoria::NS::GroupsetId::Lower()
		public uint Lower { get { return Value & 0xFFFFu; } }

		/// 下位ID設定。 @copydoc Garvoria::NS::GroupsetId::SetLower(unsigned int)
		public GroupsetId SetLower(uint value) { return new GroupsetId(Upper, Middle, value); }
	}
}
