/*
 * Wraps a 32-bit number in an immutable object that can be cloned and cast to and from UInt32.
 * Neither Equals nor == is overridden, so two instances with the same Value compare unequal.
 */
using System;

namespace SolteRex
{
	/// <remarks/>
	public sealed class BattleUIWidgetColor : ICloneable
	{
		/// <remarks/>
		public UInt32 Value { get; private set; }

		/// <remarks/>
		public BattleUIWidgetColor()
		{
			Value = 0;
		}

		/// <remarks/>
		public BattleUIWidgetColor(UInt32 x)
		{
			Value = x;
		}

		/// <remarks/>
		public object Clone()
		{
			return new BattleUIWidgetColor(Value);
		}

		/// <remarks/>
		public override string ToString()
		{
			// Prints the decimal Value, not a three-part layout.
			return Value.ToString();
		}

		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator BattleUIWidgetColor(UInt32 x) { return new BattleUIWidgetColor(x); }
		/// <remarks/>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225")]
		public static explicit operator UInt32(BattleUIWidgetColor x) { return x.Value; }
	}
}
