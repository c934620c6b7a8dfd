/*
 * Wraps a UInt32 count in an immutable reference type with ordering, equality and arithmetic.
 * Comparisons go through CompareTo, where null ranks lowest, and equality and hashing read only
 * Value. Each arithmetic operator builds a new instance from the operands' Values and leaves the
 * operands unchanged. The results follow plain uint arithmetic, and both operands must be non-null
 * because Value is read from each.
 */
using System;

namespace SolteRex{
   public sealed class GuildExp
      : ICloneable
      , IComparable<GuildExp>
      , IEquatable<GuildExp>
   {
      // 静的なメンバ
      public static bool operator <( GuildExp x, GuildExp y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( GuildExp x, GuildExp y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( GuildExp x, GuildExp y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( GuildExp x, GuildExp y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( GuildExp x, GuildExp y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( GuildExp x, GuildExp y ){
         return !( x == y );
      }

      public static GuildExp operator +( GuildExp x, GuildExp y ){
         return new GuildExp( x.Value + y.Value );
      }

      public static GuildExp operator -( GuildExp x, GuildExp y ){
         // This is plain uint subtraction. In an unchecked build 3 - 5 wraps to 4294967294; in a
         // checked build it throws OverflowException.
         return new GuildExp( x.Value - y.Value );
      }

      public static GuildExp operator *( GuildExp x, GuildExp y ){
         // Example: 70000 * 70000 exceeds the uint range and, unchecked, yields 605032704.
         return new GuildExp( x.Value * y.Value );
      }

      public static GuildExp operator /( GuildExp x, GuildExp y ){
         // Integer division truncates, so 7 / 2 gives 3; a zero divisor throws
         // DivideByZeroException.
         return new GuildExp( x.Value / y.Value );
      }

      public static GuildExp operator ++( GuildExp x ){
         // x++ rebinds the variable to this new object, while other references to the old instance
         // keep the old Value.
         return new GuildExp( x.Value + 1 );
      }

      public static GuildExp operator --( GuildExp x ){
         // Decrementing 0 wraps to 4294967295 in an unchecked build.
         return new GuildExp( x.Value - 1 );
      }

      public static explicit operator GuildExp( UInt32 x ){
         return new GuildExp( x );
      }

      public static explicit operator UInt32( GuildExp x ){
         return x.Value;
      }

      // 動的なメンバ
      public UInt32 Value{ get; private set; }

      public GuildExp(){
         Value = 0;
      }

      public GuildExp( UInt32 x ){
         Value = x;
      }

      public object Clone(){
         return new GuildExp( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( GuildExp o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as GuildExp );
      }

      public bool Equals( GuildExp o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
