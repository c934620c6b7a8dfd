/*
 * Converts a DungeonRoomMemberInfo to and from a four-slot positional array of cuid, eClass, level
 * and isLeader. Both unbox variants share one body that reads fixed indexes 0 to 3 from the
 * IDecoded's array, and both single box variants build the matching object[]. The array overloads
 * allocate a result of the decoded length and fill each slot through the named single-value
 * method. The DungeonRoomInfo boxers also call these named methods for their members slot.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out DungeonRoomMemberInfo x, IDecoded o) {
			x = new DungeonRoomMemberInfo();
			var data = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, data[0]);
			Unbox_e_Class(out x.eClass, data[1]);
			Unbox_CharacterLevel(out x.level, data[2]);
			Unbox_bool(out x.isLeader, data[3]);
		}
		public static void Unbox(out DungeonRoomMemberInfo[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new DungeonRoomMemberInfo[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_DungeonRoomMemberInfo(out x[i], data[i]);
			}
		}
		public static void Unbox_DungeonRoomMemberInfo(out DungeonRoomMemberInfo x, IDecoded o) {
			x = new DungeonRoomMemberInfo();
			var data = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, data[0]);
			Unbox_e_Class(out x.eClass, data[1]);
			Unbox_CharacterLevel(out x.level, data[2]);
			// isLeader sits last, at index 3. Inserting a field before it would shift this slot in
			// both Unbox and Box.
			Unbox_bool(out x.isLeader, data[3]);
		}
		public static void Unbox_DungeonRoomMemberInfo(out DungeonRoomMemberInfo[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new DungeonRoomMemberInfo[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_DungeonRoomMemberInfo(out x[i], data[i]);
			}
		}
		public static object Box(DungeonRoomMemberInfo x) {
			return new object[] {
			Box_CharacterUID(x.cuid), 
			Box_e_Class(x.eClass), 
			Box_CharacterLevel(x.level), 
			Box_bool(x.isLeader)
		};
		}
		public static object Box(DungeonRoomMemberInfo[] x) {
			return x.Select(y => Box_DungeonRoomMemberInfo(y)).ToArray();
		}
		public static object Box_DungeonRoomMemberInfo(DungeonRoomMemberInfo x) {
			return new object[] {
			Box_CharacterUID(x.cuid), 
			Box_e_Class(x.eClass), 
			Box_CharacterLevel(x.level), 
			Box_bool(x.isLeader)
		};
		}
		public static object Box_DungeonRoomMemberInfo(DungeonRoomMemberInfo[] x) {
			return x.Select(y => Box_DungeonRoomMemberInfo(y)).ToArray();
		}
	}
}
