/*
 * Converts GmsvFriendList to and from a one-element object array whose index 0 holds the boxed
 * friends value. The Unbox and Unbox_GmsvFriendList overloads have identical bodies, as do Box and
 * Box_GmsvFriendList, so either name works and an edit must go to both.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out global::SolteRex.GmsvFriendList x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendList();
			IDecoded[] a = o.UnboxArray();
			// Only index 0 is read, so a decoded array with no elements throws
			// IndexOutOfRangeException and any extra elements are ignored.
			Unbox_FriendListElement(out x.friends, a[0]);
		}
		public static void Unbox(out global::SolteRex.GmsvFriendList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendList(out x[c], a[c]);
		}
		public static void Unbox_GmsvFriendList(out global::SolteRex.GmsvFriendList x, IDecoded o) {
			x = new global::SolteRex.GmsvFriendList();
			IDecoded[] a = o.UnboxArray();
			Unbox_FriendListElement(out x.friends, a[0]);
		}
		public static void Unbox_GmsvFriendList(out global::SolteRex.GmsvFriendList[] x, IDecoded o){
			var a = o.UnboxArray();
			x = new global::SolteRex.GmsvFriendList[a.Length];
			for(var c=0; c<a.Length; c++) Unbox_GmsvFriendList(out x[c], a[c]);
		}
		public static object Box(global::SolteRex.GmsvFriendList x) {
			return new object[]{Box_FriendListElement(x.friends)};
		}
		/// <summary>
		/// Each element goes through Box_GmsvFriendList, and a null array makes Enumerable.Select
		/// throw ArgumentNullException.
		/// </summary>
		public static object Box(global::SolteRex.GmsvFriendList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendList(y)));
		}
		public static object Box_GmsvFriendList(global::SolteRex.GmsvFriendList x) {
			return new object[]{Box_FriendListElement(x.friends)};
		}
		public static object Box_GmsvFriendList(global::SolteRex.GmsvFriendList[] x){
			return Enumerable.ToArray(Enumerable.Select(x, y => Box_GmsvFriendList(y)));
		}
	}
}
