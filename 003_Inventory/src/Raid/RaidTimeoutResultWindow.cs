using System;
using SolteRex;
using UnityEngine;

namespace Raid
{
	/// <summary>
	/// Shown when a raid runs out of time: the boss HP left, the entrant count, the player's RP now
	/// and the seconds until the server returns everyone. The close button or a final result
	/// arriving (ForceCloseWindow) removes it.
	/// </summary>
	public class RaidTimeoutResultWindow : MonoBehaviour
	{
		[SerializeField]
		private UISlider bossHpBar;
		[SerializeField]
		private UISysFontLabel bossHpGaugeNumLabel;
		[SerializeField]
		private UISysFontLabel totalEntrantLabel;
		[SerializeField]
		private UISysFontLabel raidPointLabel;
		[SerializeField]
		private UISysFontLabel returnTimeLabel;
		[SerializeField]
		private GameObject closeButton;

		private DateTime forceReturnTime;

		private void Awake()
		{
			UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => ForceCloseWindow());
		}

		public void Setup(GmsvRaidTimeoutResult param)
		{
			var info = param.info;
			// bossDifferenceHP is the HP left in the current gauge.
			bossHpBar.sliderValue = info.bossMaxHp > 0 ? (float)(info.bossDifferenceHP / info.bossMaxHp) : 0f;
			bossHpGaugeNumLabel.Text = string.Format("x{0}", info.bossHpGaugeNum);
			totalEntrantLabel.Text = info.totalEntrant.ToString();
			raidPointLabel.Text = param.raidPointNow.Value.ToString();
			forceReturnTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(info.forceReturnTime);
		}

		private void Update()
		{
			var rest = forceReturnTime - MainSystem.Instance.ClockSynchronizer.ServerClock;
			returnTimeLabel.Text = Math.Max(0, (int)Math.Ceiling(rest.TotalSeconds)).ToString();
		}

		public void ForceCloseWindow()
		{
			Destroy(gameObject);
		}
	}
}
