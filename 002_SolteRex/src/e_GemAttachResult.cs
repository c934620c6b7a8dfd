/*
 * Gem attach outcome: Success is 0, CostOver is 1.
 */
namespace SolteRex
{
	public enum e_GemAttachResult
	{
		Success,
		CostOver
	}
}
