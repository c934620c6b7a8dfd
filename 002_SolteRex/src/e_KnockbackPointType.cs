/*
 * Knockback reference points numbered 0–3, None at 0.
 */
namespace SolteRex
{
	public enum e_KnockbackPointType
	{
		None,
		SkillUser,
		StartPoint,
		CollisionCenter
	}
}
