/*
 * Link skill triggers: None 0 and CriticalHitOnly 1.
 */
namespace SolteRex
{
	public enum e_LinkSkillTrigger
	{
		None,
		CriticalHitOnly
	}
}
