/*
 * Wave dungeon result window. Like the normal one, it loads the dropped treasure box cache on
 * wake, but it has only a next button. Instead of a clear rank it shows waves cleared out of a
 * caller-supplied maximum, then fills clear time, rewards, guild points and MVPs. The next button,
 * guarded by a one-shot flag, tells the server the window closed and destroys it.
 */
using System;
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class WaveDungeonResultWindow : DungeonResultWindowBase
	{
		// ボタン
		[SerializeField]
		private UILabelButton goNextButton;

		// クリア情報
		[SerializeField]
		private ClearTimeView clearTime;

		// クリアものポイント
		[SerializeField]
		private GuildPointView guildPointView;
	
		// 討伐Wave数
		[SerializeField]
		private WaveCountView waveCountView;

		private bool isButtonClicked = false;

		protected override void Awake()
		{
			DroppedTreasureBoxCache.Load(false)
				.RunInGlobalContext();

			UIClickListener.Get(this.goNextButton.gameObject).onClick += this.OnClick_GoNextButton;

			base.Awake();
		}

		public void showResult(DroppedTreasureBoxCache cache, GmsvResultInfo param, uint maxWaveCount)
		{
			// The wave count comes from the server result, but the maximum comes from the caller.
			this.waveCountView.InitWith((uint)param.waveCount, maxWaveCount);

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
	}
}
