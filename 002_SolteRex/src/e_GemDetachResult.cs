/*
 * Gem detach outcome with the same first two values as e_GemAttachResult, plus WriteError as 2.
 */
namespace SolteRex
{
	public enum e_GemDetachResult
	{
		Success,
		CostOver,
		WriteError,
	}
}
