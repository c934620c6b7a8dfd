using System.Linq;
using SolteRex;

// The gem table, the gems' magic effects and the treasure-box setting.
public static partial class ShippedTables
{
	/// <summary>The gems: levels 1 and 2 of one weapon gem kind (priority 1), named by GEM_ (kind); each gives its one bonus effect.</summary>
	public static readonly GemKindId GemKind = new GemKindId(1);
	public static readonly GemId Gem1 = new GemId(1), Gem2 = new GemId(2);
	public static readonly MagicEffectId[] GemEffects = { new MagicEffectId(1), new MagicEffectId(2) };

	public static GemSourceTable Gems()
	{
		return new GemSourceTable { gemSources = new[] { Gem1, Gem2 }.Select((id, i) => new GemSource { gem = new GemData { gemId = id, gemKindId = GemKind, level = new GemLv((byte)(i + 1)),
			effects = new[] { new GemEffect { bonusId = new BonusEffectId(GemEffects[i].Value), lottery = 1 } } },
			gemKind = new GemKindData { gemKindId = GemKind, category = GemCategory.WeaponGem, priority = 1 } }).ToArray() };
	}

	/// <summary>The magic effects: the gems' bonus effects, level n's of constraint level 10 n and sell rate 3 (removing it costs 30 n gold).</summary>
	public static t_MagicEffectCliHeader MagicEffects()
	{
		return new t_MagicEffectCliHeader { m_aData = GemEffects.Select((id, i) => new t_MagicEffectSrcCli { m_id = id, m_constraintLv = (ushort)(10 * (i + 1)), m_sellRate = 3 }).ToArray() };
	}

	/// <summary>The treasure boxes: a wooden one (level 1) and a silver one (level 2), each named by ITEM (its id), of category 0;
	/// their icon and their category's (no atlas ships them).</summary>
	public static readonly TreasureBoxId WoodenBox = new TreasureBoxId(new MulId(9, 1, 1).Value), SilverBox = new TreasureBoxId(new MulId(9, 1, 2).Value);
	public static readonly MulId BoxIcon = new MulId(9, 0, 1), BoxCategoryIcon = new MulId(9, 0, 2);

	public static string TreasureBoxes()
	{
		return "{\"m_DropTreasureBoxes\":[" + string.Join(",", new[] { WoodenBox, SilverBox }.Select((id, i) => "{\"m_TreasureBoxId\":{\"Value\":" + id.Value + "},\"m_TreasureBoxNameId\":{\"Value\":" + id.Value
			+ "},\"m_IconId\":" + BoxIcon.Value + ",\"m_CategoryID\":{\"Value\":0},\"m_BoxLevel\":" + (i + 1) + ",\"m_SortOrder\":" + i + "}")) + "],\"m_CategorySettings\":[{\"IconID\":" + BoxCategoryIcon.Value + "}]}";
	}
}
