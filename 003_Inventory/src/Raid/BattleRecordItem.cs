/*
 * Shows one raid battle record as a list row and opens its detail on request.
 * SetBattleRecordViewModel stores the view model and fills the row through Refresh, which can also
 * be called again later with a newer record. Refresh looks up boss and difficulty data in the raid
 * key table, formats the participant count and the server-adjusted start time, picks the result
 * and role sprites, and wires the action button. Clicking that button darkens the screen and sends
 * a final-result request for the stored record's raid UID, so the view model must be set before
 * the first click.
 */
using SolteRex;
using Raid.BattleRecord;
using System.Linq;
using UnityEngine;

namespace Raid
{
	/// <summary>
	/// Raid戦結果一覧の項目
	/// </summary>
	public class BattleRecordItem : MonoBehaviour
	{
		[SerializeField]
		private RaidBossIcon bossIcon;

		[SerializeField]
		private UISysFontLabel bossNameLabel;

		[SerializeField]
		private UISysFontLabel difficulityLabel;

		[SerializeField]
		private UISysFontLabel participantCountLabel;

		[SerializeField]
		private UISysFontLabel beginTimeLabel;

		[SerializeField]
		private UISprite battleResultSprite;

		[SerializeField]
		private GameObject role;

		[SerializeField]
		private UIImageButton actionButton;

		[SerializeField]
		private UISprite newIcon;

		private BattleRecordViewModel recordViewModel;

		/// <summary>
		/// Shared darken stack taken from the main scene in Awake, so MainScene must exist before
		/// this item wakes; SendOpenDetail pushes onto it before sending the request.
		/// </summary>
		private DarkenStack darken;

		private void Awake()
		{
			this.darken = MainScene.Instance.Darken;
		}
		
		private void Start()
		{
			this.gameObject.RemovePanel();
		}

		/// <summary>
		/// Model側の値受け
		/// </summary>
		/// <param name="viewModel">Model</param>
		public void SetBattleRecordViewModel(BattleRecordViewModel viewModel)
		{
			this.recordViewModel = viewModel;
			// Fills every label right away from the record held by the view model; the participant
			// text is built as entryNum + "/" + the max player setting, so 3 and 6 give "3/6",
			// which is then formatted into the participant-count message.
			this.Refresh(this.recordViewModel.BattleRecord);
		}

		/// <summary>
		/// レコードサマリの更新用
		/// </summary>
		/// <param name="model"></param>
		public void Refresh(RaidBattleRecord model)
		{
			// When no raid key matches, the boss icon, name and difficulty keep whatever they
			// showed before, while all the other fields are still updated.
			if (RaidSourceLoader.Instance.RaidKeySources.Any(x => x.Key == model.raidKeyId))
			{
				var raidKey = RaidSourceLoader.Instance.RaidKeySources.First(x => x.Key == model.raidKeyId).Value;

				this.bossIcon.SetIcon(raidKey.bossIconId);

				this.bossNameLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames._NPC, new MessageDataId(model.bossId.Value));
				
				this.difficulityLabel.Text = RaidMessages.GetRaidDifficulty(raidKey.difficulty);
			}
			
			// 参加人数
			this.participantCountLabel.Text = string.Format(BattleRecord.RaidMessage.ParticipantCount,
				model.entryNum + "/" + RaidSettingsLoader.Instance.Settings.GetOrDefault(RaidSettingIntegerValueKind.RaidMaxPlayerNum));

			// 開始時間
			this.beginTimeLabel.Text = string.Format(BattleRecord.RaidMessage.BeginTime,
				MainSystem.Instance.ClockSynchronizer.GetServerTime(model.beginTime).ToString("MM/dd HH:mm"));

			// 結果
			this.battleResultSprite.spriteName = this.GetBattleResultSpriteName(model.result);

			// 申請者か参加者か
			this.role.GetComponentInChildren<UISprite>().spriteName = this.GetRoleSpriteName(model.requestorCUID);
			// Both the sprite and the label compare the own player's UID with the requestor UID,
			// so the row reads as requestor only for the requesting player.
			this.role.GetComponentInChildren<UISysFontLabel>().Text = this.GetRole(model.requestorCUID);

			// 詳細ボタン
			var detailLabel = this.actionButton.GetComponentInChildren<UISysFontLabel>();
			detailLabel.Text = BattleRecord.RaidMessage.Detail;

			var sendDetailButton = UIClickListener.Get(this.actionButton.gameObject);
			// Plain assignment replaces any earlier handler, so repeated Refresh calls leave
			// exactly one click handler.
			sendDetailButton.onClick = SendOpenDetail;

			// NEWマークの表示(報酬受け取りを行っていない)
			this.newIcon.gameObject.SetActive(model.rewardState == RaidResultRewardState.Arrive);
		}

		/// <summary>
		/// リクエストを送信して詳細を表示する
		/// </summary>
		/// <param name="go"></param>
		private void SendOpenDetail(GameObject go)
		{
			this.darken.Push();
			
			var load = CGmClCli.Instance;

			if (null != load)
			{
				// Uses the record held by recordViewModel, not the one last passed to Refresh.
				load.sendGmsvShowRaidFinalResultRequest(new GmsvShowRaidFinalResultRequest() { raidUID = this.recordViewModel.BattleRecord.raidUID });
			}
		}

		/// <summary>
		/// Raidの勝敗結果のスプライトネームを取得する
		/// </summary>
		/// <param name="finalResult">勝敗結果</param>
		/// <returns>スプライトネーム</returns>
		private string GetBattleResultSpriteName(RaidBattleFinalResult finalResult)
		{
			switch (finalResult)
			{
				// 勝利
				case RaidBattleFinalResult.Win:
					return "raid_win_frame";
				// 敗北
				case RaidBattleFinalResult.Lose:
					return "raid_lose_frame";
				// それ以外は勝利
				default:
					return "raid_win_frame";
			}
		}

		/// <summary>
		/// 司令官か、参加者のスプライトネームを返す。
		/// </summary>
		/// <param name="requestorUID">RaidCharacterUID</param>
		/// <returns>スプライトネーム</returns>
		private string GetRoleSpriteName(CharacterUID requestorUID)
		{
			return ((CharManager.Instance.OwnPlayer.Uid == requestorUID)
				? "raid_causer"
				: "raid_participant");
		}
		
		/// <summary>
		/// 司令官か、参加者のメッセージが取得できる
		/// </summary>
		/// <param name="requestorUID">RaidCharacterUID</param>
		/// <returns>名前テキスト</returns>
		private string GetRole(CharacterUID requestorUID)
		{
			return ((CharManager.Instance.OwnPlayer.Uid == requestorUID) 
				? BattleRecord.RaidMessage.Requestor
				: BattleRecord.RaidMessage.Participant);
		}
	}
}
