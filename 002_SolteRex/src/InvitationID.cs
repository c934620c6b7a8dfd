/*
 * Wraps a UInt64 in an immutable reference type that is compared, ordered and hashed by that
 * number only. CompareTo places null beneath every value, and the relational operators call it. ==
 * checks references and nulls first and then compares Value. Explicit casts turn a raw number into
 * an instance and back.
 */
using System;

namespace SolteRex{
   public sealed class InvitationID
      : ICloneable
      , IComparable<InvitationID>
      , IEquatable<InvitationID>
   {
      // 静的なメンバ
      public static bool operator <( InvitationID x, InvitationID y ){
         // Only a present x can call CompareTo; a null x is less than y exactly when y exists.
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( InvitationID x, InvitationID y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( InvitationID x, InvitationID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         // Reached only when y is null: a present x is greater, and null > null is false.
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( InvitationID x, InvitationID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( InvitationID x, InvitationID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( InvitationID x, InvitationID y ){
         return !( x == y );
      }

      public static explicit operator InvitationID( UInt64 x ){
         return new InvitationID( x );
      }

      public static explicit operator UInt64( InvitationID x ){
         // Throws NullReferenceException for a null argument.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public InvitationID(){
         Value = 0;
      }

      public InvitationID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         // The copy equals the source under == and Equals but is a different reference.
         return new InvitationID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( InvitationID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as InvitationID );
      }

      public bool Equals( InvitationID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         // The same Value means equal regardless of reference, so new InvitationID(5).Equals(new
         // InvitationID(5)) is true.
         return Value.Equals( o.Value );
      }
   }
}
