/*
 * Wraps a UInt32 in an immutable reference type that supports ordering, equality, addition and
 * subtraction. CompareTo ranks null lowest and drives the relational operators, while equality and
 * hashing use Value only. The arithmetic operators read each operand's Value and return a fresh
 * instance, so they need non-null operands and follow ordinary uint arithmetic.
 */
using System;

namespace SolteRex{
   public sealed class GuildLevel
      : ICloneable
      , IComparable<GuildLevel>
      , IEquatable<GuildLevel>
   {
      // 静的なメンバ
      public static bool operator <( GuildLevel x, GuildLevel y ){
         if( !Object.ReferenceEquals( x, null ) ){
            // A present x against a null y gets 1 from CompareTo, so x < null is false; a null x
            // is below any present y.
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( GuildLevel x, GuildLevel y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( GuildLevel x, GuildLevel y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( GuildLevel x, GuildLevel y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( GuildLevel x, GuildLevel y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( GuildLevel x, GuildLevel y ){
         return !( x == y );
      }

      public static GuildLevel operator +( GuildLevel x, GuildLevel y ){
         // Example: 4 + 3 gives a new GuildLevel of 7. Sums past 4294967295 wrap in an unchecked
         // build and throw OverflowException in a checked one.
         return new GuildLevel( x.Value + y.Value );
      }

      public static GuildLevel operator -( GuildLevel x, GuildLevel y ){
         // Subtracting a larger level, such as 2 - 5, wraps to 4294967293 when unchecked.
         return new GuildLevel( x.Value - y.Value );
      }

      public static GuildLevel operator ++( GuildLevel x ){
         // Used by both ++x and x++. The variable is rebound to the new object, and the old one
         // keeps its Value.
         return new GuildLevel( x.Value + 1 );
      }

      public static GuildLevel operator --( GuildLevel x ){
         return new GuildLevel( x.Value - 1 );
      }

      public static explicit operator GuildLevel( UInt32 x ){
         return new GuildLevel( x );
      }

      public static explicit operator UInt32( GuildLevel x ){
         return x.Value;
      }

      // 動的なメンバ
      public UInt32 Value{ get; private set; }

      /// <summary>
      /// Value has a private setter written only by the constructors, so a level never changes in
      /// place; a level made here starts at 0.
      /// </summary>
      public GuildLevel(){
         Value = 0;
      }

      public GuildLevel( UInt32 x ){
         Value = x;
      }

      public object Clone(){
         return new GuildLevel( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( GuildLevel o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as GuildLevel );
      }

      public bool Equals( GuildLevel o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
