/*
 * Shares values 0–5 with e_DungeonDifficulty by position, and adds ALL as 6.
 */
namespace SolteRex
{
	public enum e_DungeonRoomListDifficulty
	{
		NORMAL,
		HARD,
		EPIC,
		HELL,
		HELL1,
		HELL2,
		ALL,
	}
}
