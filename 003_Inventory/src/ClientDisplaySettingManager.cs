/*
 * Singleton that keeps the guild-name display flag in ClientSavedData and raises
 * OnChangeDisplayGuildNameSetting on every set, even when the value has not changed.
 */
using System;

/// <summary>
/// 表示の設定(端末に残す)
/// </summary>
public sealed class ClientDisplaySettingManager
{
	private const string DisplayGuildNameKey = "display_guild_name";

	private static ClientDisplaySettingManager instance;

	public static ClientDisplaySettingManager Instance
	{
		get { return instance ?? (instance = new ClientDisplaySettingManager()); }
	}

	/// <summary>
	/// ギルド名を表示するかが変わったとき
	/// </summary>
	public event Action<bool> OnChangeDisplayGuildNameSetting = _ => { };

	/// <summary>
	/// キャラクターの頭上にギルド名を表示するか(既定は表示する)
	/// </summary>
	public bool IsDisplayGuildName
	{
		// Only the exact text "False" hides names, so a key that was never saved shows them. The
		// setter stores bool.ToString, which writes "True" or "False".
		get { return ClientSavedData.ReadString(DisplayGuildNameKey) != bool.FalseString; }
		set
		{
			ClientSavedData.WriteString(DisplayGuildNameKey, value.ToString());
			OnChangeDisplayGuildNameSetting(value);
		}
	}
}
