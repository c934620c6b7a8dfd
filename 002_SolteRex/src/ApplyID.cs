/*
 * Wraps a UInt64 number in an immutable reference type with value semantics. Ordering comes from
 * CompareTo, where a missing instance ranks lowest, and the four relational operators call it. ==,
 * Equals and GetHashCode use Value alone, so copies made by Clone, or instances cast from the same
 * number, match the original.
 */
using System;

namespace SolteRex{
   public sealed class ApplyID
      : ICloneable
      , IComparable<ApplyID>
      , IEquatable<ApplyID>
   {
      // 静的なメンバ
      public static bool operator <( ApplyID x, ApplyID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( ApplyID x, ApplyID y ){
         // Short-circuits to true for a null x. A present x facing a null y gets 1 from CompareTo
         // and so returns false.
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( ApplyID x, ApplyID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( ApplyID x, ApplyID y ){
         // Written as y <= x, so a null y makes anything, null included, count as greater or
         // equal.
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( ApplyID x, ApplyID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( ApplyID x, ApplyID y ){
         return !( x == y );
      }

      public static explicit operator ApplyID( UInt64 x ){
         return new ApplyID( x );
      }

      public static explicit operator UInt64( ApplyID x ){
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      /// <summary>
      /// Value has only a private setter and the constructors are its sole writers, so this 0 stays
      /// fixed for the object's life.
      /// </summary>
      public ApplyID(){
         Value = 0;
      }

      public ApplyID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new ApplyID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( ApplyID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         // Hashes only Value, so two separate objects holding 9 share a hash code, and Equals then
         // treats them as the same key.
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as ApplyID );
      }

      public bool Equals( ApplyID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
