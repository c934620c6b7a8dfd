/*
 * Weekdays numbered Sunday 0 through Saturday 6; Allday sits apart at 999.
 */
namespace SolteRex
{
	public enum e_DayOfWeek
	{
		Sunday,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Allday = 999,
	}
}
