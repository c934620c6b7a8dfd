/*
 * Wraps a UInt64 in an immutable reference type comparable with other instances and with raw
 * UInt64 numbers. The relational operators go through CompareTo, which ranks null below every
 * value. ==, Equals and GetHashCode use Value alone. The mixed equality operators accept the
 * number on either side, and a null instance matches no number.
 */
using System;

namespace SolteRex{
   public sealed class PvPContestUID
      : ICloneable
      , IComparable<PvPContestUID>
      , IEquatable<PvPContestUID>
      , IEquatable<UInt64>
   {
      // 静的なメンバ
      public static bool operator <( PvPContestUID x, PvPContestUID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( PvPContestUID x, PvPContestUID y ){
         // A null x is at or below anything; a present x with a null y gets 1 and returns false.
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( PvPContestUID x, PvPContestUID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( PvPContestUID x, PvPContestUID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( PvPContestUID x, PvPContestUID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( PvPContestUID x, PvPContestUID y ){
         return !( x == y );
      }

      public static bool operator ==( PvPContestUID x, UInt64 y ){
         // x == 5 is false when x is null, so != then returns true. A null literal as y binds to
         // the instance overload, since null cannot convert to UInt64.
         return !Object.ReferenceEquals( x, null ) && x.Value == y;
      }

      public static bool operator !=( PvPContestUID x, UInt64 y ){
         return !( x == y );
      }

      public static bool operator ==( UInt64 x, PvPContestUID y ){
         // The same test with the number on the left; for example, 5 == new PvPContestUID(5) is
         // true.
         return !Object.ReferenceEquals( y, null ) && x == y.Value;
      }

      public static bool operator !=( UInt64 x, PvPContestUID y ){
         return !( x == y );
      }

      public static explicit operator PvPContestUID( UInt64 x ){
         return new PvPContestUID( x );
      }

      public static explicit operator UInt64( PvPContestUID x ){
         // Throws NullReferenceException for a null argument.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public PvPContestUID(){
         Value = 0;
      }

      public PvPContestUID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new PvPContestUID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( PvPContestUID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         // A boxed UInt64 fails the as cast and gives false here; only Equals(UInt64) compares
         // against a raw number.
         return Equals( o as PvPContestUID );
      }

      public bool Equals( PvPContestUID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }

      public bool Equals( UInt64 x ){
         // Compares against the raw number with no null check, since the receiver exists.
         return Value.Equals( x );
      }
   }
}
