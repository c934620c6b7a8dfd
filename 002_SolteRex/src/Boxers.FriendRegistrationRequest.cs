/*
 * Converts GmsvFriendRegistrationRequest to a one-element object array holding the boxed
 * friendCharacterUID, and back again. The array forms reuse the single-value converters. Boxing
 * projects each element through Box_GmsvFriendRegistrationRequest, and unboxing allocates a result
 * of the decoded length and fills it slot by slot.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvFriendRegistrationRequest x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendRegistrationRequest();
			IDecoded[] a = o.UnboxArray();
			// The character id must sit at index 0, which is where Box writes it, and an empty
			// decoded array throws IndexOutOfRangeException here.
			Unbox_CharacterUID(out x.friendCharacterUID, a[0]);
		}
		public static void Unbox(out global::SolteRex.GmsvFriendRegistrationRequest[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendRegistrationRequest[a.Length];
			// Each element is unboxed straight into its slot through the out argument, so a
			// decoded array of three entries gives a three-element result filled at indices 0, 1
			// and 2.
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendRegistrationRequest(out x[c], a[c]);
		}
		public static void Unbox_GmsvFriendRegistrationRequest(out global::SolteRex.GmsvFriendRegistrationRequest x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendRegistrationRequest();
			IDecoded[] a = o.UnboxArray();
			Unbox_CharacterUID(out x.friendCharacterUID, a[0]);
		}
		public static void Unbox_GmsvFriendRegistrationRequest(out global::SolteRex.GmsvFriendRegistrationRequest[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendRegistrationRequest[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendRegistrationRequest(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvFriendRegistrationRequest x) {
			return new object[]{Box_CharacterUID(x.friendCharacterUID)};
		}
		public static object Box(global::SolteRex.GmsvFriendRegistrationRequest[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendRegistrationRequest(y)));
		}
		public static object Box_GmsvFriendRegistrationRequest(global::SolteRex.GmsvFriendRegistrationRequest x) {
			return new object[]{Box_CharacterUID(x.friendCharacterUID)};
		}
		public static object Box_GmsvFriendRegistrationRequest(global::SolteRex.GmsvFriendRegistrationRequest[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendRegistrationRequest(y)));
		}
	}
}
