namespace SolteRex
{
	/// <summary>
	/// Values are implicit from zero, so a new kind goes before Num. Num then equals the count of
	/// real kinds.
	/// </summary>
	public enum e_DamageType
	{
		None,
		Normal,
		Hard,
		Stun,
		Knockback,
		HardKnockback,
		Down,
		HealHP,
		HealMP,
		HealHPRatio,
		HealMPRatio,
		Hate,
		Deathtouch,
		Blow,
		Reflect,
		MP,
		MPRatio,
		Num
	}
}
