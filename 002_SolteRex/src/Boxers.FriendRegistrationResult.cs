/*
 * Converts GmsvFriendRegistrationResult to and from a two-element object array, with
 * friendCharacterUID at index 0 and result at index 1. Each field is boxed or unboxed by its own
 * converter. The array versions loop or project over the single-value versions, and each pair of
 * single-value overloads shares one body.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvFriendRegistrationResult x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendRegistrationResult();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.friendCharacterUID, a[0]);
			// Reading a[1] means the decoded array needs at least two elements, so an array of one
			// element throws IndexOutOfRangeException at this line.
			Unbox_AddFriendResult(out x.result, a[1]);
		}
		public static void Unbox(out global::SolteRex.GmsvFriendRegistrationResult[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendRegistrationResult[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendRegistrationResult(out x[c], a[c]);
		}
		public static void Unbox_GmsvFriendRegistrationResult(out global::SolteRex.GmsvFriendRegistrationResult x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendRegistrationResult();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.friendCharacterUID, a[0]);
			Unbox_AddFriendResult(out x.result, a[1]);
		}
		public static void Unbox_GmsvFriendRegistrationResult(out global::SolteRex.GmsvFriendRegistrationResult[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendRegistrationResult[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendRegistrationResult(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvFriendRegistrationResult x) {
			// The element order here must match the indices the Unbox methods read: the id first
			// and the result second.
			return new object[]{Box_CharacterUID(x.friendCharacterUID), Box_AddFriendResult(x.result)};
		}
		public static object Box(global::SolteRex.GmsvFriendRegistrationResult[] x){
			// ToArray over Select yields a new object array of the same length, with one boxed
			// pair per element.
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendRegistrationResult(y)));
		}
		public static object Box_GmsvFriendRegistrationResult(global::SolteRex.GmsvFriendRegistrationResult x) {
			return new object[]{Box_CharacterUID(x.friendCharacterUID), Box_AddFriendResult(x.result)};
		}
		public static object Box_GmsvFriendRegistrationResult(global::SolteRex.GmsvFriendRegistrationResult[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendRegistrationResult(y)));
		}
	}
}
