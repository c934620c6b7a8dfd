/*
 * Shows the guild the player has currently applied to, as a single entry in a paged scroll list.
 * Awake titles the page, subscribes to the server's apply-info result and sends the request
 * through UpdateApplyList. That request darkens the screen until RecvGmsvMyApplyInfoResult clears
 * it and rebuilds the list. OnDestroy removes the subscription. A guildID of 0 in the result means
 * no pending application, so the no-data label is shown instead of an entry.
 */
using Aiming.IteratorTasks;
using UnityEngine;

public class GuildApplyList : Window {
	[SerializeField]
	GameObject applyListOnePrefab;
	[SerializeField]
	UISysFontLabel nodata;
	[SerializeField]
	UISysFontLabel message;
	[SerializeField]
	UIPageScrollList pagescroll;

	GuildCommonParameterByClient common{get{return GuildCommonParameterByClient.Instance;}}

	void Awake(){
		if(this.applyListOnePrefab == null){
			Debug.LogError("applyListOnePrefab is null");
		}
		if(this.nodata == null){
			Debug.LogError("nodata is null");
		}
		if(this.message == null){
			Debug.LogError("message is null");
		}
		if(this.pagescroll == null){
			Debug.LogError("pagescroll is null");
		}

		//画面名設定
		GameObject basePageObj = gameObject.FindChildObject("GuildPageBase");
		GuildPageBaseUI p = basePageObj.GetComponent<GuildPageBaseUI>();
		p.setPageName(this.common.GetMessage(GuildUseMessageId.MessageID.PageNamApplyList));
		p.onCloseButton += () => Close();
		//ギルド名設定
		GuildCache.Load ().OnComplete (x => p.setGuildName(x.Result.guildData.guildName)).Start (new CoroutineRunner (this));


		//一覧作成
		if (CGmClCli.Instance != null) {
			// Subscribing before UpdateApplyList sends its request attaches the handler before any
			// reply can be raised; with no client instance the block is skipped and no list is
			// requested.
			CGmClCli.Instance.OnRecvGmsvMyApplyInfoResult += RecvGmsvMyApplyInfoResult;
			UpdateApplyList ();
		}

		pagescroll.OnChangedPage += x => goChangePage ();

		nodata.Text = this.common.GetMessage(GuildUseMessageId.MessageID.ApplyListNoData);

		//状態初期化
		NGUITools.SetActive(this.nodata.gameObject, false);
		NGUITools.SetActive(this.message.gameObject, false);
	}

	protected override void OnDestroy(){
		if(CGmClCli.Instance!=null) {
			CGmClCli.Instance.OnRecvGmsvMyApplyInfoResult -= RecvGmsvMyApplyInfoResult;
		}
	}

	void RecvGmsvMyApplyInfoResult(SolteRex.GmsvMyApplyInfoResult param){
		// Undoes the Darken performed in UpdateApplyList.
		common.WaiterClear();

		//スクロールビュー
		pagescroll.Clear();
		// The result describes one guild, so the scroll list is sized for a single entry.
		pagescroll.MaxCount = 1;
		pagescroll.MaxPerPage = common.PageItemNum;

		//申請可能な数
		if(param.guildID.Value == 0){
			//申請中のギルドなし
			NGUITools.SetActive(nodata.gameObject, true);
			NGUITools.SetActive(message.gameObject, false);
		}else{
			//申請中のギルドあり
			message.Text = this.common.GetMessage(GuildUseMessageId.MessageID.ApplyListMax);
			NGUITools.SetActive(message.gameObject, true);

			//インスタンスを作る
			var child = pagescroll.AddChild<UIDragPanelContents> (this.applyListOnePrefab);
			// If no item could be created the handler stops here, with the max-applications
			// message already visible.
			if(null == child){
				return;
			}
			//データをセットする
			child.FindChildAs<GuildApplyListOneUI>().Set(
				param.guildID,
				param.guildName,
				param.memberNum,
				param.memberMaxNum,
				param.introduction,
				() => UpdateApplyList(),
				x => Close(x)
			);
			//スクロールビュー関連処理
			child.transform.localPosition += new Vector3(0f, 0f, -100);
			child.RemovePanel ();
		}
	}

	void goChangePage(){
	}

	void UpdateApplyList(){
		// Also handed to the entry as its update callback, so cancelling an application
		// re-requests the info and the result handler rebuilds the list.
		CGmClCli.Instance.sendGmsvMyApplyInfoRequest (new SolteRex.GmsvMyApplyInfoRequest ());
		common.Waiter.Darken ();

	}
}
