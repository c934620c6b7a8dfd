/*
 * Wraps a UInt64 number in an immutable reference type with value-based equality and ordering.
 * CompareTo puts null first and backs the relational operators. ==, Equals and GetHashCode rely on
 * Value alone, and explicit casts move between the type and the raw number.
 */
using System;

namespace SolteRex{
   public sealed class NotifyID
      : ICloneable
      , IComparable<NotifyID>
      , IEquatable<NotifyID>
   {
      // 静的なメンバ
      public static bool operator <( NotifyID x, NotifyID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            // A present x against a null y gets 1 from CompareTo, so the result is false; with a
            // null x, only a present y makes it true.
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( NotifyID x, NotifyID y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( NotifyID x, NotifyID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( NotifyID x, NotifyID y ){
         // Computed as y <= x, so a null y makes the result true whatever x is.
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( NotifyID x, NotifyID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            // One null side against an instance is unequal; two nulls were caught by the reference
            // check.
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( NotifyID x, NotifyID y ){
         return !( x == y );
      }

      public static explicit operator NotifyID( UInt64 x ){
         return new NotifyID( x );
      }

      public static explicit operator UInt64( NotifyID x ){
         // Throws NullReferenceException for a null argument.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public NotifyID(){
         Value = 0;
      }

      public NotifyID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         // Gives a distinct object with the same Value, which is equal to the source but not the
         // same reference.
         return new NotifyID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( NotifyID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as NotifyID );
      }

      public bool Equals( NotifyID o ){
         // A null gives false rather than throwing; otherwise the numbers decide.
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
