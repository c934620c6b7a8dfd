/*
 * Builds three stat-to-effect lookup tables: Pair, then PairRight, then PairLeft. The constructor
 * creates the empty maps and calls makeAffectTable once. Every local helper there ends in the same
 * Add delegate. Add writes to whichever map the captured variable worker points at, so the map
 * that gets an entry depends only on where worker was last set. The same stat key is added with
 * several effects, and one effect can be added under several stats. Add passes a plain
 * e_CharStatus, which is used as the ValueWrapper key.
 */
using SolteRex;
using System;
using UnityEngine;

public sealed class AffectTable
{
	/// <summary>
	/// Filled while worker points at it. It holds the base stats, block values, resistances, the
	/// attribute defence sums and the left/right status-attack ranges, including some whose stat
	/// names mention a hand.
	/// </summary>
	public MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect> Pair { get; private set; }
	/// <summary>
	/// Filled only with the right-hand attack, attribute attack and critical stats.
	/// </summary>
	public MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect> PairRight { get; private set; }
	/// <summary>
	/// Mirrors PairRight entry for entry, using the Left stats instead.
	/// </summary>
	public MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect> PairLeft { get; private set; }

	public AffectTable()
	{
		// The maps must exist before makeAffectTable runs, because it clears and fills them
		// through the properties.
		Pair = new MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>();
		PairRight = new MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>();
		PairLeft = new MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect>();
		makeAffectTable();
	}

	private void makeAffectTable()
	{
		// Clearing first means a second call rebuilds the tables instead of appending duplicate
		// pairs.
		Pair.Clear();
		PairRight.Clear();
		PairLeft.Clear();
		// Stays null until the first assignment below. The delegates capture the variable, not its
		// value, so calling any helper before then would dereference null. Reassigning it
		// redirects every helper at once.
		MultiMap<ValueWrapper<e_CharStatus>, e_MagicEffect> worker = null;
		Action<e_CharStatus, e_MagicEffect> Add = delegate (e_CharStatus eStatus, e_MagicEffect eMagic)
		{
			worker.Add(eStatus, eMagic);
		};
		Action<e_CharStatus, e_MagicEffect> AffectStatus = delegate (e_CharStatus eStatus, e_MagicEffect eMagic)
		{
			Add(eStatus, eMagic);
		};
		// Pairs two enum ranges position by position, so both ranges must be contiguous and in the
		// same order. For example, four stats from AttrDefSum_Fire to AttrDefSum_Wind pair with four
		// effects from AttrDef_Fire to AttrDef_Wind, first with first. If the range sizes
		// differ, it logs an error and adds nothing.
		Action<e_CharStatus, e_CharStatus, e_MagicEffect, e_MagicEffect> AffectStatusRange = delegate (e_CharStatus eStatusTop, e_CharStatus eStatusLast, e_MagicEffect eMagicTop, e_MagicEffect eMagicLast)
		{
			int statusTop = (int)eStatusTop;
			int statusLast = (int)eStatusLast;
			int magicTop = (int)eMagicTop;
			int magicLast = (int)eMagicLast;
			// The range is inclusive at both ends. For example, stat ends 10 and 13 give a count
			// of 4.
			int count = statusLast - statusTop + 1;
			if (count != magicLast - magicTop + 1)
			{
				// On a size mismatch, that call adds no pairs at all. Building continues, so the
				// table only lacks those entries and the log is the only sign.
				Debug.LogError("e_CharStatus range size != e_MagicEffect range size");
			}
			else
			{
				for (int i = 0; i < count; i++)
				{
					Add((e_CharStatus)(statusTop + i), (e_MagicEffect)(magicTop + i));
				}
			}
		};
		// Adds one effect to every stat in an inclusive range, skipping the single stat whose int
		// value equals ignoreStatus. A null ignoreStatus skips nothing.
		Action<e_CharStatus, e_CharStatus, int?, e_MagicEffect> AffectStatusRangeExcept = delegate (e_CharStatus eStatusTop, e_CharStatus eStatusLast, int? ignoreStatus, e_MagicEffect eMagic)
		{
			int statusTop = (int)eStatusTop;
			int statusLast = (int)eStatusLast;
			int count = statusLast - statusTop + 1;
			for (int j = 0; j < count; j++)
			{
				int status = statusTop + j;
				// When ignoreStatus is null the first test is already true, so the lifted int?
				// comparison is not relied on to include the stat.
				if (!ignoreStatus.HasValue || status != ignoreStatus)
				{
					Add((e_CharStatus)status, eMagic);
				}
			}
		};
		// Gives a single effect to every stat in the range, for example CMAG_EFATT_LEFT_ALL to
		// each stat from CSTAT_ATT_LEFT_CHAOS to CSTAT_ATT_LEFT_PETIFY.
		Action<e_CharStatus, e_CharStatus, e_MagicEffect> AffectStatusRangeAll = delegate (e_CharStatus eStatusTop, e_CharStatus eStatusLast, e_MagicEffect eMagic)
		{
			AffectStatusRangeExcept(eStatusTop, eStatusLast, null, eMagic);
		};
		// Effect i goes to every stat in the range except stat i. With four stats and four
		// effects, effect 0 goes to stats 1, 2 and 3, effect 1 goes to stats 0, 2 and 3, and so
		// on, for 12 pairs in all.
		Action<e_CharStatus, e_CharStatus, e_MagicEffect, e_MagicEffect> AffectStatusRangeOthers = delegate (e_CharStatus eStatusTop, e_CharStatus eStatusLast, e_MagicEffect eMagicExceptTop, e_MagicEffect eMagicExceptLast)
		{
			int statusTop = (int)eStatusTop;
			int statusLast = (int)eStatusLast;
			int magicTop = (int)eMagicExceptTop;
			int magicLast = (int)eMagicExceptLast;
			int count = statusLast - statusTop + 1;
			if (count != magicLast - magicTop + 1)
			{
				Debug.LogError("e_CharStatus range size != e_MagicEffect range size");
			}
			else
			{
				for (int i = 0; i < count; i++)
				{
					int status = statusTop + i;
					int magic = magicTop + i;
					// Passing the int of stat i as ignoreStatus is what leaves stat i out for
					// effect i.
					AffectStatusRangeExcept(eStatusTop, eStatusLast, status, (e_MagicEffect)magic);
				}
			}
		};
		// Everything from here until worker is switched again goes into Pair.
		worker = Pair;
		AffectStatus(e_CharStatus.MaxHP, e_MagicEffect.MaxHP);
		AffectStatus(e_CharStatus.MaxMP, e_MagicEffect.MaxMP);
		AffectStatus(e_CharStatus.Str, e_MagicEffect.Str);
		AffectStatus(e_CharStatus.Dex, e_MagicEffect.Dex);
		AffectStatus(e_CharStatus.Int, e_MagicEffect.Int);
		// Str, Dex and Int each take two effects here, so a stat key can hold several effects.
		AffectStatus(e_CharStatus.Str, e_MagicEffect.CMAG_EFDN_STR);
		AffectStatus(e_CharStatus.Dex, e_MagicEffect.CMAG_EFDN_DEX);
		AffectStatus(e_CharStatus.Int, e_MagicEffect.CMAG_EFDN_INT);
		AffectStatus(e_CharStatus.Def, e_MagicEffect.Def);
		AffectStatus(e_CharStatus.Def, e_MagicEffect.CMAG_NEFUP_DF);
		AffectStatus(e_CharStatus.BlockRate, e_MagicEffect.BlockRate);
		AffectStatus(e_CharStatus.BlockDamageReduce, e_MagicEffect.BlockReduceDamage);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_CHAOS, e_MagicEffect.CMAG_EFBEHPALM);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_ATTRIBUTE, e_MagicEffect.CMAG_EFBEUNBALCE);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_FREESE, e_MagicEffect.CMAG_LIMIT_COLD);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_SILENCE, e_MagicEffect.CMAG_LIMIT_SILENCE);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_POISON, e_MagicEffect.CMAG_LIMIT_POISON);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_SEAL, e_MagicEffect.CMAG_LIMIT_SEAL);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_STONE, e_MagicEffect.CMAG_LIMIT_STONE);
		AffectStatus(e_CharStatus.CSTAT_RESIST_INT_SLOWING, e_MagicEffect.CMAG_LIMIT_SLOW);
		AffectStatus(e_CharStatus.Weight, e_MagicEffect.Weight);
		// One effect, CMAG_EFHSTATUSUP, feeds three separate curse stats.
		AffectStatus(e_CharStatus.CSTAT_ATT_LEFT_CURSE, e_MagicEffect.CMAG_EFHSTATUSUP);
		AffectStatus(e_CharStatus.CSTAT_ATT_RIGHT_CURSE, e_MagicEffect.CMAG_EFHSTATUSUP);
		AffectStatus(e_CharStatus.CSTAT_DEF_CURSE, e_MagicEffect.CMAG_EFHSTATUSUP);
		AffectStatus(e_CharStatus.CSTAT_ATT_LEFT_SKILL_LEVEL, e_MagicEffect.CMAG_EFHSKILLUP);
		AffectStatus(e_CharStatus.CSTAT_ATT_RIGHT_SKILL_LEVEL, e_MagicEffect.CMAG_EFHSKILLUP_RIGHT);
		AffectStatus(e_CharStatus.CSTAT_MAGIC_SKILL_LEVEL, e_MagicEffect.CMAG_EFHSKILLUP_MAGIC);
		AffectStatus(e_CharStatus.CSTAT_ATT_LEFT_MISS, e_MagicEffect.CMAG_LIMIT_MISS);
		// Together, the next two calls make AttrDef_Fire feed only AttrDefSum_Fire, and
		// AttrDefExcept_Fire feed every attribute defence sum except Fire. Both enum ranges must
		// list the elements in the same order.
		AffectStatusRange(e_CharStatus.AttrDefSum_Fire, e_CharStatus.AttrDefSum_Wind, e_MagicEffect.AttrDef_Fire, e_MagicEffect.AttrDef_Wind);
		AffectStatusRangeOthers(e_CharStatus.AttrDefSum_Fire, e_CharStatus.AttrDefSum_Wind, e_MagicEffect.AttrDefExcept_Fire, e_MagicEffect.AttrDefExcept_Wind);
		AffectStatusRange(e_CharStatus.CSTAT_ATT_LEFT_CHAOS, e_CharStatus.CSTAT_ATT_LEFT_PETIFY, e_MagicEffect.CMAG_EFATT_LEFT_CHAOS, e_MagicEffect.CMAG_EFATT_LEFT_PETIFY);
		AffectStatusRangeOthers(e_CharStatus.CSTAT_ATT_LEFT_CHAOS, e_CharStatus.CSTAT_ATT_LEFT_PETIFY, e_MagicEffect.CMAG_EFATT_LEFT_CHAOS_OTHERS, e_MagicEffect.CMAG_EFATT_LEFT_PETIFY_OTHERS);
		// Each status group below uses the same three calls: one-to-one, all-but-one, and one
		// effect for the whole range.
		AffectStatusRangeAll(e_CharStatus.CSTAT_ATT_LEFT_CHAOS, e_CharStatus.CSTAT_ATT_LEFT_PETIFY, e_MagicEffect.CMAG_EFATT_LEFT_ALL);
		AffectStatusRange(e_CharStatus.CSTAT_ATT_RIGHT_CHAOS, e_CharStatus.CSTAT_ATT_RIGHT_PETIFY, e_MagicEffect.CMAG_EFATT_RIGHT_CHAOS, e_MagicEffect.CMAG_EFATT_RIGHT_PETIFY);
		AffectStatusRangeOthers(e_CharStatus.CSTAT_ATT_RIGHT_CHAOS, e_CharStatus.CSTAT_ATT_RIGHT_PETIFY, e_MagicEffect.CMAG_EFATT_RIGHT_CHAOS_OTHERS, e_MagicEffect.CMAG_EFATT_RIGHT_PETIFY_OTHERS);
		AffectStatusRangeAll(e_CharStatus.CSTAT_ATT_RIGHT_CHAOS, e_CharStatus.CSTAT_ATT_RIGHT_PETIFY, e_MagicEffect.CMAG_EFATT_RIGHT_ALL);
		AffectStatusRange(e_CharStatus.CSTAT_RESIST_CHAOS, e_CharStatus.CSTAT_RESIST_PETIFY, e_MagicEffect.CMAG_EFRESIST_CHAOS, e_MagicEffect.CMAG_EFRESIST_PETIFY);
		AffectStatusRangeOthers(e_CharStatus.CSTAT_RESIST_CHAOS, e_CharStatus.CSTAT_RESIST_PETIFY, e_MagicEffect.CMAG_EFRESIST_CHAOS_OTHERS, e_MagicEffect.CMAG_EFRESIST_PETIFY_OTHERS);
		AffectStatusRangeAll(e_CharStatus.CSTAT_RESIST_CHAOS, e_CharStatus.CSTAT_RESIST_PETIFY, e_MagicEffect.CMAG_EFRESIST_ALL);
		AffectStatusRange(e_CharStatus.CSTAT_RESIST_TIME_CHAOS, e_CharStatus.CSTAT_RESIST_TIME_PETIFY, e_MagicEffect.CMAG_EFRESIST_TIME_CHAOS, e_MagicEffect.CMAG_EFRESIST_TIME_PETIFY);
		AffectStatusRangeOthers(e_CharStatus.CSTAT_RESIST_TIME_CHAOS, e_CharStatus.CSTAT_RESIST_TIME_PETIFY, e_MagicEffect.CMAG_EFRESIST_TIME_CHAOS_OTHERS, e_MagicEffect.CMAG_EFRESIST_TIME_PETIFY_OTHERS);
		AffectStatusRangeAll(e_CharStatus.CSTAT_RESIST_TIME_CHAOS, e_CharStatus.CSTAT_RESIST_TIME_PETIFY, e_MagicEffect.CMAG_EFRESIST_TIME_ALL);
		// The right-hand element attack stats pair one-to-one with CMAG_EFATTFIRE through
		// CMAG_EFATTDARK, in enum order.
		AffectStatusRange(e_CharStatus.CSTAT_ATT_RIGHT_FIRE_ATTACK, e_CharStatus.CSTAT_ATT_RIGHT_DARK_ATTACK, e_MagicEffect.CMAG_EFATTFIRE, e_MagicEffect.CMAG_EFATTDARK);
		// From here on, pairs go only into PairRight.
		worker = PairRight;
		// Atk raises both AtkMaxRight and AtkMinRight, while AtkMax and AtkMin each raise only
		// their own end.
		AffectStatus(e_CharStatus.AtkMaxRight, e_MagicEffect.Atk);
		AffectStatus(e_CharStatus.AtkMaxRight, e_MagicEffect.AtkMax);
		AffectStatus(e_CharStatus.AtkMinRight, e_MagicEffect.Atk);
		AffectStatus(e_CharStatus.AtkMinRight, e_MagicEffect.AtkMin);
		AffectStatus(e_CharStatus.AtkMaxRight, e_MagicEffect.CMAG_NEFUP_ATT);
		AffectStatus(e_CharStatus.AtkMaxRight, e_MagicEffect.CMAG_NEFUP_ATT_MAX);
		AffectStatus(e_CharStatus.AtkMinRight, e_MagicEffect.CMAG_NEFUP_ATT);
		AffectStatus(e_CharStatus.AtkMinRight, e_MagicEffect.CMAG_NEFUP_ATT_MIN);
		// On the right hand, the attribute max and min effects land on AttrAtkMaxRight and
		// AttrAtkMinRight, which the PlayerStatus accessors read.
		AffectStatus(e_CharStatus.AttrAtkMaxRight, e_MagicEffect.AttrAtk);
		AffectStatus(e_CharStatus.AttrAtkMaxRight, e_MagicEffect.AttrAtkMax);
		AffectStatus(e_CharStatus.AttrAtkMinRight, e_MagicEffect.AttrAtk);
		AffectStatus(e_CharStatus.AttrAtkMinRight, e_MagicEffect.AttrAtkMin);
		// Each element's AttrAtk effect feeds both the max and the min stat, while the AttrAtkMax
		// and AttrAtkMin effects each feed only one.
		AffectStatusRange(e_CharStatus.AttrAtkMaxRight_Fire, e_CharStatus.AttrAtkMaxRight_Wind, e_MagicEffect.AttrAtk_Fire, e_MagicEffect.AttrAtk_Wind);
		AffectStatusRange(e_CharStatus.AttrAtkMaxRight_Fire, e_CharStatus.AttrAtkMaxRight_Wind, e_MagicEffect.AttrAtkMax_Fire, e_MagicEffect.AttrAtkMax_Wind);
		AffectStatusRange(e_CharStatus.AttrAtkMinRight_Fire, e_CharStatus.AttrAtkMinRight_Wind, e_MagicEffect.AttrAtk_Fire, e_MagicEffect.AttrAtk_Wind);
		AffectStatusRange(e_CharStatus.AttrAtkMinRight_Fire, e_CharStatus.AttrAtkMinRight_Wind, e_MagicEffect.AttrAtkMin_Fire, e_MagicEffect.AttrAtkMin_Wind);
		AffectStatus(e_CharStatus.CriticalRight, e_MagicEffect.CriticalRate);
		// From here on, pairs go into PairLeft. An entry added on only one side changes only that
		// hand's table.
		worker = PairLeft;
		AffectStatus(e_CharStatus.AtkMaxLeft, e_MagicEffect.Atk);
		AffectStatus(e_CharStatus.AtkMaxLeft, e_MagicEffect.AtkMax);
		AffectStatus(e_CharStatus.AtkMinLeft, e_MagicEffect.Atk);
		AffectStatus(e_CharStatus.AtkMinLeft, e_MagicEffect.AtkMin);
		AffectStatus(e_CharStatus.AtkMaxLeft, e_MagicEffect.CMAG_NEFUP_ATT);
		AffectStatus(e_CharStatus.AtkMaxLeft, e_MagicEffect.CMAG_NEFUP_ATT_MAX);
		AffectStatus(e_CharStatus.AtkMinLeft, e_MagicEffect.CMAG_NEFUP_ATT);
		AffectStatus(e_CharStatus.AtkMinLeft, e_MagicEffect.CMAG_NEFUP_ATT_MIN);
		// On the left hand they land on AttrAtkMaxLeft and AttrAtkMinLeft.
		AffectStatus(e_CharStatus.AttrAtkMaxLeft, e_MagicEffect.AttrAtk);
		AffectStatus(e_CharStatus.AttrAtkMaxLeft, e_MagicEffect.AttrAtkMax);
		AffectStatus(e_CharStatus.AttrAtkMinLeft, e_MagicEffect.AttrAtk);
		AffectStatus(e_CharStatus.AttrAtkMinLeft, e_MagicEffect.AttrAtkMin);
		AffectStatusRange(e_CharStatus.AttrAtkMaxLeft_Fire, e_CharStatus.AttrAtkMaxLeft_Wind, e_MagicEffect.AttrAtk_Fire, e_MagicEffect.AttrAtk_Wind);
		AffectStatusRange(e_CharStatus.AttrAtkMaxLeft_Fire, e_CharStatus.AttrAtkMaxLeft_Wind, e_MagicEffect.AttrAtkMax_Fire, e_MagicEffect.AttrAtkMax_Wind);
		AffectStatusRange(e_CharStatus.AttrAtkMinLeft_Fire, e_CharStatus.AttrAtkMinLeft_Wind, e_MagicEffect.AttrAtk_Fire, e_MagicEffect.AttrAtk_Wind);
		AffectStatusRange(e_CharStatus.AttrAtkMinLeft_Fire, e_CharStatus.AttrAtkMinLeft_Wind, e_MagicEffect.AttrAtkMin_Fire, e_MagicEffect.AttrAtkMin_Wind);
		AffectStatus(e_CharStatus.CriticalLeft, e_MagicEffect.CriticalRate);
	}
}
