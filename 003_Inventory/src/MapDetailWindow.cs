/*
 * Shows a detail popup for one map: its name, recommended level, best rank and clear time from an
 * earlier result, and its first-clear rewards. Awake wires the cancel button and the background
 * input blocker, and Initialize then fills in everything else. The warp button forwards to
 * OnClickWarp. Cancel and any press on the blocker go through Close, which unhooks handlers,
 * raises OnCloseWindow and destroys the window. While the view controller is waiting on a
 * decision, warp stays disabled until that controller raises OnWaitCancelled.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;

using SolteRex;

public class MapDetailWindow : MonoBehaviour
{
    /// <summary>
    /// Shown in place of a time when the map has no result.
    /// </summary>
    const string NO_CLEAR_TIME = "--:--'---";


	[SerializeField] UISysFontLabel m_WindowTitleLabel;
	[SerializeField] UISysFontLabel m_RecommendLevelLabel;
	[SerializeField] GameObject     m_InputBlocker;
	[SerializeField] GameObject     m_RankStars;
	[SerializeField] UISysFontLabel m_ClearTimeLabel;
	[SerializeField] UIImageLabelButton m_CancelButton;
	[SerializeField] GameObject m_FirstRewardItemPrefab;
	[SerializeField] MapDetailContents m_FirstRewardContents;

	MapInfoSrcData m_MapInfo;
	t_MissionSrcDataOne m_Rewards;
	/// <summary>
	/// Null when the first reward has never been received; SetFirstRewards compares it with the
	/// reward setting time.
	/// </summary>
	ServerTime m_FirstRewardReceivedTime;
	MapViewController m_ViewController;
	/// <summary>
	/// Kept so OnWaitCancelled can restore the warp button to the value given to Initialize.
	/// </summary>
	bool m_CanWarp;

	/// <summary>
	/// Empty delegates let callers use += and let the window raise them without a null check.
	/// </summary>
	public UIEventListener.VoidDelegate OnClickWarp = delegate{};
	public UIEventListener.VoidDelegate OnCloseWindow = delegate{};
	public UIImageLabelButton WarpButton;
    

	/// <summary>
	/// Must run after Awake and before Close, since Close uses m_ViewController. result may be null
	/// for a map that has not been cleared.
	/// </summary>
	public void Initialize(MapViewController controller, MapInfoSrcData mapInfo, ClearedMissionCache cache, MissionResult result, bool canWarp)
	{
		m_ViewController = controller;
		m_CanWarp = canWarp;
		m_MapInfo = mapInfo;
		m_WindowTitleLabel.Text = m_MapInfo.Name;

		// The message is used as a format string, with the recommended level as argument {0}.
		string fmt = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(130, 0, 14));
		m_RecommendLevelLabel.Text = string.Format(fmt, m_MapInfo.RecommendedLevel);
        
		if (result != null) {
			// Lights stars RankStar0 up to RankStar(rank-1). Rank 3 sets RankStar0, RankStar1 and
			// RankStar2 to state 1, and other stars keep their state.
			for (int i = 0; i < (int)result.Rank; ++i)
			{
				m_RankStars.GetComponentsInChildren<UIStateSprite>()
					.ForEach(s => { if (s.name.Equals("RankStar"+ i)) s.State = 1; });
			}

			var time = result.Time;
			// Times of 100 minutes or more are clamped so the minutes field keeps two digits.
			if (time.TotalMinutes >= 100.0)
				time = new TimeSpan(0, 1, 39, 59, 999); // 全画面で 00:00'000 にするのでここでは 99:59'999 にしておく

			// Example: 75 min 3 s 42 ms gives "75:03.042". Math.Min also caps the minutes at 99.
			m_ClearTimeLabel.Text = string.Format("{0:00}:{1:00}.{2:D3}", Math.Min(99, (int)time.TotalMinutes), time.Seconds, time.Milliseconds);
		}
		else {
			m_ClearTimeLabel.Text = NO_CLEAR_TIME;
		}

        // The default, null, means this map's first reward was never received.
        m_FirstRewardReceivedTime = cache.FirstRewardReceiveTimes.GetOrDefault(m_MapInfo.Id);

        // May be null, in which case SetFirstRewards adds no rows.
        m_Rewards = MissionDataLoader.Instance.Find(m_MapInfo.MapDataId);

        {
            UIClickListener clickListener = UIClickListener.Get(WarpButton.gameObject);
            clickListener.onClick += OnClick_WarpButton;
        }

        // While a decision is pending, warp stays off until OnWaitCancelled restores it to
        // canWarp.
        if (m_ViewController.IsDecisionWaiting)
        {
            WarpButton.isEnabled = false;
            // This subscription is removed again in Close.
            m_ViewController.OnWaitCancelled += OnWaitCancelled;
        }
        else
        {
            WarpButton.isEnabled = canWarp;
        }

        // Runs last because it reads m_Rewards and m_FirstRewardReceivedTime, which are set above.
        SetFirstRewards();
    }

	// 決定待ち状態だった場合の処理
	private void OnWaitCancelled(UnityEngine.GameObject go)
	{
		WarpButton.isEnabled = m_CanWarp;
	}

	private void SetWarpEnable(bool isEnable)
	{
		WarpButton.isEnabled = isEnable;
	}

    /// <summary>
    /// Hooks the close handlers once per instance; SetCannotClose removes the same ones.
    /// </summary>
    void Awake() 
	{
		UIMixedEventListener cancelListener = UIMixedEventListener.Get(m_CancelButton.gameObject);
		cancelListener.SetClickOrAndroidback(OnClick_CancelButton);

		{
			UIClickListener clickListener = UIClickListener.Get(m_CancelButton.gameObject);
			clickListener.onClick += OnClick_CancelButton;
		}

		UIEventListener.Get(m_InputBlocker).onPress += OnPress_InputBlocker;
	}

	// チュートリアル用
	public void SetCannotClose()
	{
		// Detaches the close handlers added in Awake and disables the cancel button, so neither
		// cancel nor a press on the blocker closes the window.
		UIMixedEventListener cancelListener = UIMixedEventListener.Get(m_CancelButton.gameObject);
		cancelListener.RemoveClickOrAndroidback();

		UIClickListener clickListener = UIClickListener.Get(m_CancelButton.gameObject);
		clickListener.onClick -= OnClick_CancelButton;
		m_CancelButton.GetComponent<UIImageLabelButton>().isEnabled = false;

		UIEventListener.Get(m_InputBlocker).onPress -= OnPress_InputBlocker;
	}

	/// <summary>
	/// ワープ用イベント
	/// </summary>
	private void OnClick_WarpButton(GameObject go)
	{
		// Passes this window's GameObject, not the pressed button, to the subscriber.
		OnClickWarp(base.gameObject);
	}

    /// <summary>
    /// 閉じる用のイベント
    /// </summary>
    private void OnClick_CancelButton(GameObject go)
    {
        Close();
    }

    /// <summary>
    /// 入力ブロッカー
    /// </summary>
    private void OnPress_InputBlocker(GameObject go, bool pressed)
    {
        // The pressed flag is ignored, so both press-down and release on the blocker close the
        // window.
        Close();
    }

    public void Close()
	{
		UIEventListener warpListener = UIEventListener.Get(WarpButton.gameObject);
		warpListener.onClick -= OnClick_WarpButton;

		// Unsubscribing before Destroy keeps the controller from calling back into a destroyed
		// window.
		m_ViewController.OnWaitCancelled -= OnWaitCancelled;

		// Raised before Destroy, so listeners still receive a live GameObject.
		OnCloseWindow(base.gameObject);

		Destroy(base.gameObject);
	}

    // 報酬を設定する
    private void SetFirstRewards()
    {
        if (m_Rewards != null)
        {
            RewardDataLoader rewardLoader = RewardDataLoader.Instance;
            // Null or zero money adds no row; the money row, when present, comes before the
            // commodity rows.
            uint? firstRewardMoney = rewardLoader.FindFirstRewardMoney(RewardSceneType.Mission, m_Rewards.m_mRewardId);
            t_Commodity[] firstRewardCommodities = rewardLoader.FindRewardCommodities(RewardSceneType.Mission, COwnPlayerData.Instance.PlayerClass, m_Rewards.m_mRewardId);

            // 報酬が設定されている日付がステージクリアの日付より新しいかどうか？
            bool isNew = m_Rewards != null &&
                (m_FirstRewardReceivedTime == null || m_FirstRewardReceivedTime < rewardLoader.FindMissionFirstRewardSettingTime(RewardSceneType.Mission, m_Rewards.m_mRewardId));

            // お金の報酬を表示
            if (firstRewardMoney.HasValue && firstRewardMoney.HasValue && firstRewardMoney.Value != 0)
            {
                // Rows count as acquired unless the reward is new. It is new when it was never
                // received, or when it was received before the reward's current setting time.
                MapFirstRewardItem item = m_FirstRewardContents.AddItem<MapFirstRewardItem>(m_FirstRewardItemPrefab);
                item.Set(this, firstRewardMoney.Value);
                item.IsAcquired = !isNew;
            }

            // それ以外の報酬を表示
            foreach (t_Commodity commodity in firstRewardCommodities)
            {
                MapFirstRewardItem item = m_FirstRewardContents.AddItem<MapFirstRewardItem>(m_FirstRewardItemPrefab);
                item.Set(this, commodity);
                item.IsAcquired = !isNew;
            }
        }
    }

	/// <summary>
	/// Shifts the arrow 100 units along z instead of toggling it. Two false calls in a row move it
	/// 200 away, and one true call then brings it only halfway back.
	/// </summary>
	public void SetTutorialArrowVisible(bool isVisible)
	{
		var arrow = WarpButton.gameObject.FindChildObject("Background", "TutorialArrow");
		if (arrow != null)
		{
			// 半透明にできないので、非表示、表示で移動を行う
			arrow.transform.Translate(new Vector3(0, 0, isVisible ? -100 : 100));
		}
	}
}
