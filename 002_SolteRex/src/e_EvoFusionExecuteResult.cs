/*
 * Fusion outcomes, Success 0; three specific failures precede Error 4 and UNSUPPORTED 5.
 */
namespace SolteRex
{
	public enum e_EvoFusionExecuteResult
	{
		Success,
		Failed_LevelNotEnough,
		Failed_MaxEvoLevel,
		Failed_NotEnoughMoney,
		Error,
		UNSUPPORTED,
	}
}
