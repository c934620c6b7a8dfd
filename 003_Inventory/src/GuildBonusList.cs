/*
 * Lists the guild bonuses with the level at which each opens, colouring each by whether the
 * guild's level reaches it. Awake loads guild data through GuildCache. Only when that load
 * completes does it store guildLevel, subscribe to the bonus-list result and send the request, so
 * guildLevel is set before RecvGmsvBonusListResult builds rows. The handler sorts bonuses by
 * openlevel and creates a GuildBonusListItem per bonus in the grid. It then composes the message
 * label, adding a level-up prompt when no row is open.
 */
using Aiming.IteratorTasks;
using System.Linq;
using UnityEngine;

public class GuildBonusList : Window {
	[SerializeField]
	GameObject bonusListItemPrefab;
	[SerializeField]
	UIDraggablePanel scrollList;
	[SerializeField]
	UISysFontLabel messageLabel;
	[SerializeField]
	UISysFontLabel openLevelLabel;
	[SerializeField]
	UISysFontLabel bonusLevelLabel;
	[SerializeField]
	UISysFontLabel commentLabel;
	[SerializeField]
	UISysFontLabel guildLevelLabel;

	GuildCommonParameterByClient common{get{return GuildCommonParameterByClient.Instance;}}

	/// <summary>
	/// Set in the GuildCache completion in Awake, then passed to every row so it can compare
	/// against each bonus's openlevel.
	/// </summary>
	SolteRex.GuildLevel guildLevel;

	void Awake(){
		if(this.bonusListItemPrefab == null){
			Debug.LogError("bonusListItemPrefab is null");
		}
		if(this.messageLabel == null){
			Debug.LogError("messageLabel is null");
		}
		if(this.openLevelLabel == null){
			Debug.LogError("openLevelLabel is null");
		}
		if(this.bonusLevelLabel == null){
			Debug.LogError("bonusLevelLabel is null");
		}
		if(this.commentLabel == null){
			Debug.LogError("commentLabel is null");
		}
		if(this.scrollList == null){
			Debug.LogError("scrollList is null");
		}
		if(this.guildLevelLabel == null){
			Debug.LogError("guildLevelLabel is null");
		}

		//画面名設定
		GameObject basePageObj = gameObject.FindChildObject("GuildPageBase");
		GuildPageBaseUI p = basePageObj.GetComponent<GuildPageBaseUI>();
		p.setPageName(this.common.GetMessage(GuildUseMessageId.MessageID.PageNameBonusList));
		p.onCloseButton += () => Close();
		//ギルド名およびレベル設定
		GuildCache.Load (true).OnComplete (x => {
			p.setGuildName(x.Result.guildData.guildName);
			// Stored before the request below is sent, so the result handler sees the loaded
			// level.
			guildLevel = x.Result.guildData.guildInfo.guildLevel;
			guildLevelLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowGuildLevel), guildLevel);

			// ギルドボーナス設定を取得
			if (CGmClCli.Instance != null) {
				// Subscribing inside the completion, not at the top of Awake, delays the request
				// until guildLevel is known.
				CGmClCli.Instance.OnRecvGmsvBonusListResult += RecvGmsvBonusListResult;
				CGmClCli.Instance.sendGmsvBonusListRequest (new SolteRex.GmsvBonusListRequest ());
				// Cleared by WaiterClear at the start of the result handler.
				common.Waiter.Darken ();
			}
		}).Start (new CoroutineRunner (this));

		//ラベルの設定
		openLevelLabel.Text = common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowOpenLevel);
		bonusLevelLabel.Text = common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowBunusLevel);
		commentLabel.Text = common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowComment);

		Tutorial();
	}

	protected override void OnDestroy(){
		if(CGmClCli.Instance!=null) {
			CGmClCli.Instance.OnRecvGmsvBonusListResult -= RecvGmsvBonusListResult;
		}
	}

	void Tutorial() {
		// The bonus window tutorial runs only while the player's ON_TUTORIAL flag is set.
		if (TutorialFactory.IsPlayerFlag(SolteRex.PlayerFlag.ON_TUTORIAL)) {
			TutorialFactory.Create(TutorialFactory.TutorialID.GUILDBONUS_WINDOW).Start(new CoroutineRunner(this));
		}
	}

	//一覧作成
	private void RecvGmsvBonusListResult(SolteRex.GmsvBonusListResult param){
		//ボーナスリスト初期化
		common.WaiterClear();

		//リスト作成
		var bonusList = param.bonus.ToList();
		// Ascending by openlevel through the difference of the two levels; for example, open
		// levels 5, 1, 3 become 1, 3, 5.
		bonusList.Sort((a, b) => (int)(a.openlevel - b.openlevel));

		//スクロールビュー
		UIGrid grid = scrollList.FindChildAs<UIGrid>("Grid");
		foreach (SolteRex.t_GuildSettingBonusData i in bonusList) {
			//インスタンスを作る
			var t = UnityExtensions.InstantiateAsChildOf(bonusListItemPrefab, grid.gameObject);
			//データをセットする
			var g = t.GetComponent<GuildBonusListItem>();
			g.SetUI(i,guildLevel);
			//スクロールビュー関連処理
			t.transform.localPosition = new Vector3(0f, 0f, -10);
			t.RemovePanel ();
		}
		// After all rows exist, the panel is scrolled back to its start and the grid arranges its
		// children.
		scrollList.ResetPosition ();
		grid.Reposition ();

		//メッセージ文言設定
		this.messageLabel.Text = string.Empty;

		// Counts rows whose open level the guild has reached, reading OpenFlag from every grid
		// child, so each child is expected to carry a GuildBonusListItem.
		int OpenFlagCount = 0;
		//フラグが入っているか確認
		foreach (Transform child in grid.transform) {
			if(child.gameObject.GetComponent<GuildBonusListItem>().OpenFlag==true) {
				OpenFlagCount++;
			}
		}
		//OpenFlagが入っているArrayが無ければ「ギルドランクをあげてください」を出力
		if(OpenFlagCount < 1 ) {
			//    <メッセージ:ギルドランクを上げてください><改行>
			this.messageLabel.Text += common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowMessage1);
			// With no open rows, for example guild level 1 and lowest openlevel 2, this prompt
			// goes first; the two messages below are appended in every case, each separated by a
			// newline.
			this.messageLabel.Text += "\n";
		}

		//    <メッセージ:具体的な足しも引きもしない、と明記>
		this.messageLabel.Text += common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowMessage2);
		this.messageLabel.Text += "\n";
		//    <メッセージ未定>
		this.messageLabel.Text += common.GetMessage(GuildUseMessageId.MessageID.BonusListWindowMessage3);
	}

}
