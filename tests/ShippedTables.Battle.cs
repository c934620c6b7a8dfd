using System.Linq;
using SolteRex;

public static partial class ShippedTables
{
	/// <summary>The unarmed attack (the combination of nothing in hand, CombinationAttackLoader's default id): a combination of one punch,
	/// which suits any hand.</summary>
	public static readonly CombinationAttackId UnarmedAttack = new CombinationAttackId(0, 1, 1);
	public static readonly SkillId Punch = new SkillId(new MulId(5, 0, 1).Value);
	/// <summary>The two-hand sword's normal attack: a combination of one two-handed slash, which suits only the two-hand sword.</summary>
	public static readonly CombinationAttackId TwoHandSwordAttack = new CombinationAttackId(0, 1, 3);
	public static readonly SkillId TwoHandSlash = new SkillId(new MulId(5, 6, 1).Value);

	/// <summary>The Fighter's status (sheet FIGH), levels 1 to the level cap: 100 HP, 50 MP and 10 each of Str, Dex and Int at
	/// level 1, each level adding 10 HP, 5 MP and 1 of each.</summary>
	public static t_PlayerStatusTableHeader PlayerStatus()
	{
		return new t_PlayerStatusTableHeader { m_aData = new[] { new t_PlayerStatusTable { m_type = new FourCC("FIGH").Value,
			m_aData = Enumerable.Range(0, CommonParameters().IntParameters[(int)e_CommonParameter_Int.LEVEL_CAP]).Select(i => new t_PlayerStatusTableOne { m_lv = new CharacterLevel((uint)i + 1),
				m_hp = 100 + 10 * i, m_mana = 50 + 5 * i, m_str = 10 + i, m_dex = 10 + i, m_int = 10 + i }).ToArray() } } };
	}
}
