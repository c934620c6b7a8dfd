/*
 * Wraps one UInt64 in an immutable reference type whose identity is just that number. CompareTo
 * ranks null below every instance and underlies the four relational operators. ==, Equals and
 * GetHashCode use Value only, and explicit casts convert to and from UInt64.
 */
using System;

namespace SolteRex{
   public sealed class MemberID
      : ICloneable
      , IComparable<MemberID>
      , IEquatable<MemberID>
   {
      // 静的なメンバ
      public static bool operator <( MemberID x, MemberID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( MemberID x, MemberID y ){
         // A null x gives true immediately; otherwise CompareTo returns 1 for a null y, so x <=
         // null is false.
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( MemberID x, MemberID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( MemberID x, MemberID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( MemberID x, MemberID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            // Exactly one side is null here, since the both-null case already returned true above.
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( MemberID x, MemberID y ){
         return !( x == y );
      }

      public static explicit operator MemberID( UInt64 x ){
         return new MemberID( x );
      }

      public static explicit operator UInt64( MemberID x ){
         // Throws NullReferenceException for a null argument.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public MemberID(){
         Value = 0;
      }

      public MemberID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new MemberID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( MemberID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         // UInt64.CompareTo returns a negative, zero or positive result; for example, 3 against 8
         // gives a negative one.
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         // Based on Value only, so equal MemberIDs share a hash and work as Dictionary or HashSet
         // keys.
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as MemberID );
      }

      public bool Equals( MemberID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
