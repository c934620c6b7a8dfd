/*
 * Builds the shared parts of a dungeon result window. On wake it closes the main menu and releases
 * the virtual stick. Subclasses then call the setup helpers to fill the reward list, the treasure
 * box list and two MVP panels. Reward rows are instantiated under one table whose layout is
 * deferred by a coroutine. MVP name colors are filled in later by chained async loads of the guild
 * cache and each player's relations.
 */
using System.Collections;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public abstract class DungeonResultWindowBase : MonoBehaviour
	{
		// 報酬のリストItem
		[SerializeField]
		private RewardListView rewardListPrefab;
		[SerializeField]
		private TreasureBoxListView treasureBoxListPrefab;
		[SerializeField]
		private UITable rewardTable;

		// MVP
		[SerializeField]
		private TopicWithPlayerInfoView mostKillPlayer;
		[SerializeField]
		private TopicWithPlayerInfoView mostDamagePlayer;

		/// <summary>
		/// Titles for the two MVP panels, looked up in the SYSM message sheet when the panels are
		/// set up.
		/// </summary>
		private static readonly MessageDataId mostDamagePlayerTitle = new MessageDataId(
				50u,
				0u,
				5u
			);
		private static readonly MessageDataId mostKillPlayerTitle = new MessageDataId(
				50u,
				0u,
				6u
			);

		/// <summary>
		/// Does nothing without a main scene, and the stick release is skipped when the scene has
		/// no virtual stick.
		/// </summary>
		protected virtual void Awake()
		{
			if (null != MainScene.Instance)
			{
				MainScene.Instance.MainMenu.RequestClose();
				if (null != MainScene.Instance.VirtualStick)
				{
					MainScene.Instance.VirtualStick.ForceRelease();
				}
			}
		}

		protected void AdjustWindowPosition()
		{
			if (null != MainScene.Instance)
			{
				var chatSystem = MainScene.Instance.Anchor.GetComponentInChildren<Chat.ChatSystem>();
				if (chatSystem != null)
				{
					chatSystem.AdjustPositions();
				}
			}
		}

		protected void PlayOpenWindowSE()
		{
			SoundEffect.Play2dSound(PlaySeType.ShowResultWindow);
			SoundEffect.Play2dSound(PlaySeType.ShowResultWindow_add);
		}

		protected void SetupRewardResultInfo(uint rewardMoney, t_Commodity[] rewards, CTreasureBox treasureboxList)
		{
			// A reward list is made only when there is money or at least one item. For example,
			// money 0 with two rewards creates the list and adds just the two item rows, while
			// money 0 with no rewards creates nothing.
			if (0u < rewardMoney || 0 < rewards.Length)
			{
				var rewardListView = this.rewardListPrefab
					.InstantiateAsChildOf(this.rewardTable.gameObject);

				if (0u < rewardMoney)
				{
					rewardListView.AddRewardMoney(rewardMoney);
				}
				if (0 < rewards.Length)
				{
					foreach (var reward in rewards)
					{
						rewardListView.AddReward(reward);
					}
				}
			}

			// The treasure box list is a separate child of the same table, added only when the
			// cache holds at least one box.
			if (treasureboxList.GetTreasureBoxes().Count > 0)
			{
				// 宝箱ドロップ
				this.treasureBoxListPrefab.InstantiateAsChildOf(this.rewardTable.gameObject)
					.InitWith(treasureboxList);
			}

			this.StartCoroutine(this.RepositionRewardTable());
		}

		/// <summary>
		/// Each yield return 0 waits one frame, so Reposition runs two frames later, after both
		/// newly instantiated lists have had frames to set themselves up.
		/// </summary>
		private IEnumerator RepositionRewardTable()
		{
			yield return 0;
			yield return 0;
			this.rewardTable.Reposition();
		}

		protected void SetupMvpPlayer(t_ResultPlayerInfo mostDamageKing, int mostDamageValue, t_ResultPlayerInfo mostKillKing, int mostKillValue)
		{
			this.mostDamagePlayer.InitWith(
				MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, mostDamagePlayerTitle),
				mostDamageKing.m_name,
				mostDamageKing.m_lv,
				mostDamageKing.m_class,
				mostDamageValue.ToString()
			);
			this.mostKillPlayer.InitWith(
				MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, mostKillPlayerTitle),
				mostKillKing.m_name,
				mostKillKing.m_lv,
				mostKillKing.m_class,
				mostKillValue.ToString()
			);

			// Name coloring is skipped on the tutorial map.
			if (MainScene.Instance.CurrentMap.Id != TutorialConfig.MissionTutorial1)
			{
				GuildCache.Load(false)
				.OnComplete(guild =>
				{
					// A king counts as a guildmate only if they have a guild (nonzero ID), are not
					// the own player, and share the own guild's ID.
					var isSameGuildWithDamageKing = mostDamageKing.m_guildId != new GuildID(0)
						&& mostDamageKing.m_cuid != COwnPlayerData.Instance.Uid
						&& mostDamageKing.m_guildId == guild.Result.guildData.guildInfo.guildID;
					var isSameGuildWithKillingKing = mostKillKing.m_guildId != new GuildID(0)
						&& mostKillKing.m_cuid != COwnPlayerData.Instance.Uid
						&& mostKillKing.m_guildId == guild.Result.guildData.guildInfo.guildID;

					var friendNameColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
					var guildMemberNameColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);

					// 取得した各プレイヤとフレンドかどうかをチェックしてフレンドなら色を替える
					MyPageData.Instance.FetchRelationsAsync(mostDamageKing.m_cuid)
					.OnComplete(dKing =>
					{
						// Guild membership wins over friendship, and a player who is neither keeps
						// the default name color. A relation result without this player's ID
						// counts as not friends.
						if (isSameGuildWithDamageKing)
						{
							// 同じギルドに所属している場合
							this.mostDamagePlayer.SetNameColor(guildMemberNameColor);
						}
						else if (dKing.Result.GetOr(mostDamageKing.m_cuid, Relation.notFriend) == Relation.friendship)
						{
							this.mostDamagePlayer.SetNameColor(friendNameColor);
						}
					}).RunInGlobalContext();
					// Same check for the kill MVP, run as its own task so the two panels are
					// colored independently.
					MyPageData.Instance.FetchRelationsAsync(mostKillKing.m_cuid).
					OnComplete(kKing =>
					{
						if (isSameGuildWithKillingKing)
						{
							// 同じギルドに所属している場合
							this.mostKillPlayer.SetNameColor(guildMemberNameColor);
						}
						else if (kKing.Result.GetOr(mostKillKing.m_cuid, Relation.notFriend) == Relation.friendship)
						{
							this.mostKillPlayer.SetNameColor(friendNameColor);
						}
					}).RunInGlobalContext();
				}).RunInGlobalContext();
			}
		}
	}
}
