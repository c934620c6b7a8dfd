/*
 * Maps a DungeonRoomCount to and from a two-slot positional form, with dgid in slot 0 and
 * roomCount, a uint, in slot 1. Array unboxing sizes the result from the decoded length and fills
 * each entry through Unbox_DungeonRoomCount. Box writes the same two slots in the order Unbox
 * reads them.
 */
namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out DungeonRoomCount x, IDecoded o) {
			x = new DungeonRoomCount();
			var data = o.UnboxArray();
			Unbox_DungeonGroupId(out x.dgid, data[0]);
			Unbox_uint(out x.roomCount, data[1]);
		}
		public static void Unbox(out DungeonRoomCount[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new DungeonRoomCount[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_DungeonRoomCount(out x[i], data[i]);
			}
		}
		public static void Unbox_DungeonRoomCount(out DungeonRoomCount x, IDecoded o) {
			x = new DungeonRoomCount();
			var data = o.UnboxArray();
			Unbox_DungeonGroupId(out x.dgid, data[0]);
			Unbox_uint(out x.roomCount, data[1]);
		}
		public static void Unbox_DungeonRoomCount(out DungeonRoomCount[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new DungeonRoomCount[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_DungeonRoomCount(out x[i], data[i]);
			}
		}
		public static object Box(DungeonRoomCount x) {
			return new object[] {
			Box_DungeonGroupId(x.dgid), 
			Box_uint(x.roomCount)
		};
		}
	}
}
