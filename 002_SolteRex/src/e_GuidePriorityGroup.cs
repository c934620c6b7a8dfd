/*
 * Three guide priority groups numbered 0–2, PriorityFirst at 0.
 */
namespace SolteRex
{
	public enum e_GuidePriorityGroup
	{
		PriorityFirst,
		PrioritySecond,
		Event,
	}
}
