/*
 * Converts a GmsvReplyEvoFusionExecute to and from a three-slot object[] of result,
 * addedBonusEffects and isEffectiveBonusEffect, in that order. Unbox pulls the IDecoded's array
 * and passes each slot to its typed helper. Box calls the matching Box_ helpers to build the same
 * layout. The array overloads allocate by decoded length and fill each entry through
 * Unbox_GmsvReplyEvoFusionExecute, and they box by mapping each element in order.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		public static void Unbox(out GmsvReplyEvoFusionExecute x, IDecoded o) {
			x = new GmsvReplyEvoFusionExecute();
			var data = o.UnboxArray();
			Unbox_e_EvoFusionExecuteResult(out x.result, data[0]);
			// addedBonusEffects goes through Unbox_t_MagicEffect, and the field's declared type
			// decides which overload is used.
			Unbox_t_MagicEffect(out x.addedBonusEffects, data[1]);
			Unbox_bool(out x.isEffectiveBonusEffect, data[2]);
		}
		public static void Unbox(out GmsvReplyEvoFusionExecute[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvReplyEvoFusionExecute[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvReplyEvoFusionExecute(out x[i], data[i]);
			}
		}
		public static void Unbox_GmsvReplyEvoFusionExecute(out GmsvReplyEvoFusionExecute x, IDecoded o) {
			x = new GmsvReplyEvoFusionExecute();
			var data = o.UnboxArray();
			Unbox_e_EvoFusionExecuteResult(out x.result, data[0]);
			Unbox_t_MagicEffect(out x.addedBonusEffects, data[1]);
			Unbox_bool(out x.isEffectiveBonusEffect, data[2]);
		}
		public static void Unbox_GmsvReplyEvoFusionExecute(out GmsvReplyEvoFusionExecute[] x, IDecoded o) {
			var data = o.UnboxArray();
			x = new GmsvReplyEvoFusionExecute[data.Length];
			for (var i = 0; i < data.Length; ++i) {
				Unbox_GmsvReplyEvoFusionExecute(out x[i], data[i]);
			}
		}
		public static object Box(GmsvReplyEvoFusionExecute x) {
			return new object[] {
			Box_e_EvoFusionExecuteResult(x.result), 
			Box_t_MagicEffect(x.addedBonusEffects), 
			Box_bool(x.isEffectiveBonusEffect)
		};
		}
		public static object Box(GmsvReplyEvoFusionExecute[] x) {
			return x.Select(y => Box_GmsvReplyEvoFusionExecute(y)).ToArray();
		}
		public static object Box_GmsvReplyEvoFusionExecute(GmsvReplyEvoFusionExecute x) {
			return new object[] {
			Box_e_EvoFusionExecuteResult(x.result), 
			Box_t_MagicEffect(x.addedBonusEffects), 
			Box_bool(x.isEffectiveBonusEffect)
		};
		}
		public static object Box_GmsvReplyEvoFusionExecute(GmsvReplyEvoFusionExecute[] x) {
			// A zero-length input gives a zero-length array. Each element becomes its own
			// three-slot object[].
			return x.Select(y => Box_GmsvReplyEvoFusionExecute(y)).ToArray();
		}
	}
}
