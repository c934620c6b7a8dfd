/*
 * Normal dungeon result window. On wake it starts loading the dropped treasure box cache and wires
 * its two buttons. showResult fills clear rank, clear time, rewards, guild points and MVPs, then
 * aligns chat and plays the open sounds. A single flag stops the buttons from acting more than
 * once: next tells the server the window closed and destroys it, while town asks for confirmation
 * first.
 */
using System;
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class NormalDungeonResultWindow : DungeonResultWindowBase
	{
		// ボタン
		[SerializeField]
		private UILabelButton goNextButton;
		[SerializeField]
		private UILabelButton goTownButton;

		// クリア情報
		[SerializeField]
		private ClearTimeView clearTime;
		[SerializeField]
		private ClearRankView clearRank;

		// クリアものポイント
		[SerializeField]
		private GuildPointView guildPointView;

		/// <summary>
		/// Set by the first accepted click on either button. Only a No in the town dialog clears
		/// it.
		/// </summary>
		private bool isButtonClicked = false;

		private static readonly MessageDataId goTownConfirmTitle = new MessageDataId(
				1u,
				1u,
				0u
			);
		private static readonly MessageDataId goTownConfirmMessage = new MessageDataId(
				50u,
				0u,
				13u
			);

		protected override void Awake()
		{
			DroppedTreasureBoxCache.Load(false)
				.RunInGlobalContext();

			UIClickListener.Get(this.goNextButton.gameObject).onClick += this.OnClick_GoNextButton;
			// Going to town is offered only once TUTORIAL_FINISH is flagged and the current map is not a
			// dungeon; otherwise the button is disabled.
			if (TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_FINISH)
			    && !MainScene.IsDungeonMap())
			{
				UIClickListener.Get(this.goTownButton.gameObject).onClick += this.OnClick_GoTownButton;
			}
			else
			{
				this.goTownButton.isEnabled = false;
			}

			// Base Awake runs last, after the buttons are wired.
			base.Awake();
		}

		public void showResult(DroppedTreasureBoxCache cache, GmsvResultInfo param)
		{
			this.clearRank.SetRank((uint)param.m_clearRank);
			// Clear time arrives in milliseconds, so 83500 becomes 1 minute 23.5 seconds.
			this.clearTime.InitWith(TimeSpan.FromMilliseconds((long)param.m_clearTime));
			this.SetupRewardResultInfo(param.m_rewardMoney, param.m_rewards, cache.droppedTreasureBoxes);
			this.SetupBattleResultInfo(param);
			this.AdjustWindowPosition();
			this.PlayOpenWindowSE();
		}

		private void SetupBattleResultInfo(GmsvResultInfo param)
		{
			this.guildPointView.InitWith(param.m_clearPoint);
			this.SetupMvpPlayer(param.m_maxDamagePlayer, param.m_maxDamage, param.m_maxKillPlayer, param.m_maxKill);
		}

		private void OnClick_GoNextButton(GameObject go)
		{
			if (this.isButtonClicked)
			{
				return;
			}
			this.isButtonClicked = true;

			CGmClCli.Instance.sendGmsvClosedResultWindow(new GmsvClosedResultWindow());

			GameObject.Destroy(this.gameObject);
		}

		private void OnClick_GoTownButton(GameObject go)
		{
			if (this.isButtonClicked)
			{
				return;
			}
			this.isButtonClicked = true;

			string goToTownTitle = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, goTownConfirmTitle);
			string goToTownMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, goTownConfirmMessage);
			float goToTownWidth = 500f;
			Action callback = () =>
			{
				if (null != MainScene.Instance)
				{
					MainScene.Instance.OpenEncounteredPlayersDialog(MainScene.Instance.Anchor.gameObject);
				}
			};

			// Yes opens the encountered players dialog under the scene anchor and leaves the flag
			// set. No resets the flag so both buttons work again.
			Basic2ButtonDialog.CreateSimpleYesNoDialog(goToTownTitle, goToTownMessage, goToTownWidth, callback, () =>
			{
				isButtonClicked = false;
			});
		}
	}
}
