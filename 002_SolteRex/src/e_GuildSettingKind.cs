/*
 * Guild setting keys numbered 0–9 by position, SearchForRecruitingMemberNum first.
 */
namespace SolteRex
{
	public enum e_GuildSettingKind
	{
		SearchForRecruitingMemberNum,
		Timing,
		Style,
		Pvp,
		Age,
		StaminaRestitutionSpeedUP,
		SynthesizeDiscount,
		MaxGuildLevel,
		KickOutTime,
		UpperLimitThatShouldNotDoTutorial
	}
}
