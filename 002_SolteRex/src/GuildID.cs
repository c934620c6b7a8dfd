/*
 * Wraps a UInt64 number in an immutable reference type that is ordered and compared by that
 * number. CompareTo puts null below every value and feeds the four relational operators. ==,
 * Equals and GetHashCode depend on Value alone. Besides instance-to-instance equality, == and !=
 * also accept a raw UInt64, but only with the GuildID on the left.
 */
using System;

namespace SolteRex{
   public sealed class GuildID
      : ICloneable
      , IComparable<GuildID>
      , IEquatable<GuildID>
   {
      // 静的なメンバ
      public static bool operator <( GuildID x, GuildID y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( GuildID x, GuildID y ){
         // A null x short-circuits to true before any call. A present x against a null y gets 1
         // and returns false.
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( GuildID x, GuildID y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( GuildID x, GuildID y ){
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( GuildID x, GuildID y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( GuildID x, GuildID y ){
         return !( x == y );
      }

      // 生の番号と比べる(null はどの番号とも等しくない)
      public static bool operator ==( GuildID x, UInt64 y ){
         // With the number on the left, neither this operator nor built-in ulong equality applies,
         // because GuildID converts to UInt64 only explicitly. A null literal as y binds to the
         // GuildID overload.
         return !Object.ReferenceEquals( x, null ) && x.Value == y;
      }

      public static bool operator !=( GuildID x, UInt64 y ){
         return !( x == y );
      }

      public static explicit operator GuildID( UInt64 x ){
         return new GuildID( x );
      }

      public static explicit operator UInt64( GuildID x ){
         // Throws NullReferenceException for a null argument.
         return x.Value;
      }

      // 動的なメンバ
      public UInt64 Value{ get; private set; }

      public GuildID(){
         Value = 0;
      }

      public GuildID( UInt64 x ){
         Value = x;
      }

      public object Clone(){
         return new GuildID( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( GuildID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         // as turns null, a boxed UInt64 or any other type into null, which gives false.
         return Equals( o as GuildID );
      }

      public bool Equals( GuildID o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
