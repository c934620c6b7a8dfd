/*
 * Singleton that keeps the effect display level in ClientSavedData as its integer value.
 */
using SolteRex;

/// <summary>
/// エフェクト表示レベルの設定(端末に残す)
/// </summary>
public sealed class EffectLevelSettingManager
{
	private const string DisplayLevelKey = "effect_display_level";

	private static EffectLevelSettingManager instance;

	public static EffectLevelSettingManager Instance
	{
		get { return instance ?? (instance = new EffectLevelSettingManager()); }
	}

	/// <summary>
	/// 下限がこれより低いエフェクトを再生する(既定は Maximum)
	/// </summary>
	public e_EffectPlayLevel DisplayLevel
	{
		// With nothing saved the level is Maximum; otherwise the stored integer is cast straight
		// back to the enum.
		get { return (e_EffectPlayLevel)(ClientSavedData.ReadInt32(DisplayLevelKey) ?? (int)e_EffectPlayLevel.Maximum); }
		set { ClientSavedData.WriteInt32(DisplayLevelKey, (int)value); }
	}
}
