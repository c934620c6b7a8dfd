/*
 * Handles GmsvGuildLobbiesInfoRequest, which carries no fields. Unboxing still reads the decoded
 * value as an array but takes nothing from it, and boxing produces an empty object[]. The array
 * overloads map each element to its own empty instance or empty array.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox( out GmsvGuildLobbiesInfoRequest x, IDecoded o ) {
			// Nothing in the decoded array is read, so a request with extra slots unboxes to the
			// same field-less instance.
			var a = o.UnboxArray();
			x = new GmsvGuildLobbiesInfoRequest();
		}
		public static void Unbox( out GmsvGuildLobbiesInfoRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbiesInfoRequest[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbiesInfoRequest( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvGuildLobbiesInfoRequest( out GmsvGuildLobbiesInfoRequest x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbiesInfoRequest();
		}
		public static void Unbox_GmsvGuildLobbiesInfoRequest( out GmsvGuildLobbiesInfoRequest[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvGuildLobbiesInfoRequest[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvGuildLobbiesInfoRequest( out x[ i ], a[ i ] );
			}
		}
		public static object Box( GmsvGuildLobbiesInfoRequest x ) {
			return new object[] {
			};
		}
		public static object Box( GmsvGuildLobbiesInfoRequest[] x ) {
			// Boxing an array of three requests yields an object[] holding three empty object[]
			// values.
			return x.Select( y => Box_GmsvGuildLobbiesInfoRequest( y ) ).ToArray();
		}
		public static object Box_GmsvGuildLobbiesInfoRequest( GmsvGuildLobbiesInfoRequest x ) {
			return new object[] {
			};
		}
		public static object Box_GmsvGuildLobbiesInfoRequest( GmsvGuildLobbiesInfoRequest[] x ) {
			return x.Select( y => Box_GmsvGuildLobbiesInfoRequest( y ) ).ToArray();
		}
	}
}
