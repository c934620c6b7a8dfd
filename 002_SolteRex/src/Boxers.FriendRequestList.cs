/*
 * Converts GmsvFriendRequestList to and from a one-element object array whose index 0 carries the
 * boxed requests value. Unboxing creates a new instance, splits the decoded input with UnboxArray
 * and hands position 0 to Unbox_FriendRequest. Boxing wraps the output of Box_FriendRequest in a
 * new array.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvFriendRequestList x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendRequestList();
			IDecoded[] a = o.UnboxArray();
			// The requests field is written through an out argument, so Unbox_FriendRequest
			// assigns it rather than this method.
			Unbox_FriendRequest(out x.requests, a[0]);
		}
		public static void Unbox(out global::SolteRex.GmsvFriendRequestList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendRequestList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendRequestList(out x[c], a[c]);
		}
		public static void Unbox_GmsvFriendRequestList(out global::SolteRex.GmsvFriendRequestList x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendRequestList();
			IDecoded[] a = o.UnboxArray();
			Unbox_FriendRequest(out x.requests, a[0]);
		}
		public static void Unbox_GmsvFriendRequestList(out global::SolteRex.GmsvFriendRequestList[] x, IDecoded o){
			// For a decoded array of zero elements the loop body never runs, and an empty array is
			// returned.
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendRequestList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendRequestList(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvFriendRequestList x) {
			return new object[]{Box_FriendRequest(x.requests)};
		}
		public static object Box(global::SolteRex.GmsvFriendRequestList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendRequestList(y)));
		}
		public static object Box_GmsvFriendRequestList(global::SolteRex.GmsvFriendRequestList x) {
			return new object[]{Box_FriendRequest(x.requests)};
		}
		public static object Box_GmsvFriendRequestList(global::SolteRex.GmsvFriendRequestList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendRequestList(y)));
		}
	}
}
