/*
 * Two dungeon modes; NORMAL is 0 and so the default value.
 */
namespace SolteRex
{
	public enum e_DungeonMode
	{
		NORMAL,
		WAVE,
	}
}
