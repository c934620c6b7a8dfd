/*
 * Holds one UInt64 in an immutable reference type that orders, compares and hashes by that number
 * alone. CompareTo ranks any instance above null and otherwise compares the numbers. The
 * relational operators call it on the non-null side, so null sorts below every value. The equality
 * operators, both Equals overloads and GetHashCode read only Value, which keeps them consistent as
 * collection keys.
 */
using System;

namespace SolteRex{
   public sealed class ActionHistoryID
      : ICloneable
      , IComparable<ActionHistoryID>
      , IEquatable<ActionHistoryID>
   {
      // 静的なメンバ
      public static bool operator <( ActionHistoryID x, ActionHistoryID y ){
         // Example: an x holding 3 against a null y gets 1 from CompareTo, so the result is false.
         // With a null x the answer is true only when y exists, so null < null is false.
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( ActionHistoryID x, ActionHistoryID y ){
         // A null x is at or below anything, null included, and CompareTo is never called on it.
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( ActionHistoryID x, ActionHistoryID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( ActionHistoryID x, ActionHistoryID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( ActionHistoryID x, ActionHistoryID y ){
         // Two nulls pass this reference check and count as equal.
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( ActionHistoryID x, ActionHistoryID y ){
         return !( x == y );
      }

      public static explicit operator ActionHistoryID( UInt64 x ){
         return new ActionHistoryID( x );
      }

      public static explicit operator UInt64( ActionHistoryID x ){
         // A null argument throws NullReferenceException here, unlike the null-tolerant operators.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public ActionHistoryID(){
         Value = 0;
      }

      public ActionHistoryID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new ActionHistoryID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( ActionHistoryID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as ActionHistoryID );
      }

      public bool Equals( ActionHistoryID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
