/*
 * Rebuilds a grid of guild rows from a list of joinable guilds. Clicking a row opens a select
 * window as a child, filled with the same fields, and its join choice is forwarded as OnJoin. The
 * reset and update buttons only raise their events, leaving the caller to act.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ギルド加入チュートリアルのギルド一覧. 行を押すと詳細を開き、そこで加入を選ぶ.
/// </summary>
public class JoiningGuildTutorialListWindow : MonoBehaviour
{
	[SerializeField]
	private TutorialGuildInfo guildItemPrefab;
	[SerializeField]
	private UIGrid grid;
	[SerializeField]
	private JoiningGuildTutorialSelectWindow selectWindowPrefab;
	[SerializeField]
	private GameObject resetButton;
	[SerializeField]
	private GameObject updateButton;

	/// <summary>加入するギルドを選んだとき</summary>
	public event Action<GuildID> OnJoin = (guildID) => { };
	/// <summary>遊び方を選び直すとき</summary>
	public event Action OnReset = () => { };
	/// <summary>別のギルドを出してほしいとき</summary>
	public event Action OnUpdate = () => { };

	private void Awake()
	{
		UIClickListener.Get(resetButton).onClick += go => OnReset();
		UIClickListener.Get(updateButton).onClick += go => OnUpdate();
	}

	/// <summary>
	/// 一覧を guilds で作り直す.
	/// </summary>
	public void SetJoinableGuilds(List<JoinableGuild> guilds)
	{
		// Old rows are destroyed before the new ones are added; Unity removes them at the end of
		// the frame.
		foreach (Transform child in grid.transform)
		{
			Destroy(child.gameObject);
		}

		foreach (var guild in guilds)
		{
			// Copied per iteration, so each row's click handler opens its own guild.
			var joinable = guild;
			var item = guildItemPrefab.InstantiateAsChildOf(grid.gameObject);
			item.RemovePanel();
			item.GuildName = joinable.guildName;
			item.Introduction = joinable.introduction;
			item.GuildLevel = joinable.level.Value.ToString();
			item.GuildMemberNum = MemberNum(joinable);
			item.Style = Tag(joinable.style);
			item.Timing = Tag(joinable.timing);
			UIClickListener.Get(item.gameObject).onClick += go => ShowDetail(joinable);
		}
		grid.Reposition();
	}

	private void ShowDetail(JoinableGuild guild)
	{
		var window = selectWindowPrefab.InstantiateAsChildOf(gameObject);
		window.GuildID = guild.guildID;
		window.GuildName = guild.guildName;
		window.Introduction = guild.introduction;
		window.GuildLevel = guild.level.Value.ToString();
		window.GuildMemberNum = MemberNum(guild);
		window.Style = Tag(guild.style);
		window.Timing = Tag(guild.timing);
		window.OnJoining += guildID => OnJoin(guildID);
		window.OpenDialogAsync().Start(new CoroutineRunner(this));
	}

	private static string MemberNum(JoinableGuild guild)
	{
		// Formats current over maximum members; for example, 12 and 30 become "12/30".
		return string.Format("{0}/{1}", guild.memberNum, guild.maxMemberNum);
	}

	private static string Tag(MessageDataId id)
	{
		// Style and timing ids are looked up in the GILD message sheet.
		return MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, id);
	}
}
