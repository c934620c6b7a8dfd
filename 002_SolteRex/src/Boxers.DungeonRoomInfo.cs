/*
 * Turns a DungeonRoomInfo into a five-slot object[] and back, in the order muid, dungeonID,
 * stamina, comment, members. Unbox asks the IDecoded for its array and hands each slot to the
 * matching typed helper. Box calls the matching Box_ helpers in the same order, so the two sides
 * must change together. The members slot is handled by the DungeonRoomMemberInfo boxers, so a room
 * record nests its member records. The array forms convert element by element and keep input
 * order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out DungeonRoomInfo x, IDecoded o) {
			x = new DungeonRoomInfo();
			var data = o.UnboxArray();
			Unbox_MatchingUID(out x.muid, data[0]);
			Unbox_DungeonId(out x.dungeonID, data[1]);
			Unbox_uint(out x.stamina, data[2]);
			Unbox_string(out x.comment, data[3]);
			// The declared type of members decides which Unbox_DungeonRoomMemberInfo overload
			// runs, the single or the array form.
			Unbox_DungeonRoomMemberInfo(out x.members, data[4]);
		}
		public static void Unbox(out DungeonRoomInfo[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new DungeonRoomInfo[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_DungeonRoomInfo(out x[i], data[i]);
			}
		}
		public static void Unbox_DungeonRoomInfo(out DungeonRoomInfo x, IDecoded o) {
			x = new DungeonRoomInfo();
			var data = o.UnboxArray();
			Unbox_MatchingUID(out x.muid, data[0]);
			Unbox_DungeonId(out x.dungeonID, data[1]);
			Unbox_uint(out x.stamina, data[2]);
			Unbox_string(out x.comment, data[3]);
			Unbox_DungeonRoomMemberInfo(out x.members, data[4]);
		}
		public static void Unbox_DungeonRoomInfo(out DungeonRoomInfo[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new DungeonRoomInfo[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_DungeonRoomInfo(out x[i], data[i]);
			}
		}
		public static object Box(DungeonRoomInfo x) {
			return new object[] {
			Box_MatchingUID(x.muid), 
			Box_DungeonId(x.dungeonID), 
			Box_uint(x.stamina), 
			Box_string(x.comment), 
			Box_DungeonRoomMemberInfo(x.members)
		};
		}
		public static object Box(DungeonRoomInfo[] x) {
			return x.Select(y => Box_DungeonRoomInfo(y)).ToArray();
		}
		public static object Box_DungeonRoomInfo(DungeonRoomInfo x) {
			return new object[] {
			Box_MatchingUID(x.muid), 
			Box_DungeonId(x.dungeonID), 
			Box_uint(x.stamina), 
			Box_string(x.comment), 
			Box_DungeonRoomMemberInfo(x.members)
		};
		}
		public static object Box_DungeonRoomInfo(DungeonRoomInfo[] x) {
			return x.Select(y => Box_DungeonRoomInfo(y)).ToArray();
		}
	}
}
