/*
 * Three drop categories, with None as the zero default value.
 */
namespace SolteRex
{
	public enum e_DropCategory
	{
		None,
		Potion,
		TreasureBox
	}
}
