/*
 * Write-only setters for a guild info panel. Each one passes the string straight to its serialized
 * label's Text with no formatting, so every label must be assigned before its setter runs.
 */
using UnityEngine;

/// <summary>
/// ギルド加入チュートリアルで紹介するギルドの情報欄
/// </summary>
public class TutorialGuildInfo : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel guildName;
	[SerializeField]
	private UISysFontLabel introduction;
	[SerializeField]
	private UISysFontLabel guildLevel;
	[SerializeField]
	private UISysFontLabel guildMemberNum;
	[SerializeField]
	private UISysFontLabel style;
	[SerializeField]
	private UISysFontLabel timing;

	public string GuildName { set { guildName.Text = value; } }
	public string Introduction { set { introduction.Text = value; } }
	public string GuildLevel { set { guildLevel.Text = value; } }
	public string GuildMemberNum { set { guildMemberNum.Text = value; } }
	public string Style { set { style.Text = value; } }
	public string Timing { set { timing.Text = value; } }
}
