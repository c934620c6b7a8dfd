/*
 * Difficulty tiers numbered 0 for NORMAL through 5 for HELL2 in declaration order.
 */
namespace SolteRex
{
	public enum e_DungeonDifficulty
	{
		NORMAL,
		HARD,
		EPIC,
		HELL,
		HELL1,
		HELL2,
	}
}
