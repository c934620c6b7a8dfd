/*
 * Shares names and values 0–2 with e_KnockbackPointType, then adds HitTarget 3 and HitChar 4.
 */
namespace SolteRex
{
	public enum e_LinkSkillPointType
	{
		None,
		SkillUser,
		StartPoint,
		HitTarget,
		HitChar
	}
}
