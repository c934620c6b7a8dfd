/*
 * Greet outcomes; GreetWithSuccess is 0 and Unknown closes the range at 7.
 */
namespace SolteRex
{
	public enum e_GreetResult
	{
		GreetWithSuccess,
		OverLimitCharacters,
		ZeroCharacter,
		DeletedReceiver,
		ContainsNGWord,
		NoMoyaiResidence,
		TooManyTargets,
		Unknown,
	}
}
