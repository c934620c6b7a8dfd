/*
 * Converts skill table records between typed structures and a positional, nested array form, in
 * both directions. Decoding asks an IDecoded node for its element list and copies each element, by
 * fixed index, into a field through a per-type helper, so nested records are read by recursion:
 * link data inside hit data inside skill data. Encoding builds an object[] holding the same fields
 * in the same order, and arrays of records map to arrays of these element arrays. Most routines
 * exist twice, under an overloaded name and a type-named one. The Cli layouts carry fewer slots
 * than the full ones, so the two layouts cannot be swapped.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers
	{
		/// <summary>
		/// Decodes a list of battle power table headers. The node's element count sets the array
		/// length, and each element is decoded straight into its array slot through the out
		/// argument. An empty node yields an empty array, not null.
		/// </summary>
		public static void Unbox(out t_BattlePowerTableHeader[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_BattlePowerTableHeader[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_BattlePowerTableHeader(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Builds a header from a one-slot record: slot 0 holds the encoded table data, which is
		/// handed to the table decoder, and any later slots are ignored. The record needs at least
		/// one element or the index read fails.
		/// </summary>
		public static void Unbox_t_BattlePowerTableHeader(out t_BattlePowerTableHeader x, IDecoded o)
		{
			x = new t_BattlePowerTableHeader();
			var a = o.UnboxArray();
			Boxers.Unbox_t_BattlePowerTableOne(out x.m_aData, a[0]);
		}
		/// <summary>
		/// Same decoding as the overloaded array Unbox above, so the two bodies must be changed
		/// together if the element layout changes.
		/// </summary>
		public static void Unbox_t_BattlePowerTableHeader(out t_BattlePowerTableHeader[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_BattlePowerTableHeader[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_BattlePowerTableHeader(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes a header as a single-element object array, which mirrors the slot 0 read by the
		/// decoder.
		/// </summary>
		public static object Box(t_BattlePowerTableHeader x)
		{
			return new object[]
			{
				Box_t_BattlePowerTableOne(x.m_aData),
			};
		}
		/// <summary>
		/// Encodes each header through the type-named encoder and collects the results into an
		/// object array of the same length and order. A null array makes the LINQ Select call throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(t_BattlePowerTableHeader[] x)
		{
			return x
				.Select(y => Box_t_BattlePowerTableHeader(y))
				.ToArray();
		}
		/// <summary>
		/// Type-named twin of the encoder above, producing the same one-element array; the array
		/// encoders call this form.
		/// </summary>
		public static object Box_t_BattlePowerTableHeader(t_BattlePowerTableHeader x)
		{
			return new object[]
			{
				Box_t_BattlePowerTableOne(x.m_aData),
			};
		}
		/// <summary>
		/// Type-named twin of the header array encoder; an empty input gives an empty object array.
		/// </summary>
		public static object Box_t_BattlePowerTableHeader(t_BattlePowerTableHeader[] x)
		{
			return x
				.Select(y => Box_t_BattlePowerTableHeader(y))
				.ToArray();
		}
		/// <summary>
		/// Decodes a link record from three positional slots: 0 is the linked skill id, 1 the point
		/// type and 2 the trigger. These slot numbers are the contract with the encoders, which
		/// write the same three values in the same order.
		/// </summary>
		public static void Unbox(out t_LinkSkillData x, IDecoded o)
		{
			// The record is created first so that each field can be filled in place by passing it
			// as an out argument to its helper.
			x = new t_LinkSkillData();
			var a = o.UnboxArray();
			Boxers.Unbox_SkillId(out x.m_mSkillLinkId, a[0]);
			Boxers.Unbox_e_LinkSkillPointType(out x.m_linkSkillPointType, a[1]);
			Boxers.Unbox_e_LinkSkillTrigger(out x.m_linkSkillTrigger, a[2]);
		}
		/// <summary>
		/// Decodes a list of link records: element i of the node becomes x[i], and the array length
		/// matches the node's element count.
		/// </summary>
		public static void Unbox(out t_LinkSkillData[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_LinkSkillData[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_LinkSkillData(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Type-named twin of the link record decoder. The hit data decoders call this form for
		/// their nested link slot, so both bodies must read the same three slots.
		/// </summary>
		public static void Unbox_t_LinkSkillData(out t_LinkSkillData x, IDecoded o)
		{
			x = new t_LinkSkillData();
			var a = o.UnboxArray();
			Boxers.Unbox_SkillId(out x.m_mSkillLinkId, a[0]);
			Boxers.Unbox_e_LinkSkillPointType(out x.m_linkSkillPointType, a[1]);
			Boxers.Unbox_e_LinkSkillTrigger(out x.m_linkSkillTrigger, a[2]);
		}
		/// <summary>
		/// Type-named list decoder for link records, with the same behavior as the overloaded one.
		/// </summary>
		public static void Unbox_t_LinkSkillData(out t_LinkSkillData[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_LinkSkillData[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_LinkSkillData(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes a link record as a three-element object array whose order matches decoder slots
		/// 0 to 2. Reordering here without changing the decoders would mix up the id, the point
		/// type and the trigger.
		/// </summary>
		public static object Box(t_LinkSkillData x)
		{
			return new object[]
			{
				Box_SkillId(x.m_mSkillLinkId),
				Box_e_LinkSkillPointType(x.m_linkSkillPointType),
				Box_e_LinkSkillTrigger(x.m_linkSkillTrigger),
			};
		}
		/// <summary>
		/// Encodes each link record in order through Box_t_LinkSkillData and returns the collected
		/// object array.
		/// </summary>
		public static object Box(t_LinkSkillData[] x)
		{
			return x
				.Select(y => Box_t_LinkSkillData(y))
				.ToArray();
		}
		/// <summary>
		/// Type-named link record encoder. The hit data encoders nest its three-element result as
		/// one slot of their own array.
		/// </summary>
		public static object Box_t_LinkSkillData(t_LinkSkillData x)
		{
			return new object[]
			{
				Box_SkillId(x.m_mSkillLinkId),
				Box_e_LinkSkillPointType(x.m_linkSkillPointType),
				Box_e_LinkSkillTrigger(x.m_linkSkillTrigger),
			};
		}
		/// <summary>
		/// Type-named list encoder for link records.
		/// </summary>
		public static object Box_t_LinkSkillData(t_LinkSkillData[] x)
		{
			return x
				.Select(y => Box_t_LinkSkillData(y))
				.ToArray();
		}
		/// <summary>
		/// Decodes full hit data from 25 positional slots, 0 through 24. Slot 20 is a nested
		/// three-element link record and slot 24 a nested hit bound, each decoded by its own
		/// helper. The other slots go through typed helpers such as Unbox_double and Unbox_byte, so
		/// a field's type and its helper must change together.
		/// </summary>
		public static void Unbox(out t_SkillHitData x, IDecoded o)
		{
			x = new t_SkillHitData();
			var a = o.UnboxArray();
			Boxers.Unbox_double(out x.m_timing, a[0]);
			Boxers.Unbox_e_Side(out x.m_eSide, a[1]);
			Boxers.Unbox_e_TargetType(out x.m_eTargetType, a[2]);
			Boxers.Unbox_e_DamageType(out x.m_eDamageType, a[3]);
			Boxers.Unbox_e_KnockbackPointType(out x.m_knockbackPointType, a[4]);
			Boxers.Unbox_byte(out x.m_uFlag, a[5]);
			Boxers.Unbox_EffectId(out x.m_mHitEffect, a[6]);
			Boxers.Unbox_EffectId(out x.m_mCriHitEffect, a[7]);
			Boxers.Unbox_double(out x.m_fAtkK, a[8]);
			Boxers.Unbox_double(out x.m_fStrK, a[9]);
			Boxers.Unbox_double(out x.m_fDexK, a[10]);
			Boxers.Unbox_double(out x.m_fIntK, a[11]);
			Boxers.Unbox_double(out x.m_fAtkFix, a[12]);
			Boxers.Unbox_e_AttributeKind(out x.m_eAttrKind, a[13]);
			Boxers.Unbox_double(out x.m_fAttrAtkK, a[14]);
			Boxers.Unbox_double(out x.m_fAttrAtkFix, a[15]);
			Boxers.Unbox_e_MultiHitType(out x.m_eMultiHitType, a[16]);
			Boxers.Unbox_double(out x.m_fMultiHitReduce, a[17]);
			Boxers.Unbox_double(out x.m_fKnockbackPower, a[18]);
			Boxers.Unbox_double(out x.m_fStun, a[19]);
			// Slot 20 is decoded by recursion, so its element must itself be a record node with at
			// least three elements.
			Boxers.Unbox_t_LinkSkillData(out x.m_linkSkillData, a[20]);
			Boxers.Unbox_MagicEffectId(out x.m_mMagicEffectId, a[21]);
			Boxers.Unbox_EffectId(out x.m_missileEffectId, a[22]);
			Boxers.Unbox_SkillSummonId(out x.m_summonId, a[23]);
			// Slot 24 is the last one read. A record with more than 25 elements decodes the same
			// way, while one with fewer fails at the first missing index.
			Boxers.Unbox_t_HitBound(out x.m_tHitBound, a[24]);
		}
		/// <summary>
		/// Decodes a list of full hit data records, each one through Unbox_t_SkillHitData.
		/// </summary>
		public static void Unbox(out t_SkillHitData[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillHitData[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillHitData(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Type-named twin of the full hit data decoder. The skill decoders read their hit slot
		/// through this name, so its 25-slot order must stay the same as the overloaded version and
		/// the encoders.
		/// </summary>
		public static void Unbox_t_SkillHitData(out t_SkillHitData x, IDecoded o)
		{
			x = new t_SkillHitData();
			var a = o.UnboxArray();
			Boxers.Unbox_double(out x.m_timing, a[0]);
			Boxers.Unbox_e_Side(out x.m_eSide, a[1]);
			Boxers.Unbox_e_TargetType(out x.m_eTargetType, a[2]);
			Boxers.Unbox_e_DamageType(out x.m_eDamageType, a[3]);
			Boxers.Unbox_e_KnockbackPointType(out x.m_knockbackPointType, a[4]);
			Boxers.Unbox_byte(out x.m_uFlag, a[5]);
			Boxers.Unbox_EffectId(out x.m_mHitEffect, a[6]);
			Boxers.Unbox_EffectId(out x.m_mCriHitEffect, a[7]);
			Boxers.Unbox_double(out x.m_fAtkK, a[8]);
			Boxers.Unbox_double(out x.m_fStrK, a[9]);
			Boxers.Unbox_double(out x.m_fDexK, a[10]);
			Boxers.Unbox_double(out x.m_fIntK, a[11]);
			Boxers.Unbox_double(out x.m_fAtkFix, a[12]);
			Boxers.Unbox_e_AttributeKind(out x.m_eAttrKind, a[13]);
			Boxers.Unbox_double(out x.m_fAttrAtkK, a[14]);
			Boxers.Unbox_double(out x.m_fAttrAtkFix, a[15]);
			Boxers.Unbox_e_MultiHitType(out x.m_eMultiHitType, a[16]);
			Boxers.Unbox_double(out x.m_fMultiHitReduce, a[17]);
			Boxers.Unbox_double(out x.m_fKnockbackPower, a[18]);
			Boxers.Unbox_double(out x.m_fStun, a[19]);
			Boxers.Unbox_t_LinkSkillData(out x.m_linkSkillData, a[20]);
			Boxers.Unbox_MagicEffectId(out x.m_mMagicEffectId, a[21]);
			Boxers.Unbox_EffectId(out x.m_missileEffectId, a[22]);
			Boxers.Unbox_SkillSummonId(out x.m_summonId, a[23]);
			Boxers.Unbox_t_HitBound(out x.m_tHitBound, a[24]);
		}
		/// <summary>
		/// List form of the type-named hit data decoder; an empty node gives an empty array.
		/// </summary>
		public static void Unbox_t_SkillHitData(out t_SkillHitData[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillHitData[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillHitData(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes full hit data as a 25-element object array. Each entry's position is the slot
		/// index the decoders read; for example, m_eAttrKind is at position 13 and the nested link
		/// record at position 20.
		/// </summary>
		public static object Box(t_SkillHitData x)
		{
			return new object[]
			{
				Box_double(x.m_timing),
				Box_e_Side(x.m_eSide),
				Box_e_TargetType(x.m_eTargetType),
				Box_e_DamageType(x.m_eDamageType),
				Box_e_KnockbackPointType(x.m_knockbackPointType),
				Box_byte(x.m_uFlag),
				Box_EffectId(x.m_mHitEffect),
				Box_EffectId(x.m_mCriHitEffect),
				Box_double(x.m_fAtkK),
				Box_double(x.m_fStrK),
				Box_double(x.m_fDexK),
				Box_double(x.m_fIntK),
				Box_double(x.m_fAtkFix),
				Box_e_AttributeKind(x.m_eAttrKind),
				Box_double(x.m_fAttrAtkK),
				Box_double(x.m_fAttrAtkFix),
				Box_e_MultiHitType(x.m_eMultiHitType),
				Box_double(x.m_fMultiHitReduce),
				Box_double(x.m_fKnockbackPower),
				Box_double(x.m_fStun),
				Box_t_LinkSkillData(x.m_linkSkillData),
				Box_MagicEffectId(x.m_mMagicEffectId),
				Box_EffectId(x.m_missileEffectId),
				Box_SkillSummonId(x.m_summonId),
				Box_t_HitBound(x.m_tHitBound),
			};
		}
		/// <summary>
		/// Encodes a list of hit data records in order through the type-named encoder.
		/// </summary>
		public static object Box(t_SkillHitData[] x)
		{
			return x
				.Select(y => Box_t_SkillHitData(y))
				.ToArray();
		}
		/// <summary>
		/// Type-named twin of the 25-slot hit data encoder; the array encoders call this form.
		/// </summary>
		public static object Box_t_SkillHitData(t_SkillHitData x)
		{
			return new object[]
			{
				Box_double(x.m_timing),
				Box_e_Side(x.m_eSide),
				Box_e_TargetType(x.m_eTargetType),
				Box_e_DamageType(x.m_eDamageType),
				Box_e_KnockbackPointType(x.m_knockbackPointType),
				Box_byte(x.m_uFlag),
				Box_EffectId(x.m_mHitEffect),
				Box_EffectId(x.m_mCriHitEffect),
				Box_double(x.m_fAtkK),
				Box_double(x.m_fStrK),
				Box_double(x.m_fDexK),
				Box_double(x.m_fIntK),
				Box_double(x.m_fAtkFix),
				Box_e_AttributeKind(x.m_eAttrKind),
				Box_double(x.m_fAttrAtkK),
				Box_double(x.m_fAttrAtkFix),
				Box_e_MultiHitType(x.m_eMultiHitType),
				Box_double(x.m_fMultiHitReduce),
				Box_double(x.m_fKnockbackPower),
				Box_double(x.m_fStun),
				Box_t_LinkSkillData(x.m_linkSkillData),
				Box_MagicEffectId(x.m_mMagicEffectId),
				Box_EffectId(x.m_missileEffectId),
				Box_SkillSummonId(x.m_summonId),
				Box_t_HitBound(x.m_tHitBound),
			};
		}
		/// <summary>
		/// Type-named list encoder for full hit data.
		/// </summary>
		public static object Box_t_SkillHitData(t_SkillHitData[] x)
		{
			return x
				.Select(y => Box_t_SkillHitData(y))
				.ToArray();
		}
		/// <summary>
		/// Decodes the reduced hit data layout, which has only 9 slots. The shared fields sit at
		/// other indices than in the full layout: m_eAttrKind is slot 4 here but 13 there, and the
		/// link record is slot 5 instead of 20. A full record decoded with this routine would
		/// therefore fill fields with the wrong values.
		/// </summary>
		public static void Unbox(out t_SkillHitDataCli x, IDecoded o)
		{
			x = new t_SkillHitDataCli();
			var a = o.UnboxArray();
			Boxers.Unbox_double(out x.m_timing, a[0]);
			Boxers.Unbox_e_Side(out x.m_eSide, a[1]);
			Boxers.Unbox_e_TargetType(out x.m_eTargetType, a[2]);
			Boxers.Unbox_e_DamageType(out x.m_eDamageType, a[3]);
			Boxers.Unbox_e_AttributeKind(out x.m_eAttrKind, a[4]);
			// The nested link record is read by the same helper as in the full layout, so link
			// records have one encoding across both layouts.
			Boxers.Unbox_t_LinkSkillData(out x.m_linkSkillData, a[5]);
			Boxers.Unbox_MagicEffectId(out x.m_magicEffectId, a[6]);
			Boxers.Unbox_EffectId(out x.m_missileEffectId, a[7]);
			Boxers.Unbox_t_HitBound(out x.m_tHitBound, a[8]);
		}
		/// <summary>
		/// Decodes a list of reduced hit data records, one per node element.
		/// </summary>
		public static void Unbox(out t_SkillHitDataCli[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillHitDataCli[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillHitDataCli(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Type-named twin of the 9-slot decoder; the reduced skill decoders read their hit slot
		/// through this name.
		/// </summary>
		public static void Unbox_t_SkillHitDataCli(out t_SkillHitDataCli x, IDecoded o)
		{
			x = new t_SkillHitDataCli();
			var a = o.UnboxArray();
			Boxers.Unbox_double(out x.m_timing, a[0]);
			Boxers.Unbox_e_Side(out x.m_eSide, a[1]);
			Boxers.Unbox_e_TargetType(out x.m_eTargetType, a[2]);
			Boxers.Unbox_e_DamageType(out x.m_eDamageType, a[3]);
			Boxers.Unbox_e_AttributeKind(out x.m_eAttrKind, a[4]);
			Boxers.Unbox_t_LinkSkillData(out x.m_linkSkillData, a[5]);
			Boxers.Unbox_MagicEffectId(out x.m_magicEffectId, a[6]);
			Boxers.Unbox_EffectId(out x.m_missileEffectId, a[7]);
			Boxers.Unbox_t_HitBound(out x.m_tHitBound, a[8]);
		}
		/// <summary>
		/// List form of the type-named reduced hit data decoder.
		/// </summary>
		public static void Unbox_t_SkillHitDataCli(out t_SkillHitDataCli[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillHitDataCli[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillHitDataCli(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes reduced hit data as a 9-element object array in the decoder's slot order.
		/// </summary>
		public static object Box(t_SkillHitDataCli x)
		{
			return new object[]
			{
				Box_double(x.m_timing),
				Box_e_Side(x.m_eSide),
				Box_e_TargetType(x.m_eTargetType),
				Box_e_DamageType(x.m_eDamageType),
				Box_e_AttributeKind(x.m_eAttrKind),
				Box_t_LinkSkillData(x.m_linkSkillData),
				Box_MagicEffectId(x.m_magicEffectId),
				Box_EffectId(x.m_missileEffectId),
				Box_t_HitBound(x.m_tHitBound),
			};
		}
		/// <summary>
		/// Encodes reduced hit data records one by one and collects them in order.
		/// </summary>
		public static object Box(t_SkillHitDataCli[] x)
		{
			return x
				.Select(y => Box_t_SkillHitDataCli(y))
				.ToArray();
		}
		/// <summary>
		/// Type-named twin of the 9-slot encoder.
		/// </summary>
		public static object Box_t_SkillHitDataCli(t_SkillHitDataCli x)
		{
			return new object[]
			{
				Box_double(x.m_timing),
				Box_e_Side(x.m_eSide),
				Box_e_TargetType(x.m_eTargetType),
				Box_e_DamageType(x.m_eDamageType),
				Box_e_AttributeKind(x.m_eAttrKind),
				Box_t_LinkSkillData(x.m_linkSkillData),
				Box_MagicEffectId(x.m_magicEffectId),
				Box_EffectId(x.m_missileEffectId),
				Box_t_HitBound(x.m_tHitBound),
			};
		}
		/// <summary>
		/// Type-named list encoder for reduced hit data.
		/// </summary>
		public static object Box_t_SkillHitDataCli(t_SkillHitDataCli[] x)
		{
			return x
				.Select(y => Box_t_SkillHitDataCli(y))
				.ToArray();
		}
		/// <summary>
		/// Decodes a movement record from four float slots, in the order final distance, top
		/// distance, top time rate and mid delay time. Position is the only thing that identifies
		/// each float, so this order must match Box_t_SkillPositionMoving.
		/// </summary>
		public static void Unbox(out t_SkillPositionMoving x, IDecoded o)
		{
			x = new t_SkillPositionMoving();
			var a = o.UnboxArray();
			Boxers.Unbox_float(out x.m_finalDistance, a[0]);
			Boxers.Unbox_float(out x.m_topDistance, a[1]);
			Boxers.Unbox_float(out x.m_topTimeRate, a[2]);
			Boxers.Unbox_float(out x.m_midDelayTime, a[3]);
		}
		/// <summary>
		/// Decodes a list of movement records into an array of the same length.
		/// </summary>
		public static void Unbox(out t_SkillPositionMoving[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillPositionMoving[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillPositionMoving(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Type-named twin of the movement record decoder.
		/// </summary>
		public static void Unbox_t_SkillPositionMoving(out t_SkillPositionMoving x, IDecoded o)
		{
			x = new t_SkillPositionMoving();
			var a = o.UnboxArray();
			Boxers.Unbox_float(out x.m_finalDistance, a[0]);
			Boxers.Unbox_float(out x.m_topDistance, a[1]);
			Boxers.Unbox_float(out x.m_topTimeRate, a[2]);
			Boxers.Unbox_float(out x.m_midDelayTime, a[3]);
		}
		/// <summary>
		/// Type-named list decoder for movement records.
		/// </summary>
		public static void Unbox_t_SkillPositionMoving(out t_SkillPositionMoving[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillPositionMoving[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillPositionMoving(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes a movement record as four floats in the decoder's slot order.
		/// </summary>
		public static object Box(t_SkillPositionMoving x)
		{
			return new object[]
			{
				Box_float(x.m_finalDistance),
				Box_float(x.m_topDistance),
				Box_float(x.m_topTimeRate),
				Box_float(x.m_midDelayTime),
			};
		}
		/// <summary>
		/// Encodes movement records in order through the type-named encoder.
		/// </summary>
		public static object Box(t_SkillPositionMoving[] x)
		{
			return x
				.Select(y => Box_t_SkillPositionMoving(y))
				.ToArray();
		}
		/// <summary>
		/// Type-named twin of the four-float movement encoder.
		/// </summary>
		public static object Box_t_SkillPositionMoving(t_SkillPositionMoving x)
		{
			return new object[]
			{
				Box_float(x.m_finalDistance),
				Box_float(x.m_topDistance),
				Box_float(x.m_topTimeRate),
				Box_float(x.m_midDelayTime),
			};
		}
		/// <summary>
		/// Type-named list encoder for movement records.
		/// </summary>
		public static object Box_t_SkillPositionMoving(t_SkillPositionMoving[] x)
		{
			return x
				.Select(y => Box_t_SkillPositionMoving(y))
				.ToArray();
		}
		/// <summary>
		/// Decodes a full skill record from 24 slots, 0 through 23. The integer fields use
		/// different widths: short for m_mp, sbyte for m_combinationPriority and ushort for
		/// m_moveAngle. Slot 20 is the hit list, decoded by recursion into 25-slot hit records.
		/// Slots 10 and 11 hold more skill ids, read with the same helper as the record's own id in
		/// slot 0.
		/// </summary>
		public static void Unbox(out t_SkillSrcData x, IDecoded o)
		{
			x = new t_SkillSrcData();
			var a = o.UnboxArray();
			Boxers.Unbox_SkillId(out x.m_id, a[0]);
			Boxers.Unbox_MessageDataId(out x.m_commentId, a[1]);
			Boxers.Unbox_uint(out x.m_iconId, a[2]);
			Boxers.Unbox_short(out x.m_mp, a[3]);
			Boxers.Unbox_uint(out x.m_mAnimId, a[4]);
			Boxers.Unbox_uint(out x.m_mAnimLeftId, a[5]);
			Boxers.Unbox_EffectId(out x.m_mEffectId, a[6]);
			// Slot 7 and the two invincibility slots, 13 and 14, exist only in this full layout.
			// The reduced layout drops them, which shifts the later indices.
			Boxers.Unbox_bool(out x.m_noTriggerAbnormal, a[7]);
			Boxers.Unbox_double(out x.m_length, a[8]);
			Boxers.Unbox_sbyte(out x.m_combinationPriority, a[9]);
			Boxers.Unbox_SkillId(out x.m_continuationSkillID, a[10]);
			Boxers.Unbox_SkillId(out x.m_counterSkillID, a[11]);
			Boxers.Unbox_double(out x.m_cancel_timing, a[12]);
			Boxers.Unbox_double(out x.m_invincibilityBegin, a[13]);
			Boxers.Unbox_double(out x.m_invincibilityEnd, a[14]);
			Boxers.Unbox_float(out x.m_moveLength, a[15]);
			Boxers.Unbox_ushort(out x.m_moveAngle, a[16]);
			Boxers.Unbox_double(out x.m_moveTime, a[17]);
			Boxers.Unbox_double(out x.m_moveDelay, a[18]);
			Boxers.Unbox_double(out x.m_coolTime, a[19]);
			// Slot 20 is handed to the hit data decoder, so its contents follow the 25-slot hit
			// layout.
			Boxers.Unbox_t_SkillHitData(out x.m_aHitData, a[20]);
			Boxers.Unbox_uint(out x.m_suitableEquipForUI, a[21]);
			Boxers.Unbox_uint(out x.m_suitableEquipDetail, a[22]);
			Boxers.Unbox_bool(out x.m_requireShield, a[23]);
		}
		/// <summary>
		/// Decodes a list of full skill records; each element of the node becomes one array entry.
		/// </summary>
		public static void Unbox(out t_SkillSrcData[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillSrcData[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillSrcData(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Type-named twin of the 24-slot skill decoder. The list decoders call this form, so its
		/// slot order must match the overloaded one exactly.
		/// </summary>
		public static void Unbox_t_SkillSrcData(out t_SkillSrcData x, IDecoded o)
		{
			x = new t_SkillSrcData();
			var a = o.UnboxArray();
			Boxers.Unbox_SkillId(out x.m_id, a[0]);
			Boxers.Unbox_MessageDataId(out x.m_commentId, a[1]);
			Boxers.Unbox_uint(out x.m_iconId, a[2]);
			Boxers.Unbox_short(out x.m_mp, a[3]);
			Boxers.Unbox_uint(out x.m_mAnimId, a[4]);
			Boxers.Unbox_uint(out x.m_mAnimLeftId, a[5]);
			Boxers.Unbox_EffectId(out x.m_mEffectId, a[6]);
			Boxers.Unbox_bool(out x.m_noTriggerAbnormal, a[7]);
			Boxers.Unbox_double(out x.m_length, a[8]);
			Boxers.Unbox_sbyte(out x.m_combinationPriority, a[9]);
			Boxers.Unbox_SkillId(out x.m_continuationSkillID, a[10]);
			Boxers.Unbox_SkillId(out x.m_counterSkillID, a[11]);
			Boxers.Unbox_double(out x.m_cancel_timing, a[12]);
			Boxers.Unbox_double(out x.m_invincibilityBegin, a[13]);
			Boxers.Unbox_double(out x.m_invincibilityEnd, a[14]);
			Boxers.Unbox_float(out x.m_moveLength, a[15]);
			Boxers.Unbox_ushort(out x.m_moveAngle, a[16]);
			Boxers.Unbox_double(out x.m_moveTime, a[17]);
			Boxers.Unbox_double(out x.m_moveDelay, a[18]);
			Boxers.Unbox_double(out x.m_coolTime, a[19]);
			Boxers.Unbox_t_SkillHitData(out x.m_aHitData, a[20]);
			Boxers.Unbox_uint(out x.m_suitableEquipForUI, a[21]);
			Boxers.Unbox_uint(out x.m_suitableEquipDetail, a[22]);
			Boxers.Unbox_bool(out x.m_requireShield, a[23]);
		}
		/// <summary>
		/// Type-named list decoder for full skill records.
		/// </summary>
		public static void Unbox_t_SkillSrcData(out t_SkillSrcData[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillSrcData[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillSrcData(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes a full skill record as a 24-element object array. For example, m_length lands at
		/// position 8 and the nested hit list at position 20, matching the decoder's indices.
		/// </summary>
		public static object Box(t_SkillSrcData x)
		{
			return new object[]
			{
				Box_SkillId(x.m_id),
				Box_MessageDataId(x.m_commentId),
				Box_uint(x.m_iconId),
				Box_short(x.m_mp),
				Box_uint(x.m_mAnimId),
				Box_uint(x.m_mAnimLeftId),
				Box_EffectId(x.m_mEffectId),
				Box_bool(x.m_noTriggerAbnormal),
				Box_double(x.m_length),
				Box_sbyte(x.m_combinationPriority),
				Box_SkillId(x.m_continuationSkillID),
				Box_SkillId(x.m_counterSkillID),
				Box_double(x.m_cancel_timing),
				Box_double(x.m_invincibilityBegin),
				Box_double(x.m_invincibilityEnd),
				Box_float(x.m_moveLength),
				Box_ushort(x.m_moveAngle),
				Box_double(x.m_moveTime),
				Box_double(x.m_moveDelay),
				Box_double(x.m_coolTime),
				Box_t_SkillHitData(x.m_aHitData),
				Box_uint(x.m_suitableEquipForUI),
				Box_uint(x.m_suitableEquipDetail),
				Box_bool(x.m_requireShield),
			};
		}
		/// <summary>
		/// Encodes full skill records in order through the type-named encoder.
		/// </summary>
		public static object Box(t_SkillSrcData[] x)
		{
			return x
				.Select(y => Box_t_SkillSrcData(y))
				.ToArray();
		}
		/// <summary>
		/// Type-named twin of the 24-slot skill encoder.
		/// </summary>
		public static object Box_t_SkillSrcData(t_SkillSrcData x)
		{
			return new object[]
			{
				Box_SkillId(x.m_id),
				Box_MessageDataId(x.m_commentId),
				Box_uint(x.m_iconId),
				Box_short(x.m_mp),
				Box_uint(x.m_mAnimId),
				Box_uint(x.m_mAnimLeftId),
				Box_EffectId(x.m_mEffectId),
				Box_bool(x.m_noTriggerAbnormal),
				Box_double(x.m_length),
				Box_sbyte(x.m_combinationPriority),
				Box_SkillId(x.m_continuationSkillID),
				Box_SkillId(x.m_counterSkillID),
				Box_double(x.m_cancel_timing),
				Box_double(x.m_invincibilityBegin),
				Box_double(x.m_invincibilityEnd),
				Box_float(x.m_moveLength),
				Box_ushort(x.m_moveAngle),
				Box_double(x.m_moveTime),
				Box_double(x.m_moveDelay),
				Box_double(x.m_coolTime),
				Box_t_SkillHitData(x.m_aHitData),
				Box_uint(x.m_suitableEquipForUI),
				Box_uint(x.m_suitableEquipDetail),
				Box_bool(x.m_requireShield),
			};
		}
		/// <summary>
		/// Type-named list encoder for full skill records.
		/// </summary>
		public static object Box_t_SkillSrcData(t_SkillSrcData[] x)
		{
			return x
				.Select(y => Box_t_SkillSrcData(y))
				.ToArray();
		}
		/// <summary>
		/// Decodes the reduced skill layout from 21 slots. It has no m_noTriggerAbnormal and no
		/// invincibility times, so from m_length onward the indices are lower. m_length is slot 7
		/// instead of 8 and m_cancel_timing is 11 instead of 12. From m_moveLength on the gap is
		/// three, so m_coolTime is at 16 instead of 19.
		/// </summary>
		public static void Unbox(out t_SkillSrcDataCli x, IDecoded o)
		{
			x = new t_SkillSrcDataCli();
			var a = o.UnboxArray();
			Boxers.Unbox_SkillId(out x.m_id, a[0]);
			Boxers.Unbox_MessageDataId(out x.m_commentId, a[1]);
			Boxers.Unbox_uint(out x.m_iconId, a[2]);
			Boxers.Unbox_short(out x.m_mp, a[3]);
			Boxers.Unbox_uint(out x.m_mAnimId, a[4]);
			Boxers.Unbox_uint(out x.m_mAnimLeftId, a[5]);
			Boxers.Unbox_EffectId(out x.m_mEffectId, a[6]);
			Boxers.Unbox_double(out x.m_length, a[7]);
			Boxers.Unbox_sbyte(out x.m_combinationPriority, a[8]);
			Boxers.Unbox_SkillId(out x.m_continuationSkillID, a[9]);
			Boxers.Unbox_SkillId(out x.m_counterSkillID, a[10]);
			Boxers.Unbox_double(out x.m_cancel_timing, a[11]);
			Boxers.Unbox_float(out x.m_moveLength, a[12]);
			Boxers.Unbox_ushort(out x.m_moveAngle, a[13]);
			Boxers.Unbox_double(out x.m_moveTime, a[14]);
			Boxers.Unbox_double(out x.m_moveDelay, a[15]);
			Boxers.Unbox_double(out x.m_coolTime, a[16]);
			// Slot 17 holds the hit list in the reduced 9-slot hit layout, not the 25-slot one.
			Boxers.Unbox_t_SkillHitDataCli(out x.m_aHitData, a[17]);
			Boxers.Unbox_uint(out x.m_suitableEquipForUI, a[18]);
			Boxers.Unbox_uint(out x.m_suitableEquipDetail, a[19]);
			Boxers.Unbox_bool(out x.m_requireShield, a[20]);
		}
		/// <summary>
		/// Decodes a list of reduced skill records into an array of the same length.
		/// </summary>
		public static void Unbox(out t_SkillSrcDataCli[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillSrcDataCli[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillSrcDataCli(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Type-named twin of the 21-slot skill decoder.
		/// </summary>
		public static void Unbox_t_SkillSrcDataCli(out t_SkillSrcDataCli x, IDecoded o)
		{
			x = new t_SkillSrcDataCli();
			var a = o.UnboxArray();
			Boxers.Unbox_SkillId(out x.m_id, a[0]);
			Boxers.Unbox_MessageDataId(out x.m_commentId, a[1]);
			Boxers.Unbox_uint(out x.m_iconId, a[2]);
			Boxers.Unbox_short(out x.m_mp, a[3]);
			Boxers.Unbox_uint(out x.m_mAnimId, a[4]);
			Boxers.Unbox_uint(out x.m_mAnimLeftId, a[5]);
			Boxers.Unbox_EffectId(out x.m_mEffectId, a[6]);
			Boxers.Unbox_double(out x.m_length, a[7]);
			Boxers.Unbox_sbyte(out x.m_combinationPriority, a[8]);
			Boxers.Unbox_SkillId(out x.m_continuationSkillID, a[9]);
			Boxers.Unbox_SkillId(out x.m_counterSkillID, a[10]);
			Boxers.Unbox_double(out x.m_cancel_timing, a[11]);
			Boxers.Unbox_float(out x.m_moveLength, a[12]);
			Boxers.Unbox_ushort(out x.m_moveAngle, a[13]);
			Boxers.Unbox_double(out x.m_moveTime, a[14]);
			Boxers.Unbox_double(out x.m_moveDelay, a[15]);
			Boxers.Unbox_double(out x.m_coolTime, a[16]);
			Boxers.Unbox_t_SkillHitDataCli(out x.m_aHitData, a[17]);
			Boxers.Unbox_uint(out x.m_suitableEquipForUI, a[18]);
			Boxers.Unbox_uint(out x.m_suitableEquipDetail, a[19]);
			Boxers.Unbox_bool(out x.m_requireShield, a[20]);
		}
		/// <summary>
		/// Type-named list decoder for reduced skill records.
		/// </summary>
		public static void Unbox_t_SkillSrcDataCli(out t_SkillSrcDataCli[] x, IDecoded o)
		{
			var e = o.UnboxArray();
			x = new t_SkillSrcDataCli[e.Length];
			for (int i = 0; i < e.Length; ++i)
			{
				Boxers.Unbox_t_SkillSrcDataCli(out x[i], e[i]);
			}
			return;
		}
		/// <summary>
		/// Encodes a reduced skill record as a 21-element array in the decoder's slot order. The
		/// hit list is nested at position 17 through the reduced hit encoder.
		/// </summary>
		public static object Box(t_SkillSrcDataCli x)
		{
			return new object[]
			{
				Box_SkillId(x.m_id),
				Box_MessageDataId(x.m_commentId),
				Box_uint(x.m_iconId),
				Box_short(x.m_mp),
				Box_uint(x.m_mAnimId),
				Box_uint(x.m_mAnimLeftId),
				Box_EffectId(x.m_mEffectId),
				Box_double(x.m_length),
				Box_sbyte(x.m_combinationPriority),
				Box_SkillId(x.m_continuationSkillID),
				Box_SkillId(x.m_counterSkillID),
				Box_double(x.m_cancel_timing),
				Box_float(x.m_moveLength),
				Box_ushort(x.m_moveAngle),
				Box_double(x.m_moveTime),
				Box_double(x.m_moveDelay),
				Box_double(x.m_coolTime),
				Box_t_SkillHitDataCli(x.m_aHitData),
				Box_uint(x.m_suitableEquipForUI),
				Box_uint(x.m_suitableEquipDetail),
				Box_bool(x.m_requireShield),
			};
		}
		/// <summary>
		/// Encodes a list of reduced skill records in order through the type-named element encoder;
		/// an empty list gives an empty object array.
		/// </summary>
		public static object Box(t_SkillSrcDataCli[] x)
		{
			return x
				.Select(y => Box_t_SkillSrcDataCli(y))
				.ToArray();
		}
	}
}
