/*
 * Wraps a UInt32 in an immutable reference type with ordering, equality, addition and subtraction.
 * The relational operators route through CompareTo, where null sorts first, and equality and
 * hashing look only at Value. Arithmetic never modifies an operand: each operator builds a new
 * GuildPoint from the Values, which must therefore be non-null.
 */
using System;

namespace SolteRex{
   public sealed class GuildPoint
      : ICloneable
      , IComparable<GuildPoint>
      , IEquatable<GuildPoint>
   {
      // 静的なメンバ
      public static bool operator <( GuildPoint x, GuildPoint y ){
         if( !Object.ReferenceEquals( x, null ) ){
            return x.CompareTo( y ) < 0;
         }
         return !Object.ReferenceEquals( y, null );
      }

      public static bool operator <=( GuildPoint x, GuildPoint y ){
         return Object.ReferenceEquals( x, null ) || x.CompareTo( y ) <= 0;
      }

      public static bool operator >( GuildPoint x, GuildPoint y ){
         if( !Object.ReferenceEquals( y, null ) ){
            return y.CompareTo( x ) < 0;
         }
         return !Object.ReferenceEquals( x, null );
      }

      public static bool operator >=( GuildPoint x, GuildPoint y ){
         // Evaluated as y <= x. A null y gives true for any x, and a present y compared with a
         // null x gets 1 and returns false.
         return Object.ReferenceEquals( y, null ) || y.CompareTo( x ) <= 0;
      }

      public static bool operator ==( GuildPoint x, GuildPoint y ){
         if( Object.ReferenceEquals( x, y ) ){
            return true;
         }
         if( Object.ReferenceEquals( x, null ) || Object.ReferenceEquals( y, null ) ){
            return false;
         }
         return x.Value == y.Value;
      }

      public static bool operator !=( GuildPoint x, GuildPoint y ){
         return !( x == y );
      }

      public static GuildPoint operator +( GuildPoint x, GuildPoint y ){
         // Example: 10 + 15 gives 25. A total above 4294967295 wraps when unchecked and throws
         // OverflowException when checked.
         return new GuildPoint( x.Value + y.Value );
      }

      public static GuildPoint operator -( GuildPoint x, GuildPoint y ){
         // 10 - 15 yields 4294967291 in an unchecked build rather than a negative value.
         return new GuildPoint( x.Value - y.Value );
      }

      public static GuildPoint operator ++( GuildPoint x ){
         return new GuildPoint( x.Value + 1 );
      }

      public static GuildPoint operator --( GuildPoint x ){
         // Decrementing 0 wraps to 4294967295 when unchecked; the original object is left
         // unchanged.
         return new GuildPoint( x.Value - 1 );
      }

      public static explicit operator GuildPoint( UInt32 x ){
         return new GuildPoint( x );
      }

      public static explicit operator UInt32( GuildPoint x ){
         // Throws NullReferenceException when the argument is null.
         return x.Value;
      }

      // 動的なメンバ
      public UInt32 Value{ get; private set; }

      public GuildPoint(){
         Value = 0;
      }

      public GuildPoint( UInt32 x ){
         Value = x;
      }

      public object Clone(){
         return new GuildPoint( Value );
      }

      public override string ToString(){
         return Value.ToString();
      }

      public int CompareTo( GuildPoint o ){
         if( Object.ReferenceEquals( o, null ) ){
            return 1;
         }
         return Value.CompareTo( o.Value );
      }

      public override int GetHashCode(){
         return Value.GetHashCode();
      }

      public override bool Equals( object o ){
         return Equals( o as GuildPoint );
      }

      public bool Equals( GuildPoint o ){
         if( Object.ReferenceEquals( o, null ) ){
            return false;
         }
         return Value.Equals( o.Value );
      }
   }
}
