/*
 * Converts the skill data records (client skill source data, summon data, the learn table with its
 * trees, groups and steps, cooldown records and combination attacks) to and from a positional
 * form. Boxing turns a record into an object array that holds its boxed fields in a fixed order.
 * Unboxing calls UnboxArray on an IDecoded and reads those same slots by index. Array overloads
 * box element by element through LINQ, and unbox by sizing the result to the decoded list. Nested
 * records reuse the converters of their inner type, and header types wrap a single m_aData slot.
 * For most types a Box/Box_X pair and an Unbox/Unbox_X pair run the same code, so the slot order
 * in each boxer and each unboxer of a type must stay in step.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Packs one client-side skill record into a 21-slot object array, with m_id in slot 0 and
		/// m_requireShield in slot 20. Each field goes through the boxer for its declared type, and
		/// anything that decodes this must read the slots in exactly this order. Slot 17 holds
		/// m_aHitData run through Box_t_SkillHitDataCli, so that slot carries whatever that
		/// converter returns rather than a scalar.
		/// </summary>
		public static object Box_t_SkillSrcDataCli(t_SkillSrcDataCli x) 
		{
			return new object[] { 
				SolteRex.Boxers.Box_SkillId(x.m_id), 
				SolteRex.Boxers.Box_MessageDataId(x.m_commentId), 
				SolteRex.Boxers.Box_uint(x.m_iconId), 
				SolteRex.Boxers.Box_short(x.m_mp), 
				SolteRex.Boxers.Box_uint(x.m_mAnimId), 
				SolteRex.Boxers.Box_uint(x.m_mAnimLeftId), 
				SolteRex.Boxers.Box_EffectId(x.m_mEffectId), 
				SolteRex.Boxers.Box_double(x.m_length), 
				SolteRex.Boxers.Box_sbyte(x.m_combinationPriority), 
				SolteRex.Boxers.Box_SkillId(x.m_continuationSkillID), 
				SolteRex.Boxers.Box_SkillId(x.m_counterSkillID), 
				SolteRex.Boxers.Box_double(x.m_cancel_timing), 
				SolteRex.Boxers.Box_float(x.m_moveLength), 
				SolteRex.Boxers.Box_ushort(x.m_moveAngle), 
				SolteRex.Boxers.Box_double(x.m_moveTime), 
				SolteRex.Boxers.Box_double(x.m_moveDelay), 
				SolteRex.Boxers.Box_double(x.m_coolTime), 
				SolteRex.Boxers.Box_t_SkillHitDataCli(x.m_aHitData), 
				SolteRex.Boxers.Box_uint(x.m_suitableEquipForUI), 
				SolteRex.Boxers.Box_uint(x.m_suitableEquipDetail), 
				SolteRex.Boxers.Box_bool(x.m_requireShield)
			};
		}

		/// <summary>
		/// Boxes each element with the single-record overload above and collects the results in the
		/// same order and count. An empty input gives an empty array, and a null array makes the
		/// LINQ Select call throw ArgumentNullException.
		/// </summary>
		public static object Box_t_SkillSrcDataCli(t_SkillSrcDataCli[] x)
		{
			return x.Select(y => Box_t_SkillSrcDataCli(y)).ToArray();
		}

		/// <summary>
		/// Rebuilds a header from its encoded form, which must hold the wrapped data in slot 0; any
		/// further slots are ignored. x is created first because the inner converter writes
		/// straight into x.m_aData through an out argument.
		/// </summary>
		public static void Unbox(out t_SkillSrcDataHeader x, IDecoded o)
		{
			x = new t_SkillSrcDataHeader();
			var Fs = o.UnboxArray();
			// The type of m_aData decides, by overload resolution, which Unbox_t_SkillSrcData
			// variant runs here.
			SolteRex.Boxers.Unbox_t_SkillSrcData(out x.m_aData, Fs[0]);
		}

		/// <summary>
		/// Sizes the result from the decoded list, so an encoded list of 3 entries yields 3
		/// headers, each rebuilt from its own entry. An empty list yields an empty array rather
		/// than null.
		/// </summary>
		public static void Unbox(out t_SkillSrcDataHeader[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSrcDataHeader[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSrcDataHeader(out x[i], Fs[i]);
		}

		/// <summary>
		/// Reads the same single slot as the Unbox overload for this type, so callers may use
		/// either name.
		/// </summary>
		public static void Unbox_t_SkillSrcDataHeader(out t_SkillSrcDataHeader x, IDecoded o)
		{
			x = new t_SkillSrcDataHeader();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_t_SkillSrcData(out x.m_aData, Fs[0]);
		}

		/// <summary>
		/// Array form under the explicit name; each entry goes through the single-header converter
		/// above, keeping order.
		/// </summary>
		public static void Unbox_t_SkillSrcDataHeader(out t_SkillSrcDataHeader[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSrcDataHeader[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSrcDataHeader(out x[i], Fs[i]);
		}

		/// <summary>
		/// Encodes a header as a one-slot object array around its boxed m_aData, which is the
		/// layout the header Unbox methods read back from slot 0.
		/// </summary>
		public static object Box(t_SkillSrcDataHeader x)
		{
			return new object[] {
				SolteRex.Boxers.Box_t_SkillSrcData(x.m_aData)
			};
		}

		/// <summary>
		/// Although this overload is named Box, each element is converted through
		/// Box_t_SkillSrcDataHeader, which yields the same one-slot array as
		/// Box(t_SkillSrcDataHeader).
		/// </summary>
		public static object Box(t_SkillSrcDataHeader[] x)
		{
			return x.Select(y => Box_t_SkillSrcDataHeader(y)).ToArray();
		}

		public static object Box_t_SkillSrcDataHeader(t_SkillSrcDataHeader x)
		{
			return new object[] {
				SolteRex.Boxers.Box_t_SkillSrcData(x.m_aData)
			};
		}

		public static object Box_t_SkillSrcDataHeader(t_SkillSrcDataHeader[] x)
		{
			return x.Select(y => Box_t_SkillSrcDataHeader(y)).ToArray();
		}

		/// <summary>
		/// Client-side header counterpart of the one above: slot 0 carries the client skill data
		/// and is decoded into m_aData, and extra slots are ignored.
		/// </summary>
		public static void Unbox(out t_SkillSrcDataCliHeader x, IDecoded o)
		{
			x = new t_SkillSrcDataCliHeader();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_t_SkillSrcDataCli(out x.m_aData, Fs[0]);
		}

		public static void Unbox(out t_SkillSrcDataCliHeader[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSrcDataCliHeader[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSrcDataCliHeader(out x[i], Fs[i]);
		}

		public static void Unbox_t_SkillSrcDataCliHeader(out t_SkillSrcDataCliHeader x, IDecoded o)
		{
			x = new t_SkillSrcDataCliHeader();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_t_SkillSrcDataCli(out x.m_aData, Fs[0]);
		}

		public static void Unbox_t_SkillSrcDataCliHeader(out t_SkillSrcDataCliHeader[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSrcDataCliHeader[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSrcDataCliHeader(out x[i], Fs[i]);
		}

		/// <summary>
		/// Wraps the boxed client data in a one-slot array. If m_aData is an array,
		/// Box_t_SkillSrcDataCli boxes it element by element. A header holding 2 records then
		/// becomes a one-entry array containing a 2-entry array of 21-slot arrays.
		/// </summary>
		public static object Box(t_SkillSrcDataCliHeader x)
		{
			return new object[] {
				SolteRex.Boxers.Box_t_SkillSrcDataCli(x.m_aData)
			};
		}

		public static object Box(t_SkillSrcDataCliHeader[] x)
		{
			return x.Select(y => Box_t_SkillSrcDataCliHeader(y)).ToArray();
		}

		public static object Box_t_SkillSrcDataCliHeader(t_SkillSrcDataCliHeader x)
		{
			return new object[] {
				SolteRex.Boxers.Box_t_SkillSrcDataCli(x.m_aData)
			};
		}

		public static object Box_t_SkillSrcDataCliHeader(t_SkillSrcDataCliHeader[] x)
		{
			return x.Select(y => Box_t_SkillSrcDataCliHeader(y)).ToArray();
		}

		/// <summary>
		/// Decodes a summon record from 14 slots in fixed order: ids in slots 0 to 2, five floats
		/// in 3 to 7, two ints in 8 and 9, the short base level in 10 and the lifespan in 11. The
		/// category id and the spawn point type follow in 12 and 13. The encoded list must hold at
		/// least 14 entries, in the layout written by Box(t_SkillSummonData).
		/// </summary>
		public static void Unbox(out t_SkillSummonData x, IDecoded o)
		{
			x = new t_SkillSummonData();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillSummonId(out x.m_summonId, Fs[0]);
			SolteRex.Boxers.Unbox_GroupsetId(out x.m_npcGroupsetId, Fs[1]);
			SolteRex.Boxers.Unbox_SkillGroupId(out x.m_referenceSummonerPassiveSkill, Fs[2]);
			SolteRex.Boxers.Unbox_float(out x.m_referenceSummonerAtkStatusRate, Fs[3]);
			SolteRex.Boxers.Unbox_float(out x.m_referenceSummonerDefStatusRate, Fs[4]);
			SolteRex.Boxers.Unbox_float(out x.m_npcPopRange, Fs[5]);
			SolteRex.Boxers.Unbox_float(out x.m_npcFollowRange, Fs[6]);
			SolteRex.Boxers.Unbox_float(out x.m_npcComebackRange, Fs[7]);
			SolteRex.Boxers.Unbox_int(out x.m_npcMaxPopNum, Fs[8]);
			SolteRex.Boxers.Unbox_int(out x.m_npcSameExistNum, Fs[9]);
			SolteRex.Boxers.Unbox_short(out x.m_npcBaseLevel, Fs[10]);
			// m_lifeSpan goes through its own MilliSeconds converter rather than a plain numeric
			// one, so its encoded form is whatever that converter defines.
			SolteRex.Boxers.Unbox_MilliSeconds(out x.m_lifeSpan, Fs[11]);
			SolteRex.Boxers.Unbox_SummonCategoryId(out x.m_summonCategoryId, Fs[12]);
			SolteRex.Boxers.Unbox_e_SummonSpawnPointType(out x.m_spawnPointType, Fs[13]);
		}

		/// <summary>
		/// Builds one summon record per decoded entry, in order, through the explicitly named
		/// single-record converter.
		/// </summary>
		public static void Unbox(out t_SkillSummonData[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSummonData[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSummonData(out x[i], Fs[i]);
		}

		/// <summary>
		/// Same slot layout as Unbox(out t_SkillSummonData). Any change to the order must be made
		/// here, there, and in both summon Box methods, or every later field shifts.
		/// </summary>
		public static void Unbox_t_SkillSummonData(out t_SkillSummonData x, IDecoded o)
		{
			x = new t_SkillSummonData();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillSummonId(out x.m_summonId, Fs[0]);
			SolteRex.Boxers.Unbox_GroupsetId(out x.m_npcGroupsetId, Fs[1]);
			SolteRex.Boxers.Unbox_SkillGroupId(out x.m_referenceSummonerPassiveSkill, Fs[2]);
			SolteRex.Boxers.Unbox_float(out x.m_referenceSummonerAtkStatusRate, Fs[3]);
			SolteRex.Boxers.Unbox_float(out x.m_referenceSummonerDefStatusRate, Fs[4]);
			SolteRex.Boxers.Unbox_float(out x.m_npcPopRange, Fs[5]);
			SolteRex.Boxers.Unbox_float(out x.m_npcFollowRange, Fs[6]);
			SolteRex.Boxers.Unbox_float(out x.m_npcComebackRange, Fs[7]);
			SolteRex.Boxers.Unbox_int(out x.m_npcMaxPopNum, Fs[8]);
			SolteRex.Boxers.Unbox_int(out x.m_npcSameExistNum, Fs[9]);
			SolteRex.Boxers.Unbox_short(out x.m_npcBaseLevel, Fs[10]);
			SolteRex.Boxers.Unbox_MilliSeconds(out x.m_lifeSpan, Fs[11]);
			SolteRex.Boxers.Unbox_SummonCategoryId(out x.m_summonCategoryId, Fs[12]);
			SolteRex.Boxers.Unbox_e_SummonSpawnPointType(out x.m_spawnPointType, Fs[13]);
		}

		public static void Unbox_t_SkillSummonData(out t_SkillSummonData[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSummonData[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSummonData(out x[i], Fs[i]);
		}

		/// <summary>
		/// Emits the 14 slots in the order the summon Unbox methods read them. A boxed record
		/// therefore unboxes back to the same field values, as far as each per-type converter
		/// round-trips.
		/// </summary>
		public static object Box(t_SkillSummonData x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillSummonId(x.m_summonId), 
				SolteRex.Boxers.Box_GroupsetId(x.m_npcGroupsetId), 
				SolteRex.Boxers.Box_SkillGroupId(x.m_referenceSummonerPassiveSkill), 
				SolteRex.Boxers.Box_float(x.m_referenceSummonerAtkStatusRate), 
				SolteRex.Boxers.Box_float(x.m_referenceSummonerDefStatusRate), 
				SolteRex.Boxers.Box_float(x.m_npcPopRange), 
				SolteRex.Boxers.Box_float(x.m_npcFollowRange), 
				SolteRex.Boxers.Box_float(x.m_npcComebackRange), 
				SolteRex.Boxers.Box_int(x.m_npcMaxPopNum), 
				SolteRex.Boxers.Box_int(x.m_npcSameExistNum), 
				SolteRex.Boxers.Box_short(x.m_npcBaseLevel), 
				SolteRex.Boxers.Box_MilliSeconds(x.m_lifeSpan), 
				SolteRex.Boxers.Box_SummonCategoryId(x.m_summonCategoryId), 
				SolteRex.Boxers.Box_e_SummonSpawnPointType(x.m_spawnPointType)
			};
		}

		/// <summary>
		/// Each element is boxed by Box_t_SkillSummonData, which gives an object array of 14-slot
		/// arrays.
		/// </summary>
		public static object Box(t_SkillSummonData[] x)
		{
			return x.Select(y => Box_t_SkillSummonData(y)).ToArray();
		}

		public static object Box_t_SkillSummonData(t_SkillSummonData x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillSummonId(x.m_summonId), 
				SolteRex.Boxers.Box_GroupsetId(x.m_npcGroupsetId), 
				SolteRex.Boxers.Box_SkillGroupId(x.m_referenceSummonerPassiveSkill), 
				SolteRex.Boxers.Box_float(x.m_referenceSummonerAtkStatusRate), 
				SolteRex.Boxers.Box_float(x.m_referenceSummonerDefStatusRate), 
				SolteRex.Boxers.Box_float(x.m_npcPopRange), 
				SolteRex.Boxers.Box_float(x.m_npcFollowRange), 
				SolteRex.Boxers.Box_float(x.m_npcComebackRange), 
				SolteRex.Boxers.Box_int(x.m_npcMaxPopNum), 
				SolteRex.Boxers.Box_int(x.m_npcSameExistNum), 
				SolteRex.Boxers.Box_short(x.m_npcBaseLevel), 
				SolteRex.Boxers.Box_MilliSeconds(x.m_lifeSpan), 
				SolteRex.Boxers.Box_SummonCategoryId(x.m_summonCategoryId), 
				SolteRex.Boxers.Box_e_SummonSpawnPointType(x.m_spawnPointType)
			};
		}

		public static object Box_t_SkillSummonData(t_SkillSummonData[] x)
		{
			return x.Select(y => Box_t_SkillSummonData(y)).ToArray();
		}

		/// <summary>
		/// Summon header: slot 0 holds the boxed summon data, and it is decoded into m_aData
		/// through the Unbox_t_SkillSummonData overload that matches that field's type.
		/// </summary>
		public static void Unbox(out t_SkillSummonDataHeader x, IDecoded o)
		{
			x = new t_SkillSummonDataHeader();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_t_SkillSummonData(out x.m_aData, Fs[0]);
		}

		public static void Unbox(out t_SkillSummonDataHeader[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSummonDataHeader[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSummonDataHeader(out x[i], Fs[i]);
		}

		public static void Unbox_t_SkillSummonDataHeader(out t_SkillSummonDataHeader x, IDecoded o)
		{
			x = new t_SkillSummonDataHeader();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_t_SkillSummonData(out x.m_aData, Fs[0]);
		}

		public static void Unbox_t_SkillSummonDataHeader(out t_SkillSummonDataHeader[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_SkillSummonDataHeader[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_SkillSummonDataHeader(out x[i], Fs[i]);
		}

		/// <summary>
		/// Mirrors the summon header Unbox layout with one slot holding the boxed m_aData.
		/// </summary>
		public static object Box(t_SkillSummonDataHeader x)
		{
			return new object[] {
				SolteRex.Boxers.Box_t_SkillSummonData(x.m_aData)
			};
		}

		public static object Box(t_SkillSummonDataHeader[] x)
		{
			return x.Select(y => Box_t_SkillSummonDataHeader(y)).ToArray();
		}

		public static object Box_t_SkillSummonDataHeader(t_SkillSummonDataHeader x)
		{
			return new object[] {
				SolteRex.Boxers.Box_t_SkillSummonData(x.m_aData)
			};
		}

		public static object Box_t_SkillSummonDataHeader(t_SkillSummonDataHeader[] x)
		{
			return x.Select(y => Box_t_SkillSummonDataHeader(y)).ToArray();
		}

		/// <summary>
		/// Decodes seven slots into fields a through g in order, from the skill id converter at
		/// slot 0 to the skill type converter at slot 6. The Box methods for this type write the
		/// slots in the same order.
		/// </summary>
		public static void Unbox(out SkillBaseTypes x, IDecoded o)
		{
			x = new SkillBaseTypes();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillId(out x.a, Fs[0]);
			SolteRex.Boxers.Unbox_SkillPoint(out x.b, Fs[1]);
			SolteRex.Boxers.Unbox_SkillGroupId(out x.c, Fs[2]);
			SolteRex.Boxers.Unbox_SkillLevel(out x.d, Fs[3]);
			SolteRex.Boxers.Unbox_MessageDataId(out x.e, Fs[4]);
			SolteRex.Boxers.Unbox_e_Class(out x.f, Fs[5]);
			SolteRex.Boxers.Unbox_e_SkillType(out x.g, Fs[6]);
		}

		public static void Unbox(out SkillBaseTypes[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillBaseTypes[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillBaseTypes(out x[i], Fs[i]);
		}

		public static void Unbox_SkillBaseTypes(out SkillBaseTypes x, IDecoded o)
		{
			x = new SkillBaseTypes();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillId(out x.a, Fs[0]);
			SolteRex.Boxers.Unbox_SkillPoint(out x.b, Fs[1]);
			SolteRex.Boxers.Unbox_SkillGroupId(out x.c, Fs[2]);
			SolteRex.Boxers.Unbox_SkillLevel(out x.d, Fs[3]);
			SolteRex.Boxers.Unbox_MessageDataId(out x.e, Fs[4]);
			SolteRex.Boxers.Unbox_e_Class(out x.f, Fs[5]);
			SolteRex.Boxers.Unbox_e_SkillType(out x.g, Fs[6]);
		}

		public static void Unbox_SkillBaseTypes(out SkillBaseTypes[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillBaseTypes[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillBaseTypes(out x[i], Fs[i]);
		}

		public static object Box(SkillBaseTypes x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillId(x.a), 
				SolteRex.Boxers.Box_SkillPoint(x.b), 
				SolteRex.Boxers.Box_SkillGroupId(x.c), 
				SolteRex.Boxers.Box_SkillLevel(x.d), 
				SolteRex.Boxers.Box_MessageDataId(x.e), 
				SolteRex.Boxers.Box_e_Class(x.f), 
				SolteRex.Boxers.Box_e_SkillType(x.g)
			};
		}

		public static object Box(SkillBaseTypes[] x)
		{
			return x.Select(y => Box_SkillBaseTypes(y)).ToArray();
		}

		public static object Box_SkillBaseTypes(SkillBaseTypes x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillId(x.a), 
				SolteRex.Boxers.Box_SkillPoint(x.b), 
				SolteRex.Boxers.Box_SkillGroupId(x.c), 
				SolteRex.Boxers.Box_SkillLevel(x.d), 
				SolteRex.Boxers.Box_MessageDataId(x.e), 
				SolteRex.Boxers.Box_e_Class(x.f), 
				SolteRex.Boxers.Box_e_SkillType(x.g)
			};
		}

		public static object Box_SkillBaseTypes(SkillBaseTypes[] x)
		{
			return x.Select(y => Box_SkillBaseTypes(y)).ToArray();
		}

		/// <summary>
		/// A step record is three slots: the skill id, the points value for requiredPointsToLearn,
		/// and a message id. Only indices 0 to 2 are read, so extra trailing slots in an encoded
		/// entry are ignored.
		/// </summary>
		public static void Unbox(out SkillStepRaw x, IDecoded o)
		{
			x = new SkillStepRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillId(out x.skillId, Fs[0]);
			SolteRex.Boxers.Unbox_SkillPoint(out x.requiredPointsToLearn, Fs[1]);
			SolteRex.Boxers.Unbox_MessageDataId(out x.commentId, Fs[2]);
		}

		public static void Unbox(out SkillStepRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillStepRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillStepRaw(out x[i], Fs[i]);
		}

		public static void Unbox_SkillStepRaw(out SkillStepRaw x, IDecoded o)
		{
			x = new SkillStepRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillId(out x.skillId, Fs[0]);
			SolteRex.Boxers.Unbox_SkillPoint(out x.requiredPointsToLearn, Fs[1]);
			SolteRex.Boxers.Unbox_MessageDataId(out x.commentId, Fs[2]);
		}

		public static void Unbox_SkillStepRaw(out SkillStepRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillStepRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillStepRaw(out x[i], Fs[i]);
		}

		/// <summary>
		/// Three-slot layout matching the step Unbox methods. Box_SkillStepRaw(x.steps) in the
		/// group converters picks between this form and the array form by the type of steps.
		/// </summary>
		public static object Box(SkillStepRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillId(x.skillId), 
				SolteRex.Boxers.Box_SkillPoint(x.requiredPointsToLearn), 
				SolteRex.Boxers.Box_MessageDataId(x.commentId)
			};
		}

		public static object Box(SkillStepRaw[] x)
		{
			return x.Select(y => Box_SkillStepRaw(y)).ToArray();
		}

		public static object Box_SkillStepRaw(SkillStepRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillId(x.skillId), 
				SolteRex.Boxers.Box_SkillPoint(x.requiredPointsToLearn), 
				SolteRex.Boxers.Box_MessageDataId(x.commentId)
			};
		}

		public static object Box_SkillStepRaw(SkillStepRaw[] x)
		{
			return x.Select(y => Box_SkillStepRaw(y)).ToArray();
		}

		/// <summary>
		/// Decodes a skill group from six slots: id, skill type, unlock points, order as a uint,
		/// the nested steps and maxLevel. Slot 4 is itself a boxed value handed to the step
		/// converter, so the steps are fully decoded before maxLevel is read from slot 5.
		/// </summary>
		public static void Unbox(out SkillGroupRaw x, IDecoded o)
		{
			x = new SkillGroupRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillGroupId(out x.id, Fs[0]);
			SolteRex.Boxers.Unbox_e_SkillType(out x.type, Fs[1]);
			SolteRex.Boxers.Unbox_SkillPoint(out x.requiredPointsToUnlock, Fs[2]);
			SolteRex.Boxers.Unbox_uint(out x.order, Fs[3]);
			SolteRex.Boxers.Unbox_SkillStepRaw(out x.steps, Fs[4]);
			SolteRex.Boxers.Unbox_SkillLevel(out x.maxLevel, Fs[5]);
		}

		public static void Unbox(out SkillGroupRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillGroupRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillGroupRaw(out x[i], Fs[i]);
		}

		public static void Unbox_SkillGroupRaw(out SkillGroupRaw x, IDecoded o)
		{
			x = new SkillGroupRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillGroupId(out x.id, Fs[0]);
			SolteRex.Boxers.Unbox_e_SkillType(out x.type, Fs[1]);
			SolteRex.Boxers.Unbox_SkillPoint(out x.requiredPointsToUnlock, Fs[2]);
			SolteRex.Boxers.Unbox_uint(out x.order, Fs[3]);
			SolteRex.Boxers.Unbox_SkillStepRaw(out x.steps, Fs[4]);
			SolteRex.Boxers.Unbox_SkillLevel(out x.maxLevel, Fs[5]);
		}

		public static void Unbox_SkillGroupRaw(out SkillGroupRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillGroupRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillGroupRaw(out x[i], Fs[i]);
		}

		/// <summary>
		/// Writes the six group slots in the order the group Unbox methods read them, with the
		/// steps boxed in place at slot 4.
		/// </summary>
		public static object Box(SkillGroupRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillGroupId(x.id), 
				SolteRex.Boxers.Box_e_SkillType(x.type), 
				SolteRex.Boxers.Box_SkillPoint(x.requiredPointsToUnlock), 
				SolteRex.Boxers.Box_uint(x.order), 
				SolteRex.Boxers.Box_SkillStepRaw(x.steps), 
				SolteRex.Boxers.Box_SkillLevel(x.maxLevel)
			};
		}

		public static object Box(SkillGroupRaw[] x)
		{
			return x.Select(y => Box_SkillGroupRaw(y)).ToArray();
		}

		public static object Box_SkillGroupRaw(SkillGroupRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillGroupId(x.id), 
				SolteRex.Boxers.Box_e_SkillType(x.type), 
				SolteRex.Boxers.Box_SkillPoint(x.requiredPointsToUnlock), 
				SolteRex.Boxers.Box_uint(x.order), 
				SolteRex.Boxers.Box_SkillStepRaw(x.steps), 
				SolteRex.Boxers.Box_SkillLevel(x.maxLevel)
			};
		}

		public static object Box_SkillGroupRaw(SkillGroupRaw[] x)
		{
			return x.Select(y => Box_SkillGroupRaw(y)).ToArray();
		}

		/// <summary>
		/// A tree is two slots: the target class in slot 0 and its groups in slot 1. The groups
		/// unbox through the group converters, which in turn call the step converters.
		/// </summary>
		public static void Unbox(out SkillTreeRaw x, IDecoded o)
		{
			x = new SkillTreeRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_e_Class(out x.targetClass, Fs[0]);
			SolteRex.Boxers.Unbox_SkillGroupRaw(out x.groups, Fs[1]);
		}

		public static void Unbox(out SkillTreeRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillTreeRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillTreeRaw(out x[i], Fs[i]);
		}

		public static void Unbox_SkillTreeRaw(out SkillTreeRaw x, IDecoded o)
		{
			x = new SkillTreeRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_e_Class(out x.targetClass, Fs[0]);
			SolteRex.Boxers.Unbox_SkillGroupRaw(out x.groups, Fs[1]);
		}

		public static void Unbox_SkillTreeRaw(out SkillTreeRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillTreeRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillTreeRaw(out x[i], Fs[i]);
		}

		/// <summary>
		/// Boxing mirrors the nesting. If groups and steps are arrays, a tree with 1 group of 2
		/// steps becomes [class, [[id, type, points, order, [[3 slots], [3 slots]], maxLevel]]].
		/// </summary>
		public static object Box(SkillTreeRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_e_Class(x.targetClass), 
				SolteRex.Boxers.Box_SkillGroupRaw(x.groups)
			};
		}

		public static object Box(SkillTreeRaw[] x)
		{
			return x.Select(y => Box_SkillTreeRaw(y)).ToArray();
		}

		public static object Box_SkillTreeRaw(SkillTreeRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_e_Class(x.targetClass), 
				SolteRex.Boxers.Box_SkillGroupRaw(x.groups)
			};
		}

		public static object Box_SkillTreeRaw(SkillTreeRaw[] x)
		{
			return x.Select(y => Box_SkillTreeRaw(y)).ToArray();
		}

		/// <summary>
		/// The learn table sits at the top of the skill tree nesting. Its only slot 0 holds the
		/// trees, so decoding one table walks trees, groups and steps in turn.
		/// </summary>
		public static void Unbox(out SkillLearnTableRaw x, IDecoded o)
		{
			x = new SkillLearnTableRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillTreeRaw(out x.trees, Fs[0]);
		}

		public static void Unbox(out SkillLearnTableRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillLearnTableRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillLearnTableRaw(out x[i], Fs[i]);
		}

		public static void Unbox_SkillLearnTableRaw(out SkillLearnTableRaw x, IDecoded o)
		{
			x = new SkillLearnTableRaw();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillTreeRaw(out x.trees, Fs[0]);
		}

		public static void Unbox_SkillLearnTableRaw(out SkillLearnTableRaw[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillLearnTableRaw[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillLearnTableRaw(out x[i], Fs[i]);
		}

		/// <summary>
		/// One-slot array wrapping the boxed trees, which is the form the table Unbox methods read.
		/// </summary>
		public static object Box(SkillLearnTableRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillTreeRaw(x.trees)
			};
		}

		public static object Box(SkillLearnTableRaw[] x)
		{
			return x.Select(y => Box_SkillLearnTableRaw(y)).ToArray();
		}

		public static object Box_SkillLearnTableRaw(SkillLearnTableRaw x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillTreeRaw(x.trees)
			};
		}

		public static object Box_SkillLearnTableRaw(SkillLearnTableRaw[] x)
		{
			return x.Select(y => Box_SkillLearnTableRaw(y)).ToArray();
		}

		/// <summary>
		/// Decodes a cooldown record from three slots: the skill id, then the start and end times
		/// through the FloorTime converter. No relation between the two times is checked here, so
		/// an end earlier than the start passes through unchanged.
		/// </summary>
		public static void Unbox(out SkillCoolTimeData x, IDecoded o)
		{
			x = new SkillCoolTimeData();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillId(out x.skillId, Fs[0]);
			SolteRex.Boxers.Unbox_FloorTime(out x.startCoolTime, Fs[1]);
			SolteRex.Boxers.Unbox_FloorTime(out x.endCoolTime, Fs[2]);
		}

		public static void Unbox(out SkillCoolTimeData[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillCoolTimeData[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillCoolTimeData(out x[i], Fs[i]);
		}

		public static void Unbox_SkillCoolTimeData(out SkillCoolTimeData x, IDecoded o)
		{
			x = new SkillCoolTimeData();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_SkillId(out x.skillId, Fs[0]);
			SolteRex.Boxers.Unbox_FloorTime(out x.startCoolTime, Fs[1]);
			SolteRex.Boxers.Unbox_FloorTime(out x.endCoolTime, Fs[2]);
		}

		public static void Unbox_SkillCoolTimeData(out SkillCoolTimeData[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new SkillCoolTimeData[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_SkillCoolTimeData(out x[i], Fs[i]);
		}

		/// <summary>
		/// Writes the skill id, start time and end time in that order, matching the cooldown Unbox
		/// methods.
		/// </summary>
		public static object Box(SkillCoolTimeData x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillId(x.skillId), 
				SolteRex.Boxers.Box_FloorTime(x.startCoolTime), 
				SolteRex.Boxers.Box_FloorTime(x.endCoolTime)
			};
		}

		public static object Box(SkillCoolTimeData[] x)
		{
			return x.Select(y => Box_SkillCoolTimeData(y)).ToArray();
		}

		public static object Box_SkillCoolTimeData(SkillCoolTimeData x)
		{
			return new object[] {
				SolteRex.Boxers.Box_SkillId(x.skillId), 
				SolteRex.Boxers.Box_FloorTime(x.startCoolTime), 
				SolteRex.Boxers.Box_FloorTime(x.endCoolTime)
			};
		}

		public static object Box_SkillCoolTimeData(SkillCoolTimeData[] x)
		{
			return x.Select(y => Box_SkillCoolTimeData(y)).ToArray();
		}

		/// <summary>
		/// Decodes a combination attack from five slots: its id in slot 0, the doubles m_str_k,
		/// m_dex_k and m_int_k in slots 1 to 3, and m_aCombination in slot 4 through the skill id
		/// converter. The encoded entry must have at least five slots.
		/// </summary>
		public static void Unbox(out t_CombinationAttack x, IDecoded o)
		{
			x = new t_CombinationAttack();
			var Fs = o.UnboxArray();
			SolteRex.Boxers.Unbox_CombinationAttackId(out x.m_mId, Fs[0]);
			SolteRex.Boxers.Unbox_double(out x.m_str_k, Fs[1]);
			SolteRex.Boxers.Unbox_double(out x.m_dex_k, Fs[2]);
			SolteRex.Boxers.Unbox_double(out x.m_int_k, Fs[3]);
			SolteRex.Boxers.Unbox_SkillId(out x.m_aCombination, Fs[4]);
		}

		/// <summary>
		/// Allocates one record per decoded entry and fills each through Unbox_t_CombinationAttack,
		/// so an entry count of 0 yields an empty array.
		/// </summary>
		public static void Unbox(out t_CombinationAttack[] x, IDecoded o)
		{
			var Fs = o.UnboxArray();
			x = new t_CombinationAttack[Fs.Length];
			for (int i = 0; i < Fs.Length; ++i)
				SolteRex.Boxers.Unbox_t_CombinationAttack(out x[i], Fs[i]);
		}
	}
}
