/*
 * Wraps one UInt64 number as an immutable, comparable and hashable reference type. CompareTo
 * decides ordering with null ranked below every value, and the four relational operators route
 * through it from whichever side is present. ==, Equals and GetHashCode compare Value only, and
 * explicit casts convert from and to the raw number.
 */
using System;

namespace SolteRex{
   public sealed class FriendRequestID
      : ICloneable
      , IComparable<FriendRequestID>
      , IEquatable<FriendRequestID>
   {
      // 静的なメンバ
      public static bool operator <( FriendRequestID x, FriendRequestID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( FriendRequestID x, FriendRequestID y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( FriendRequestID x, FriendRequestID y ){
         // Swaps to y.CompareTo(x) so that no method is called on a null x. With a null y, the
         // result is true exactly when x exists.
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( FriendRequestID x, FriendRequestID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( FriendRequestID x, FriendRequestID y ){
         // Identical references, including two nulls, are equal without reading Value; one null
         // against an instance is unequal.
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( FriendRequestID x, FriendRequestID y ){
         return !( x == y );
      }

      public static explicit operator FriendRequestID( UInt64 x ){
         return new FriendRequestID( x );
      }

      public static explicit operator UInt64( FriendRequestID x ){
         // Throws NullReferenceException for a null argument.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public FriendRequestID(){
         Value = 0;
      }

      public FriendRequestID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new FriendRequestID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( FriendRequestID o ){
         // Any instance sorts after null, matching the operators, where null is the smallest.
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         // A null, or an object of another type, becomes null through as and therefore compares
         // unequal.
         return Equals( o as FriendRequestID );
      }

      public bool Equals( FriendRequestID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
