namespace SolteRex
{
	/// <summary>
	/// Values run 0 to 5 in order of difficulty. Ordering comparisons depend on this order.
	/// </summary>
	public enum e_DungeonDifficulty
	{
		NORMAL,
		HARD,
		EPIC,
		HELL,
		HELL1,
		HELL2,
		Dungeon1_1,
		Dungeon1_2,
		Dungeon1_3,
		Dungeon2_3,
		Dungeon3_3,
		Easy,
		Explosion,
		Inferno,
		Unimaginable,
	}
}
