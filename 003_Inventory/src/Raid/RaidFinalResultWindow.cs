/*
 * Shows the final result of a raid battle: the clear or fail image, the total time, the rewards,
 * the requester and last-hit player, and the damage ranking. It then lets the player claim rewards
 * or close the window. Setup fills the static parts from the server result and at once requests
 * the damage ranking; the results section and the ranking button are completed only when that
 * reply arrives. Claiming a reward sends a request and listens on one of two reply events, chosen
 * by the requestor stored in Setup. Each request pushes the shared darken stack and its reply
 * handler pops it, so the screen stays dimmed while a reply is pending.
 */
using System.Collections.Generic;
using SolteRex;
using Garvoria.UI;
using UnityEngine;
using System;
using System.Linq;
using Aiming.IteratorTasks;
using Raid.BattleRecord;

namespace Raid
{
	public class RaidFinalResultWindow : Window
	{
		[SerializeField]
		private CommodityList commodityListPrefab;
		[SerializeField]
		private UISlicedSprite resultImage;
		[SerializeField]
		private UISysFontLabel totalTime;
		[SerializeField]
		private UIImageLabelButton rewardReceiveButton;
		[SerializeField]
		private RaidBattleResultsContent battleResultsContent;
		[SerializeField]
		private RaidBattleRewardsContent battleRewardsContent;
		[SerializeField]
		private UIButtonBase damageRankingButton;
		[SerializeField]
		private DamageRankList damageRankList;
		[SerializeField]
		private MypageWindow mypageWindowPrefab;

		private static readonly string MissionFailed_SpriteName = "mission_failed";
		private static readonly string MissionClear_SpriteName = "mission_clear";
		/// <summary>
		/// Seconds within which a repeat click on the receive button is ignored.
		/// </summary>
		private const float doubleClickAvoidTimeSpan = 0.3f;
		private float lastButtonClickTime = 0f;
		/// <summary>
		/// Starts at zero; a zero value makes the receive button close the window without sending
		/// any request.
		/// </summary>
		private RaidUID raidUID = new RaidUID(0);
		private RaidBattleResultInfo resultInfo;
		private RaidDamageRankingDataToShow damageRankingData;
		private RaidFinalResultRequestor requestor;
		private DarkenStack darken;

		/// <summary>閉じたときに呼ばれる</summary>
		public event Action AfterCloseEvent = delegate { };

		/// <summary>
		/// Raises AfterCloseEvent; the controller uses it to put the raid menu back where it was.
		/// </summary>
		protected override void OnClose()
		{
			AfterCloseEvent();
		}

		private void Awake()
		{
			if (null == this.rewardReceiveButton) {
				Debug.LogError("rewardReceiveButton is null!!!");
			}
			if (null == this.battleResultsContent) {
				Debug.LogError("battleResultsContent is null!!!");
			}
			if (null == this.battleRewardsContent) {
				Debug.LogError("battleRewardsContent is null!!!");
			}
			if (null == this.resultImage) {
				Debug.LogError("resultImage is null!!!");
			}
			// Cached here because Setup's ranking request pushes the darken stack straight away.
			this.darken = MainScene.Instance.Darken;
		}

		/// <summary>
		/// users may lack the requester or the last-hit player, because the controller skips zero
		/// IDs; a missing slot is set to null. Only the Minute and Second parts of the converted
		/// time are shown.
		/// </summary>
		public void Setup(GmsvRaidFinalResult param, Dictionary<CharacterUID, t_MypageData> users)
		{
			raidUID = param.raidUID;
			setResultImage(param.result);
			DateTime time = MainSystem.Instance.ClockSynchronizer.GetServerTime(param.totalTime);
			totalTime.Text = string.Format(RaidMessages.GetMessage(RaidMessages.MessageID.Result_TotalClearTime_Value), time.Minute, time.Second);
			battleRewardsContent.Setup(param.rewardInfo);
			resultInfo = param.info;
			battleResultsContent.RaidRequester = users.ContainsKey(resultInfo.requestorCUID) ? users[param.info.requestorCUID] : null;
			battleResultsContent.LastHitUser = users.ContainsKey(resultInfo.lastHitCUID) ? users[param.info.lastHitCUID] : null;
			requestor = param.requestor;

			// Only the Arrive state wires the button to claim rewards; any other state turns it
			// into a plain close button.
			if (param.rewardState == RaidResultRewardState.Arrive) {
				rewardReceiveButton.label.Text = BattleRecord.RaidMessage.ReceiveReward;
				UIClickListener.Get(rewardReceiveButton.gameObject).onClick += SendReceiveRewardRequest;
			}
			else {
				rewardReceiveButton.label.Text = BattleRecord.RaidMessage.Close;
				UIClickListener.Get(rewardReceiveButton.gameObject).onClick += delegate {
					Close(null);
				};
			}

			SendDamageRankingRequest();
		}

		private void SendDamageRankingRequest()
		{
			darken.Push();
			CGmClCli.Instance.OnRecvGmsvShowRaidDamageRankingResult += OnRecvGmsvShowRaidDamageRankingResult;
			CGmClCli.Instance.sendGmsvShowFinishedRaidDamageRankingRequest(
				new GmsvShowFinishedRaidDamageRankingRequest { raidUID = raidUID });
		}

		/// <summary>
		/// One-shot handler: it unsubscribes first so later ranking replies do not reach this
		/// window. The results content is set up only here, after MyRank and TopRankUser are
		/// filled; an empty ranker list gives a null top user. The ranking button gets its handler
		/// only once the data exists, so a click cannot open an empty list.
		/// </summary>
		private void OnRecvGmsvShowRaidDamageRankingResult(GmsvShowRaidDamageRankingResult result)
		{
			CGmClCli.Instance.OnRecvGmsvShowRaidDamageRankingResult -= OnRecvGmsvShowRaidDamageRankingResult;

			damageRankingData = result.data;
			battleResultsContent.MyRank = damageRankingData.pickedUpRanker == null ? null : result.data.pickedUpRanker;
			battleResultsContent.TopRankUser = damageRankingData.rankers.Any() ? result.data.rankers[0] : null;
			battleResultsContent.Setup(resultInfo);
			UIClickListener.Get(damageRankingButton.gameObject).onClick += OnClickDamageRankingButton;

			darken.Pop();
		}

		void OnClickDamageRankingButton(GameObject go)
		{
			var damageRank = damageRankList.InstantiateAsChildOf(gameObject);
			damageRank.Initialize(damageRankingData, ShowMypageWindow);
			damageRank.transform.localPosition = Vector3.back * 50;
		}

		/// <summary>
		/// Opens the profile page of the clicked ranker under the main anchor and starts loading it
		/// as a coroutine on the new window. It then closes this window, passing the new window to
		/// Close.
		/// </summary>
		void ShowMypageWindow(CharacterUID cuid)
		{
			MypageWindow mypageWindow = mypageWindowPrefab.InstantiateAsChildOf<MypageWindow, UIAnchor>(MainScene.Instance.Anchor);
			mypageWindow.transform.localPosition = mypageWindowPrefab.transform.localPosition;
			MypageWindow viewWindow = mypageWindow.GetComponent<MypageWindow>();
			viewWindow.StartCoroutine(viewWindow.ShowPageAsync(cuid));

			Close(viewWindow);
		}

		/// <summary>
		/// Results other than Win or Lose leave the sprite as it is in the prefab.
		/// </summary>
		private void setResultImage(RaidBattleFinalResult result)
		{
			switch (result) {
			case RaidBattleFinalResult.Win:
				resultImage.spriteName = MissionClear_SpriteName;
				break;
			case RaidBattleFinalResult.Lose:
				resultImage.spriteName = MissionFailed_SpriteName;
				break;
			}
		}

		/// <summary>
		/// Example: after a click accepted at 10.0s, a click at 10.2s is dropped because 10.3 &gt;=
		/// 10.2. A click at 10.4s goes through and becomes the new reference time.
		/// </summary>
		private void SendReceiveRewardRequest(GameObject go)
		{
			if ((this.lastButtonClickTime + RaidFinalResultWindow.doubleClickAvoidTimeSpan) >= Time.time) {
				return;
			}
			this.lastButtonClickTime = Time.time;
			if (0 == this.raidUID.Value) {
				this.Close(null);
				return;
			}
			darken.Push();
			
			CGmClCli.Instance.sendGmsvReceiveOneRaidRewardRequest(
				new GmsvReceiveOneRaidRewardRequest { requestor = requestor, raidUID = raidUID });
			// The reply event depends on where the window was opened from; a requestor other than
			// these two subscribes to nothing.
			switch (requestor) {
				case RaidFinalResultRequestor.RaidMap:
					CGmClCli.Instance.OnRecvGmsvReceiveOneRaidRewardResult += this.OnReceiveRaidRewardResult;
					break;
				case RaidFinalResultRequestor.BattleRecord:
					CGmClCli.Instance.OnRecvGmsvReceiveRaidRewardResultForBattleRecord += this.OnRecvRaidRewardResultForBattleRecord;
					break;
			}
		}

		/// <summary>
		/// Opens the encountered-players dialog, then unsubscribes and releases the darken pushed
		/// by the request.
		/// </summary>
		private void OnReceiveRaidRewardResult(GmsvReceiveOneRaidRewardResult param)
		{
			MainScene mainScene = MainScene.Instance;
			if (mainScene == null) {
				return;
			}
			mainScene.OpenEncounteredPlayersDialog(mainScene.Anchor.gameObject);

			CGmClCli.Instance.OnRecvGmsvReceiveOneRaidRewardResult -= this.OnReceiveRaidRewardResult;
			darken.Pop();
		}

		/// <summary>
		/// Shows the reward list on success, or the out-of-season dialog on that failure; any other
		/// result shows nothing. In every case it unsubscribes, pops the darken and closes the
		/// window.
		/// </summary>
		private void OnRecvRaidRewardResultForBattleRecord(GmsvReceiveRaidRewardResultForBattleRecord param)
		{
			if (param.result == RaidRewardReceiveResult.Success) {
				ShowCommodityList(param.reward, param.bossId);
			}
			else if (param.result == RaidRewardReceiveResult.Failed_OutSeason) {
				BattleRecordPage.ShowOutSeasonErrorDialog();
			}

			CGmClCli.Instance.OnRecvGmsvReceiveRaidRewardResultForBattleRecord -= this.OnRecvRaidRewardResultForBattleRecord;
			darken.Pop();
			Close(null);
		}

		/// <summary>
		/// Builds the reward popup as a sibling of this window at z -25. Each entry pairs the
		/// commodity with two lines: the reward message formatted with the boss name, then the item
		/// name, which for treasure boxes includes the count.
		/// </summary>
		private void ShowCommodityList(RaidRewardResult reward, NpcStatusId bossId)
		{
			CommodityList g = commodityListPrefab.
				InstantiateAsChildOf(gameObject.transform.parent.gameObject);
			g.transform.localPosition = new Vector3(0, 0, -25f);

			List<Tuple<t_Commodity, string>> com = new List<Tuple<t_Commodity, string>>();
			string bossName = MessageDataLoader.Instance.GetString(MessageDataSheetNames._NPC, new MessageDataId(bossId.Value));

			string typeName = string.Empty;
			foreach (var r in reward.commodities) {
				if (e_CommodityCategory.TreasureBox == r.category) {
					var display = TreasureBoxDisplayData.GenerateTreasureBoxDisplayData(new TreasureBoxId(r.commodityId), Convert.ToUInt32(r.num));
					if (display != null) {
						typeName = display.NameWithNumber;
					}
				}
				else {
					typeName = CommodityName.GetName(r);
				}
				com.Add(new Tuple<t_Commodity, string>(r, string.Format(BattleRecord.RaidMessage.RewardMessage, bossName) + Environment.NewLine + typeName));
			}

			g.SetTitle(BattleRecord.RaidMessage.RewardWindowTitle);
			g.SetAlert(BattleRecord.RaidMessage.RewardAttention);
			g.SetAlertColor(Color.red);
			g.SetCommodities(com);
		}
	}
}
