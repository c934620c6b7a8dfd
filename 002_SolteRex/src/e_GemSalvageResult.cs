/*
 * Gem salvage outcomes numbered 0–4, Success first and Error last.
 */
namespace SolteRex
{
	public enum e_GemSalvageResult
	{
		Success,
		StockFull,
		SendPresentBox,
		CostOver,
		Error
	}
}
