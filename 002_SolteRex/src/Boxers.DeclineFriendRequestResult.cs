/*
 * Converts GmsvDeclineFriendRequestResult values to and from a positional object array. Boxing
 * places targetCharacterUID, reason and result at indices 0, 1 and 2, each boxed by its own
 * converter. Array unboxing splits the decoded input and unboxes each element in turn.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// The output array has the same length as the decoded array, so an empty input yields an
		/// empty array.
		/// </summary>
		public static void Unbox_GmsvDeclineFriendRequestResult(out global::SolteRex.GmsvDeclineFriendRequestResult[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvDeclineFriendRequestResult[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvDeclineFriendRequestResult(out x[c], a[c]);
		}
		/// <summary>
		/// Same body as Box_GmsvDeclineFriendRequestResult below, so a change to the field order in
		/// one needs the same change in the other.
		/// </summary>
		public static object Box(global::SolteRex.GmsvDeclineFriendRequestResult x) {
			return new object[]{Box_CharacterUID(x.targetCharacterUID), Box_DeclineFriendRequestReason(x.reason), Box_DeclineFriendRequestResult(x.result)};
		}
		public static object Box(global::SolteRex.GmsvDeclineFriendRequestResult[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvDeclineFriendRequestResult(y)));
		}
		public static object Box_GmsvDeclineFriendRequestResult(global::SolteRex.GmsvDeclineFriendRequestResult x) {
			return new object[]{Box_CharacterUID(x.targetCharacterUID), Box_DeclineFriendRequestReason(x.reason), Box_DeclineFriendRequestResult(x.result)};
		}
		public static object Box_GmsvDeclineFriendRequestResult(global::SolteRex.GmsvDeclineFriendRequestResult[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvDeclineFriendRequestResult(y)));
		}
	}
}
