/*
 * Converts GmsvHaveNeedfulStaminaOfSelectedDestination to and from a positional decoded array
 * whose single slot holds the destination. Each Unbox reads the array and fills m_destination
 * through Unbox_t_LobbyDestination. Each Box wraps the result of Box_t_LobbyDestination in a
 * one-element object[]. The array overloads convert element by element. The plain Unbox/Box
 * overloads and the type-suffixed ones have identical bodies, so a layout change has to be made in
 * both.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Only slot 0 is read and any extra slots are ignored. An empty decoded array makes a[0]
		/// throw IndexOutOfRangeException.
		/// </summary>
		public static void Unbox( out GmsvHaveNeedfulStaminaOfSelectedDestination x, IDecoded o ) {
			x = new GmsvHaveNeedfulStaminaOfSelectedDestination();
			var a = o.UnboxArray();
			Unbox_t_LobbyDestination( out x.m_destination, a[ 0 ] /* "destination" */ );
		}
		public static void Unbox( out GmsvHaveNeedfulStaminaOfSelectedDestination[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvHaveNeedfulStaminaOfSelectedDestination[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvHaveNeedfulStaminaOfSelectedDestination( out x[ i ], a[ i ] );
			}
		}
		public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedDestination( out GmsvHaveNeedfulStaminaOfSelectedDestination x, IDecoded o ) {
			x = new GmsvHaveNeedfulStaminaOfSelectedDestination();
			var a = o.UnboxArray();
			Unbox_t_LobbyDestination( out x.m_destination, a[ 0 ] /* "destination" */ );
		}
		public static void Unbox_GmsvHaveNeedfulStaminaOfSelectedDestination( out GmsvHaveNeedfulStaminaOfSelectedDestination[] x, IDecoded o ) {
			var a = o.UnboxArray();
			x = new GmsvHaveNeedfulStaminaOfSelectedDestination[ a.Length ];
			for ( var i = 0; i < a.Length; ++i ) {
				Unbox_GmsvHaveNeedfulStaminaOfSelectedDestination( out x[ i ], a[ i ] );
			}
		}
		public static object Box( GmsvHaveNeedfulStaminaOfSelectedDestination x ) {
			return new object[] {
				Box_t_LobbyDestination( x.m_destination ),
			};
		}
		public static object Box( GmsvHaveNeedfulStaminaOfSelectedDestination[] x ) {
			// The output keeps the input's order and length, so an array of two items boxes to two
			// entries and unboxes back to two.
			return x.Select( y => Box_GmsvHaveNeedfulStaminaOfSelectedDestination( y ) ).ToArray();
		}
		public static object Box_GmsvHaveNeedfulStaminaOfSelectedDestination( GmsvHaveNeedfulStaminaOfSelectedDestination x ) {
			return new object[] {
				Box_t_LobbyDestination( x.m_destination ),
			};
		}
		public static object Box_GmsvHaveNeedfulStaminaOfSelectedDestination( GmsvHaveNeedfulStaminaOfSelectedDestination[] x ) {
			return x.Select( y => Box_GmsvHaveNeedfulStaminaOfSelectedDestination( y ) ).ToArray();
		}
	}
}
