/*
 * Holds a player's class, level, learned skills, equipped items and sub-equipment as settable
 * properties; it has no logic.
 */
using SolteRex;
using System.Collections.Generic;

public sealed class PlayerStatusSeed
{
	public e_Class PlayerClass { get; set; }

	public uint Level { get; set; }

	public List<LearnedSkillInstance> LearnedSkills { get; set; }

	public EquippingItems EquippingItems { get; set; }

	public SubEquipmentHolder SubEquipmentHolder { get; set; }

	public PlayerStatusSeed()
	{
	}
}
