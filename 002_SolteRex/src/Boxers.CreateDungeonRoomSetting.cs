/*
 * Converts a CreateDungeonRoomSetting to and from a positional form. Unbox reads the IDecoded as
 * an array and fills isPassNumberSetting, limitLevel, limitBattlePower and comment from slots 0 to
 * 3. Box builds an object[] holding those same four values in the same order. Each field goes
 * through its own typed helper, so both directions must keep the slot order in step, or values
 * land in the wrong field. The array overloads pass each element through the named single-value
 * methods.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out CreateDungeonRoomSetting x, IDecoded o) {
			x = new CreateDungeonRoomSetting();
			var data = o.UnboxArray();
			// Slots are read by fixed index, so the decoded array must have at least four entries.
			// A new setting is created first, so the out parameter is assigned before any field is
			// read.
			Unbox_bool(out x.isPassNumberSetting, data[0]);
			Unbox_CharacterLevel(out x.limitLevel, data[1]);
			Unbox_BattlePower(out x.limitBattlePower, data[2]);
			Unbox_string(out x.comment, data[3]);
		}
		public static void Unbox(out CreateDungeonRoomSetting[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new CreateDungeonRoomSetting[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_CreateDungeonRoomSetting(out x[i], data[i]);
			}
		}
		public static void Unbox_CreateDungeonRoomSetting(out CreateDungeonRoomSetting x, IDecoded o) {
			x = new CreateDungeonRoomSetting();
			var data = o.UnboxArray();
			Unbox_bool(out x.isPassNumberSetting, data[0]);
			Unbox_CharacterLevel(out x.limitLevel, data[1]);
			Unbox_BattlePower(out x.limitBattlePower, data[2]);
			Unbox_string(out x.comment, data[3]);
		}
		public static void Unbox_CreateDungeonRoomSetting(out CreateDungeonRoomSetting[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new CreateDungeonRoomSetting[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_CreateDungeonRoomSetting(out x[i], data[i]);
			}
		}
		public static object Box(CreateDungeonRoomSetting x) {
			return new object[] {
			Box_bool(x.isPassNumberSetting), 
			Box_CharacterLevel(x.limitLevel), 
			Box_BattlePower(x.limitBattlePower), 
			Box_string(x.comment)
		};
		}
		public static object Box(CreateDungeonRoomSetting[] x) {
			// An empty input gives an empty array. Each element is boxed to its own four-slot
			// object[], and input order is kept.
			return x.Select(y => Box_CreateDungeonRoomSetting(y)).ToArray();
		}
		public static object Box_CreateDungeonRoomSetting(CreateDungeonRoomSetting x) {
			return new object[] {
			Box_bool(x.isPassNumberSetting), 
			Box_CharacterLevel(x.limitLevel), 
			Box_BattlePower(x.limitBattlePower), 
			Box_string(x.comment)
		};
		}
		public static object Box_CreateDungeonRoomSetting(CreateDungeonRoomSetting[] x) {
			return x.Select(y => Box_CreateDungeonRoomSetting(y)).ToArray();
		}
	}
}
