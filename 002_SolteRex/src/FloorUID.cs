/*
 * Wraps a UInt64 in an immutable reference type that can be compared with other instances and
 * directly with raw UInt64 numbers. Ordering goes through CompareTo, which places null below every
 * value. The equality operators, Equals and GetHashCode depend only on Value. The mixed operators
 * accept the number on either side, and a null instance never matches any number.
 */
using System;

namespace SolteRex{
   public sealed class FloorUID
      : ICloneable
      , IComparable<FloorUID>
      , IEquatable<FloorUID>
      , IEquatable<UInt64>
   {
      // 静的なメンバ
      public static bool operator <( FloorUID x, FloorUID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( FloorUID x, FloorUID y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( FloorUID x, FloorUID y ){
         // Computed as y < x. A present x with a null y falls to the second return and gives true,
         // while null > null gives false.
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( FloorUID x, FloorUID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( FloorUID x, FloorUID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( FloorUID x, FloorUID y ){
         return !( x == y );
      }

      public static bool operator ==( FloorUID x, UInt64 y ){
         // A null literal on the right binds to the FloorUID overload instead, since null has no
         // conversion to UInt64.
         return !Object.ReferenceEquals( x, null ) && x.Value == y;
      }

      public static bool operator !=( FloorUID x, UInt64 y ){
         return !( x == y );
      }

      public static bool operator ==( UInt64 x, FloorUID y ){
         return !Object.ReferenceEquals( y, null ) && x == y.Value;
      }

      public static bool operator !=( UInt64 x, FloorUID y ){
         return !( x == y );
      }

      public static explicit operator FloorUID( UInt64 x ){
         return new FloorUID( x );
      }

      public static explicit operator UInt64( FloorUID x ){
         // Reading Value of a null argument throws NullReferenceException.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public FloorUID(){
         Value = 0;
      }

      public FloorUID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new FloorUID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( FloorUID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         // A boxed UInt64 fails the as cast and returns false here, so new
         // FloorUID(7).Equals((object)7UL) is false while Equals(7UL) is true.
         return Equals( o as FloorUID );
      }

      public bool Equals( FloorUID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }

      public bool Equals( UInt64 x ){
         // No null check is needed because the receiver exists; the number is compared directly.
         return Value.Equals( x );
      }
   }
}
