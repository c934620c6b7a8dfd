/*
 * Locale codes numbered by position: JP 0, EN 1, CH 2, KR 3.
 */
namespace SolteRex
{
	public enum e_Locale
	{
		JP,
		EN,
		CH,
		KR
	}
}
