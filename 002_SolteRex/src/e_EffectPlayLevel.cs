/*
 * Levels 0–5 run from Always to Maximum; EffectOff jumps to 7, leaving 6 unnamed.
 */
namespace SolteRex
{
	public enum e_EffectPlayLevel
	{
		Always,
		Minimum,
		Low,
		Medium,
		High,
		Maximum,
		EffectOff = 7,
	}
}
