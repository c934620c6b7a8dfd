/*
 * Converts GmsvRemoveFriendRequestResult to and from a two-element object array, with
 * targetCharacterUID at index 0 and result at index 1. These are handled by the CharacterUID and
 * RemoveFriendResult converters. Each single-value Unbox and Box has a twin with the same body,
 * and the array forms route every element through the twin whose name starts with Unbox_ or Box_.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvRemoveFriendRequestResult x, IDecoded o) {
			x = new global::SolteRex.GmsvRemoveFriendRequestResult();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
			// The result lives at index 1, so the decoded array must hold at least two entries or
			// this line throws IndexOutOfRangeException.
			Unbox_RemoveFriendResult(out x.result, a[1]);
		}
		public static void Unbox(out global::SolteRex.GmsvRemoveFriendRequestResult[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRemoveFriendRequestResult[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRemoveFriendRequestResult(out x[c], a[c]);
		}
		public static void Unbox_GmsvRemoveFriendRequestResult(out global::SolteRex.GmsvRemoveFriendRequestResult x, IDecoded o) {
			x = new global::SolteRex.GmsvRemoveFriendRequestResult();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.targetCharacterUID, a[0]);
			Unbox_RemoveFriendResult(out x.result, a[1]);
		}
		public static void Unbox_GmsvRemoveFriendRequestResult(out global::SolteRex.GmsvRemoveFriendRequestResult[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvRemoveFriendRequestResult[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvRemoveFriendRequestResult(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvRemoveFriendRequestResult x) {
			return new object[]{Box_CharacterUID(x.targetCharacterUID), Box_RemoveFriendResult(x.result)};
		}
		public static object Box(global::SolteRex.GmsvRemoveFriendRequestResult[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRemoveFriendRequestResult(y)));
		}
		public static object Box_GmsvRemoveFriendRequestResult(global::SolteRex.GmsvRemoveFriendRequestResult x) {
			// Keeping the id before the result here is what lets the Unbox methods read them back
			// from indices 0 and 1.
			return new object[]{Box_CharacterUID(x.targetCharacterUID), Box_RemoveFriendResult(x.result)};
		}
		public static object Box_GmsvRemoveFriendRequestResult(global::SolteRex.GmsvRemoveFriendRequestResult[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvRemoveFriendRequestResult(y)));
		}
	}
}
