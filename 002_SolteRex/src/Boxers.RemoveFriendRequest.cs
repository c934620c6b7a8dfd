/*
 * Converts GmsvRemoveFriendRequest to and from a one-element object array carrying the boxed
 * targetCharacterUID. Unboxing builds a new instance and fills its single field from position 0,
 * and boxing wraps the result of Box_CharacterUID. The array overloads apply these per element and
 * keep input and output lengths equal.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvRemoveFriendRequest x, IDecoded o) {
			x = new global::SolteRex.GmsvRemoveFriendRequest();
			IDecoded[] a = o.UnboxArray();
			// A decoded array with more than one element still unboxes, since entries past index 0
			// are never read.
			Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
		}
		public static void Unbox(out global::SolteRex.GmsvRemoveFriendRequest[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRemoveFriendRequest[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRemoveFriendRequest(out x[c], a[c]);
		}
		public static void Unbox_GmsvRemoveFriendRequest(out global::SolteRex.GmsvRemoveFriendRequest x, IDecoded o) {
			x = new global::SolteRex.GmsvRemoveFriendRequest();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
		}
		public static void Unbox_GmsvRemoveFriendRequest(out global::SolteRex.GmsvRemoveFriendRequest[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRemoveFriendRequest[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRemoveFriendRequest(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvRemoveFriendRequest x) {
			return new object[]{Box_CharacterUID(x.targetCharacterUID)};
		}
		public static object Box(global::SolteRex.GmsvRemoveFriendRequest[] x){
			// Boxing an empty array gives an empty object array, and a null array makes
			// Enumerable.Select throw ArgumentNullException.
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRemoveFriendRequest(y)));
		}
		public static object Box_GmsvRemoveFriendRequest(global::SolteRex.GmsvRemoveFriendRequest x) {
			return new object[]{Box_CharacterUID(x.targetCharacterUID)};
		}
		public static object Box_GmsvRemoveFriendRequest(global::SolteRex.GmsvRemoveFriendRequest[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRemoveFriendRequest(y)));
		}
	}
}
