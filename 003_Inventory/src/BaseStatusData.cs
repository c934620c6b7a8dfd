/// <summary>
/// Pairs a PlayerStatus with a CMagicEffectBuffer; it holds no logic.
/// </summary>
public sealed class BaseStatusData
{
	public PlayerStatus Status { get; set; }

	public CMagicEffectBuffer MasteryAdditionalBuffer { get; set; }

	public BaseStatusData()
	{
	}
}
