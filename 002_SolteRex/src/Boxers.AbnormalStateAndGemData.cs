/*
 * Converts magic-effect headers, abnormal states, category abnormals and gem records to and from a
 * positional form in which each record is an object[] whose slot order is its field order. Unbox
 * methods call UnboxArray on the decoded value and copy slots by fixed index into a new instance,
 * handing each field to its own per-type Unbox_ helper. Box methods build the matching object[]
 * from the Box_ helpers, so the slot order in each Box must match the indices its Unbox reads.
 * Array overloads work element by element, which lets records nest: a GemSourceTable holds
 * GemSource entries, each pairing a GemData, with its GemEffect list, and a GemKindData. Each type
 * has an overloaded Unbox/Box and type-named Unbox_/Box_ methods with matching bodies, and no
 * state is kept between calls.
 */
namespace SolteRex {
	using System.Linq;

	public static partial class Boxers {

		/// <summary>
		/// Sizes the result from the decoded array's Length and fills it in order, each slot
		/// written in place through out x[i] by the single-record unboxer. An empty decoded array
		/// gives a zero-length result. A decoded array of two records gives x.Length == 2, with
		/// x[0] built from a[0] and x[1] from a[1].
		/// </summary>
		public static void Unbox(out t_MagicEffectShowPercentCli[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_MagicEffectShowPercentCli[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_MagicEffectShowPercentCli(out x[i], a[i]);
		}

		/// <summary>
		/// Slot 0 holds the magic effect and slot 1 the show-percent flag. Entries past index 1 are
		/// never read, so extra trailing slots are ignored.
		/// </summary>
		public static void Unbox_t_MagicEffectShowPercentCli(out t_MagicEffectShowPercentCli x, IDecoded o) {
			x = new t_MagicEffectShowPercentCli();
			var a = o.UnboxArray();
			Unbox_e_MagicEffect(out x.m_magicEffect, a[0]);
			Unbox_bool(out x.m_showPercent, a[1]);
		}

		/// <summary>
		/// Same body as the Unbox array overload. This type-named form is what the header unboxer
		/// resolves to when the field it fills is an array.
		/// </summary>
		public static void Unbox_t_MagicEffectShowPercentCli(out t_MagicEffectShowPercentCli[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_MagicEffectShowPercentCli[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_MagicEffectShowPercentCli(out x[i], a[i]);
		}
		/// <summary>
		/// Writes the slots in the order the unboxer reads them: effect, then flag.
		/// </summary>
		public static object Box(t_MagicEffectShowPercentCli x) {
			return new object[] {
	Box_e_MagicEffect(x.m_magicEffect)
	, Box_bool(x.m_showPercent)
};
		}

		/// <summary>
		/// Select projects each record through the single-record boxer, and ToArray collects the
		/// results into an object[] of object[]. Three records box to an outer array of length 3,
		/// each inner array of length 2. Enumerable.Select throws ArgumentNullException if x is
		/// null.
		/// </summary>
		public static object Box(t_MagicEffectShowPercentCli[] x) {
			return x.Select(y => Box_t_MagicEffectShowPercentCli(y)).ToArray();
		}

		/// <summary>
		/// Gives the same output as Box. Composite boxers and array boxers call this type-named
		/// form.
		/// </summary>
		public static object Box_t_MagicEffectShowPercentCli(t_MagicEffectShowPercentCli x) {
			return new object[] {
	Box_e_MagicEffect(x.m_magicEffect)
	, Box_bool(x.m_showPercent)
};
		}

		/// <summary>
		/// Same projection as the Box array overload, reached by name from composite boxers.
		/// </summary>
		public static object Box_t_MagicEffectShowPercentCli(t_MagicEffectShowPercentCli[] x) {
			return x.Select(y => Box_t_MagicEffectShowPercentCli(y)).ToArray();
		}

		/// <summary>
		/// Reads seven slots, 0 through 6. C# picks each helper overload by the declared type of
		/// the field it fills. Changing a field between a single value and an array therefore
		/// changes which overload runs and what shape that slot must hold.
		/// </summary>
		public static void Unbox(out t_MagicEffectCliHeader x, IDecoded o) {
			x = new t_MagicEffectCliHeader();
			var a = o.UnboxArray();
			Unbox_t_MagicEffectSrcCli(out x.m_aData, a[0]);
			Unbox_t_MasteryBitMessage(out x.m_aBitMessage, a[1]);
			Unbox_t_MagicEffectShowPercentCli(out x.m_aShowPercent, a[2]);
			Unbox_t_MasteryTarget(out x.m_masteryTargets, a[3]);
			Unbox_t_SubEquipMagicEffectRangeCli(out x.m_subEquipMagicEffectRanges, a[4]);
			Unbox_t_SubEquipMasteryTargetRangeCli(out x.m_subEquipMasteryTargetRanges, a[5]);
			Unbox_t_SkillTargetRangeCli(out x.m_skillTargetRanges, a[6]);
		}

		/// <summary>
		/// Builds one header per decoded element, preserving order. A zero-length input gives an
		/// empty header array.
		/// </summary>
		public static void Unbox(out t_MagicEffectCliHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_MagicEffectCliHeader[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_MagicEffectCliHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Same slot layout as Unbox above. Adding or moving a field means editing both unboxers
		/// and both boxers so that every index stays aligned.
		/// </summary>
		public static void Unbox_t_MagicEffectCliHeader(out t_MagicEffectCliHeader x, IDecoded o) {
			x = new t_MagicEffectCliHeader();
			var a = o.UnboxArray();
			Unbox_t_MagicEffectSrcCli(out x.m_aData, a[0]);
			Unbox_t_MasteryBitMessage(out x.m_aBitMessage, a[1]);
			Unbox_t_MagicEffectShowPercentCli(out x.m_aShowPercent, a[2]);
			Unbox_t_MasteryTarget(out x.m_masteryTargets, a[3]);
			Unbox_t_SubEquipMagicEffectRangeCli(out x.m_subEquipMagicEffectRanges, a[4]);
			Unbox_t_SubEquipMasteryTargetRangeCli(out x.m_subEquipMasteryTargetRanges, a[5]);
			Unbox_t_SkillTargetRangeCli(out x.m_skillTargetRanges, a[6]);
		}

		public static void Unbox_t_MagicEffectCliHeader(out t_MagicEffectCliHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_MagicEffectCliHeader[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_MagicEffectCliHeader(out x[i], a[i]);
		}
		/// <summary>
		/// Slot order mirrors the unboxer's indices 0–6. Inserting a field in the middle shifts
		/// every later slot, so the Unbox side must change with it.
		/// </summary>
		public static object Box(t_MagicEffectCliHeader x) {
			return new object[] {
	Box_t_MagicEffectSrcCli(x.m_aData)
	, Box_t_MasteryBitMessage(x.m_aBitMessage)
	, Box_t_MagicEffectShowPercentCli(x.m_aShowPercent)
	, Box_t_MasteryTarget(x.m_masteryTargets)
	, Box_t_SubEquipMagicEffectRangeCli(x.m_subEquipMagicEffectRanges)
	, Box_t_SubEquipMasteryTargetRangeCli(x.m_subEquipMasteryTargetRanges)
	, Box_t_SkillTargetRangeCli(x.m_skillTargetRanges)
};
		}

		public static object Box(t_MagicEffectCliHeader[] x) {
			return x.Select(y => Box_t_MagicEffectCliHeader(y)).ToArray();
		}

		/// <summary>
		/// Same output as Box(t_MagicEffectCliHeader). Called by the array boxers for this type.
		/// </summary>
		public static object Box_t_MagicEffectCliHeader(t_MagicEffectCliHeader x) {
			return new object[] {
	Box_t_MagicEffectSrcCli(x.m_aData)
	, Box_t_MasteryBitMessage(x.m_aBitMessage)
	, Box_t_MagicEffectShowPercentCli(x.m_aShowPercent)
	, Box_t_MasteryTarget(x.m_masteryTargets)
	, Box_t_SubEquipMagicEffectRangeCli(x.m_subEquipMagicEffectRanges)
	, Box_t_SubEquipMasteryTargetRangeCli(x.m_subEquipMasteryTargetRanges)
	, Box_t_SkillTargetRangeCli(x.m_skillTargetRanges)
};
		}

		public static object Box_t_MagicEffectCliHeader(t_MagicEffectCliHeader[] x) {
			return x.Select(y => Box_t_MagicEffectCliHeader(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 is the magic effect, and slots 1 and 2 are the begin and end times. Both times go
		/// through the same FloorTime unboxer, each taken from its own slot.
		/// </summary>
		public static void Unbox(out t_AbnormalState x, IDecoded o) {
			x = new t_AbnormalState();
			var a = o.UnboxArray();
			Unbox_t_MagicEffect(out x.m_tMagicEffect, a[0]);
			Unbox_FloorTime(out x.beginTime, a[1]);
			Unbox_FloorTime(out x.endTime, a[2]);
		}

		/// <summary>
		/// Decodes a list of abnormal states in order. Each element must itself be a three-slot
		/// array as read by Unbox_t_AbnormalState.
		/// </summary>
		public static void Unbox(out t_AbnormalState[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_AbnormalState[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_AbnormalState(out x[i], a[i]);
		}

		public static void Unbox_t_AbnormalState(out t_AbnormalState x, IDecoded o) {
			x = new t_AbnormalState();
			var a = o.UnboxArray();
			Unbox_t_MagicEffect(out x.m_tMagicEffect, a[0]);
			Unbox_FloorTime(out x.beginTime, a[1]);
			Unbox_FloorTime(out x.endTime, a[2]);
		}

		public static void Unbox_t_AbnormalState(out t_AbnormalState[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_AbnormalState[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_AbnormalState(out x[i], a[i]);
		}
		/// <summary>
		/// Emits effect, begin and end in that order. Swapping the two FloorTime entries would swap
		/// begin and end after a round trip, with no type error to flag it.
		/// </summary>
		public static object Box(t_AbnormalState x) {
			return new object[] {
	Box_t_MagicEffect(x.m_tMagicEffect)
	, Box_FloorTime(x.beginTime)
	, Box_FloorTime(x.endTime)
};
		}

		public static object Box(t_AbnormalState[] x) {
			return x.Select(y => Box_t_AbnormalState(y)).ToArray();
		}

		/// <summary>
		/// Same three-slot output as Box(t_AbnormalState).
		/// </summary>
		public static object Box_t_AbnormalState(t_AbnormalState x) {
			return new object[] {
	Box_t_MagicEffect(x.m_tMagicEffect)
	, Box_FloorTime(x.beginTime)
	, Box_FloorTime(x.endTime)
};
		}

		public static object Box_t_AbnormalState(t_AbnormalState[] x) {
			return x.Select(y => Box_t_AbnormalState(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 holds the category id and slot 1 the abnormals value, each read by its own
		/// type-named helper.
		/// </summary>
		public static void Unbox(out t_CategoryAbnormal x, IDecoded o) {
			x = new t_CategoryAbnormal();
			var a = o.UnboxArray();
			Unbox_MagicEffectCategoryId(out x.m_categoryId, a[0]);
			Unbox_e_Abnormal(out x.m_abnormals, a[1]);
		}

		public static void Unbox(out t_CategoryAbnormal[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_CategoryAbnormal[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_CategoryAbnormal(out x[i], a[i]);
		}

		/// <summary>
		/// Same layout as Unbox(out t_CategoryAbnormal). Called by the header unboxer.
		/// </summary>
		public static void Unbox_t_CategoryAbnormal(out t_CategoryAbnormal x, IDecoded o) {
			x = new t_CategoryAbnormal();
			var a = o.UnboxArray();
			Unbox_MagicEffectCategoryId(out x.m_categoryId, a[0]);
			Unbox_e_Abnormal(out x.m_abnormals, a[1]);
		}

		public static void Unbox_t_CategoryAbnormal(out t_CategoryAbnormal[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_CategoryAbnormal[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_CategoryAbnormal(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes the category id and the abnormals value as two slots, in the order the unboxer
		/// expects.
		/// </summary>
		public static object Box(t_CategoryAbnormal x) {
			return new object[] {
	Box_MagicEffectCategoryId(x.m_categoryId)
	, Box_e_Abnormal(x.m_abnormals)
};
		}

		public static object Box(t_CategoryAbnormal[] x) {
			return x.Select(y => Box_t_CategoryAbnormal(y)).ToArray();
		}

		public static object Box_t_CategoryAbnormal(t_CategoryAbnormal x) {
			return new object[] {
	Box_MagicEffectCategoryId(x.m_categoryId)
	, Box_e_Abnormal(x.m_abnormals)
};
		}

		public static object Box_t_CategoryAbnormal(t_CategoryAbnormal[] x) {
			return x.Select(y => Box_t_CategoryAbnormal(y)).ToArray();
		}

		/// <summary>
		/// The header is itself a one-slot array whose single slot holds the category list. The
		/// decoded value is therefore nested one level deeper than the list alone.
		/// </summary>
		public static void Unbox(out t_CategoryAbnormalHeader x, IDecoded o) {
			x = new t_CategoryAbnormalHeader();
			var a = o.UnboxArray();
			Unbox_t_CategoryAbnormal(out x.m_categoryAbnormals, a[0]);
		}

		public static void Unbox(out t_CategoryAbnormalHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_CategoryAbnormalHeader[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_CategoryAbnormalHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Same one-slot read as Unbox(out t_CategoryAbnormalHeader).
		/// </summary>
		public static void Unbox_t_CategoryAbnormalHeader(out t_CategoryAbnormalHeader x, IDecoded o) {
			x = new t_CategoryAbnormalHeader();
			var a = o.UnboxArray();
			Unbox_t_CategoryAbnormal(out x.m_categoryAbnormals, a[0]);
		}

		public static void Unbox_t_CategoryAbnormalHeader(out t_CategoryAbnormalHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_CategoryAbnormalHeader[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_t_CategoryAbnormalHeader(out x[i], a[i]);
		}
		/// <summary>
		/// Wraps the boxed category list in a one-element array. A header with two category entries
		/// boxes to { { c1, c2 } }, where c1 and c2 are each two-slot arrays.
		/// </summary>
		public static object Box(t_CategoryAbnormalHeader x) {
			return new object[] {
	Box_t_CategoryAbnormal(x.m_categoryAbnormals)
};
		}

		public static object Box(t_CategoryAbnormalHeader[] x) {
			return x.Select(y => Box_t_CategoryAbnormalHeader(y)).ToArray();
		}

		public static object Box_t_CategoryAbnormalHeader(t_CategoryAbnormalHeader x) {
			return new object[] {
	Box_t_CategoryAbnormal(x.m_categoryAbnormals)
};
		}

		public static object Box_t_CategoryAbnormalHeader(t_CategoryAbnormalHeader[] x) {
			return x.Select(y => Box_t_CategoryAbnormalHeader(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 is the bonus effect id and slot 1 the lottery value, held as a ushort (0–65535).
		/// </summary>
		public static void Unbox(out GemEffect x, IDecoded o) {
			x = new GemEffect();
			var a = o.UnboxArray();
			Unbox_BonusEffectId(out x.bonusId, a[0]);
			Unbox_ushort(out x.lottery, a[1]);
		}

		public static void Unbox(out GemEffect[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemEffect[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemEffect(out x[i], a[i]);
		}

		/// <summary>
		/// Same two-slot read as Unbox(out GemEffect). GemData's unboxer calls the array overload
		/// of this name for its effects list.
		/// </summary>
		public static void Unbox_GemEffect(out GemEffect x, IDecoded o) {
			x = new GemEffect();
			var a = o.UnboxArray();
			Unbox_BonusEffectId(out x.bonusId, a[0]);
			Unbox_ushort(out x.lottery, a[1]);
		}

		public static void Unbox_GemEffect(out GemEffect[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemEffect[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemEffect(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes the bonus id, then the lottery value, matching the unboxer's indices.
		/// </summary>
		public static object Box(GemEffect x) {
			return new object[] {
	Box_BonusEffectId(x.bonusId)
	, Box_ushort(x.lottery)
};
		}

		public static object Box(GemEffect[] x) {
			return x.Select(y => Box_GemEffect(y)).ToArray();
		}

		public static object Box_GemEffect(GemEffect x) {
			return new object[] {
	Box_BonusEffectId(x.bonusId)
	, Box_ushort(x.lottery)
};
		}

		public static object Box_GemEffect(GemEffect[] x) {
			return x.Select(y => Box_GemEffect(y)).ToArray();
		}

		/// <summary>
		/// Reads four slots. Slot 3 goes through the GemEffect helper, so it carries a nested list
		/// of two-slot effect arrays rather than a scalar.
		/// </summary>
		public static void Unbox(out GemData x, IDecoded o) {
			x = new GemData();
			var a = o.UnboxArray();
			Unbox_GemId(out x.gemId, a[0]);
			Unbox_GemKindId(out x.gemKindId, a[1]);
			Unbox_GemLv(out x.level, a[2]);
			Unbox_GemEffect(out x.effects, a[3]);
		}

		public static void Unbox(out GemData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemData[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemData(out x[i], a[i]);
		}

		/// <summary>
		/// Same layout as Unbox(out GemData). Reached by name from the GemSource unboxer.
		/// </summary>
		public static void Unbox_GemData(out GemData x, IDecoded o) {
			x = new GemData();
			var a = o.UnboxArray();
			Unbox_GemId(out x.gemId, a[0]);
			Unbox_GemKindId(out x.gemKindId, a[1]);
			Unbox_GemLv(out x.level, a[2]);
			Unbox_GemEffect(out x.effects, a[3]);
		}

		public static void Unbox_GemData(out GemData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemData[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemData(out x[i], a[i]);
		}
		/// <summary>
		/// A gem with two effects boxes to { id, kind, level, { { b1, l1 }, { b2, l2 } } }, the
		/// last slot built by the GemEffect array boxer.
		/// </summary>
		public static object Box(GemData x) {
			return new object[] {
	Box_GemId(x.gemId)
	, Box_GemKindId(x.gemKindId)
	, Box_GemLv(x.level)
	, Box_GemEffect(x.effects)
};
		}

		public static object Box(GemData[] x) {
			return x.Select(y => Box_GemData(y)).ToArray();
		}

		/// <summary>
		/// Same four-slot output as Box(GemData), used when a GemSource is boxed.
		/// </summary>
		public static object Box_GemData(GemData x) {
			return new object[] {
	Box_GemId(x.gemId)
	, Box_GemKindId(x.gemKindId)
	, Box_GemLv(x.level)
	, Box_GemEffect(x.effects)
};
		}

		public static object Box_GemData(GemData[] x) {
			return x.Select(y => Box_GemData(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 is the kind id, slot 1 the category, slot 2 the priority as a ulong, and slot 3
		/// the icon id.
		/// </summary>
		public static void Unbox(out GemKindData x, IDecoded o) {
			x = new GemKindData();
			var a = o.UnboxArray();
			Unbox_GemKindId(out x.gemKindId, a[0]);
			Unbox_GemCategory(out x.category, a[1]);
			Unbox_ulong(out x.priority, a[2]);
			Unbox_GemIconId(out x.iconId, a[3]);
		}

		public static void Unbox(out GemKindData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemKindData[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemKindData(out x[i], a[i]);
		}

		/// <summary>
		/// Same layout as Unbox(out GemKindData). GemSource's unboxer calls this for its second
		/// slot.
		/// </summary>
		public static void Unbox_GemKindData(out GemKindData x, IDecoded o) {
			x = new GemKindData();
			var a = o.UnboxArray();
			Unbox_GemKindId(out x.gemKindId, a[0]);
			Unbox_GemCategory(out x.category, a[1]);
			Unbox_ulong(out x.priority, a[2]);
			Unbox_GemIconId(out x.iconId, a[3]);
		}

		public static void Unbox_GemKindData(out GemKindData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemKindData[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemKindData(out x[i], a[i]);
		}
		/// <summary>
		/// Writes kind id, category, priority and icon id in the unboxer's order.
		/// </summary>
		public static object Box(GemKindData x) {
			return new object[] {
	Box_GemKindId(x.gemKindId)
	, Box_GemCategory(x.category)
	, Box_ulong(x.priority)
	, Box_GemIconId(x.iconId)
};
		}

		public static object Box(GemKindData[] x) {
			return x.Select(y => Box_GemKindData(y)).ToArray();
		}

		public static object Box_GemKindData(GemKindData x) {
			return new object[] {
	Box_GemKindId(x.gemKindId)
	, Box_GemCategory(x.category)
	, Box_ulong(x.priority)
	, Box_GemIconId(x.iconId)
};
		}

		public static object Box_GemKindData(GemKindData[] x) {
			return x.Select(y => Box_GemKindData(y)).ToArray();
		}

		/// <summary>
		/// Pairs a gem with its kind data. GemData and GemKindData each carry their own gemKindId,
		/// each read from its own nested slot.
		/// </summary>
		public static void Unbox(out GemSource x, IDecoded o) {
			x = new GemSource();
			var a = o.UnboxArray();
			Unbox_GemData(out x.gem, a[0]);
			Unbox_GemKindData(out x.gemKind, a[1]);
		}

		public static void Unbox(out GemSource[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemSource[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemSource(out x[i], a[i]);
		}

		/// <summary>
		/// Same two-slot read as Unbox(out GemSource). The GemSourceTable unboxer reaches it
		/// through the array overload of this name.
		/// </summary>
		public static void Unbox_GemSource(out GemSource x, IDecoded o) {
			x = new GemSource();
			var a = o.UnboxArray();
			Unbox_GemData(out x.gem, a[0]);
			Unbox_GemKindData(out x.gemKind, a[1]);
		}

		public static void Unbox_GemSource(out GemSource[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemSource[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemSource(out x[i], a[i]);
		}
		/// <summary>
		/// Each slot is itself a nested array: four slots for the gem and four for the kind.
		/// </summary>
		public static object Box(GemSource x) {
			return new object[] {
	Box_GemData(x.gem)
	, Box_GemKindData(x.gemKind)
};
		}

		public static object Box(GemSource[] x) {
			return x.Select(y => Box_GemSource(y)).ToArray();
		}

		/// <summary>
		/// Same output as Box(GemSource).
		/// </summary>
		public static object Box_GemSource(GemSource x) {
			return new object[] {
	Box_GemData(x.gem)
	, Box_GemKindData(x.gemKind)
};
		}

		public static object Box_GemSource(GemSource[] x) {
			return x.Select(y => Box_GemSource(y)).ToArray();
		}

		/// <summary>
		/// Top of the gem nesting. The table's one slot holds the source list; each source holds a
		/// gem and a kind; each gem holds its effects list.
		/// </summary>
		public static void Unbox(out GemSourceTable x, IDecoded o) {
			x = new GemSourceTable();
			var a = o.UnboxArray();
			Unbox_GemSource(out x.gemSources, a[0]);
		}

		public static void Unbox(out GemSourceTable[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemSourceTable[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemSourceTable(out x[i], a[i]);
		}

		/// <summary>
		/// Same one-slot read as Unbox(out GemSourceTable).
		/// </summary>
		public static void Unbox_GemSourceTable(out GemSourceTable x, IDecoded o) {
			x = new GemSourceTable();
			var a = o.UnboxArray();
			Unbox_GemSource(out x.gemSources, a[0]);
		}

		public static void Unbox_GemSourceTable(out GemSourceTable[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemSourceTable[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemSourceTable(out x[i], a[i]);
		}
		/// <summary>
		/// A table with N sources boxes to a one-element array whose slot is an N-element array of
		/// two-slot source arrays.
		/// </summary>
		public static object Box(GemSourceTable x) {
			return new object[] {
	Box_GemSource(x.gemSources)
};
		}

		public static object Box(GemSourceTable[] x) {
			return x.Select(y => Box_GemSourceTable(y)).ToArray();
		}

		/// <summary>
		/// Same output as Box(GemSourceTable).
		/// </summary>
		public static object Box_GemSourceTable(GemSourceTable x) {
			return new object[] {
	Box_GemSource(x.gemSources)
};
		}

		public static object Box_GemSourceTable(GemSourceTable[] x) {
			return x.Select(y => Box_GemSourceTable(y)).ToArray();
		}

		/// <summary>
		/// Slot 0 is the item uid as a ulong, slot 1 the bonus effect as a full magic-effect
		/// record, slot 2 the gem id, and slot 3 the socket number as a byte (0–255).
		/// </summary>
		public static void Unbox(out GemSocket x, IDecoded o) {
			x = new GemSocket();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUid, a[0]);
			Unbox_t_MagicEffect(out x.bonusEffect, a[1]);
			Unbox_GemId(out x.gemId, a[2]);
			Unbox_byte(out x.socketNo, a[3]);
		}

		public static void Unbox(out GemSocket[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemSocket[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemSocket(out x[i], a[i]);
		}

		/// <summary>
		/// Same four-slot layout as Unbox(out GemSocket).
		/// </summary>
		public static void Unbox_GemSocket(out GemSocket x, IDecoded o) {
			x = new GemSocket();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUid, a[0]);
			Unbox_t_MagicEffect(out x.bonusEffect, a[1]);
			Unbox_GemId(out x.gemId, a[2]);
			Unbox_byte(out x.socketNo, a[3]);
		}

		public static void Unbox_GemSocket(out GemSocket[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemSocket[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemSocket(out x[i], a[i]);
		}
		/// <summary>
		/// Emits item uid, bonus effect, gem id and socket number in the order the unboxer reads
		/// them.
		/// </summary>
		public static object Box(GemSocket x) {
			return new object[] {
	Box_ulong(x.itemUid)
	, Box_t_MagicEffect(x.bonusEffect)
	, Box_GemId(x.gemId)
	, Box_byte(x.socketNo)
};
		}

		public static object Box(GemSocket[] x) {
			return x.Select(y => Box_GemSocket(y)).ToArray();
		}

		public static object Box_GemSocket(GemSocket x) {
			return new object[] {
	Box_ulong(x.itemUid)
	, Box_t_MagicEffect(x.bonusEffect)
	, Box_GemId(x.gemId)
	, Box_byte(x.socketNo)
};
		}

		public static object Box_GemSocket(GemSocket[] x) {
			return x.Select(y => Box_GemSocket(y)).ToArray();
		}

		/// <summary>
		/// Pairs a gem id (slot 0) with a count held as a uint (slot 1).
		/// </summary>
		public static void Unbox(out GemNum x, IDecoded o) {
			x = new GemNum();
			var a = o.UnboxArray();
			Unbox_GemId(out x.gemId, a[0]);
			Unbox_uint(out x.num, a[1]);
		}

		public static void Unbox(out GemNum[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemNum[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemNum(out x[i], a[i]);
		}

		/// <summary>
		/// Same two-slot read as Unbox(out GemNum).
		/// </summary>
		public static void Unbox_GemNum(out GemNum x, IDecoded o) {
			x = new GemNum();
			var a = o.UnboxArray();
			Unbox_GemId(out x.gemId, a[0]);
			Unbox_uint(out x.num, a[1]);
		}

		public static void Unbox_GemNum(out GemNum[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GemNum[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GemNum(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes gem id then count.
		/// </summary>
		public static object Box(GemNum x) {
			return new object[] {
	Box_GemId(x.gemId)
	, Box_uint(x.num)
};
		}

		public static object Box(GemNum[] x) {
			return x.Select(y => Box_GemNum(y)).ToArray();
		}

		public static object Box_GemNum(GemNum x) {
			return new object[] {
	Box_GemId(x.gemId)
	, Box_uint(x.num)
};
		}

		public static object Box_GemNum(GemNum[] x) {
			return x.Select(y => Box_GemNum(y)).ToArray();
		}

		/// <summary>
		/// The record has no fields, so nothing is read from the array that UnboxArray returns, and
		/// its length does not matter.
		/// </summary>
		public static void Unbox(out GmsvRequestGems x, IDecoded o) {
			x = new GmsvRequestGems();
			var a = o.UnboxArray();
		}

		public static void Unbox(out GmsvRequestGems[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestGems[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvRequestGems(out x[i], a[i]);
		}

		/// <summary>
		/// Same as Unbox(out GmsvRequestGems): builds an empty record whatever the decoded array
		/// holds.
		/// </summary>
		public static void Unbox_GmsvRequestGems(out GmsvRequestGems x, IDecoded o) {
			x = new GmsvRequestGems();
			var a = o.UnboxArray();
		}

		public static void Unbox_GmsvRequestGems(out GmsvRequestGems[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestGems[a.Length];
			for (int i = 0; i < a.Length; ++i)
				Unbox_GmsvRequestGems(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes to a zero-length object[], so a round trip reads back an empty array and fills no
		/// fields.
		/// </summary>
		public static object Box(GmsvRequestGems x) {
			return new object[] {};
		}

		/// <summary>
		/// Each element becomes its own empty object[]. Three requests box to an outer array of
		/// length 3 holding three zero-length arrays.
		/// </summary>
		public static object Box(GmsvRequestGems[] x) {
			return x.Select(y => Box_GmsvRequestGems(y)).ToArray();
		}

		/// <summary>
		/// Same empty output as Box(GmsvRequestGems).
		/// </summary>
		public static object Box_GmsvRequestGems(GmsvRequestGems x) {
			return new object[] {};
		}
	}
}
