/*
 * One row of the apply list, showing a guild's name, member count and introduction and turning its
 * two buttons into actions on that guild. The click handlers are installed by Set and read the
 * guildID and guildName it stores. The name button opens guild details with the caller's close
 * callback. The cancel button opens the cancel dialog with the caller's update callback.
 */
using System;
using UnityEngine;
using SolteRex;

public class GuildApplyListOneUI : MonoBehaviour {

	[SerializeField]
	GameObject guildNameButton;
	[SerializeField]
	GameObject applyCancelButton;
	[SerializeField]
	UISysFontLabel memberLabel;
	[SerializeField]
	UISysFontLabel introductionLabel;
	[SerializeField]
	GuildDetail guildDetail;

	public GuildID guildID { get; private set; }
	public string guildName { get; private set; }

	GuildCommonParameterByClient common{get{return GuildCommonParameterByClient.Instance;}}
	GuildApplyWindow	 ApplyWindow{ get; set; }
	
	void Awake(){
		if(this.guildNameButton == null){
			Debug.LogError("guildNameButton is null");
		}
		if(this.applyCancelButton == null){
			Debug.LogError("applyCancelButton is null");
		}
		if(this.memberLabel == null){
			Debug.LogError("memberLabel is null");
		}
		if(this.introductionLabel == null){
			Debug.LogError("introductionLabel is null");
		}
		if(this.guildDetail == null){
			Debug.LogError("guildDetail is null");
		}
		// The cancel button's caption comes from the message table rather than the prefab.
		applyCancelButton.FindChildAs<UISysFontLabel>("Label").Text = 
			common.GetMessage(GuildUseMessageId.MessageID.ButtonApplyCancel);

		// Each row owns one GuildApplyWindow, which the cancel handler installed by Set calls
		// into.
		this.ApplyWindow = new GuildApplyWindow();
	}

	public void Set(GuildID _guildID, string _guildName, int memberNum, int memberMaxNum, string introduction, Action update, Action<GuildDetail> close){
		//ギルドデータを格納する
        this.guildID = _guildID;
        // The onClick assignments below use =, so calling Set again replaces the earlier handlers
        // instead of stacking them.
        this.guildName = _guildName;
		//ギルド名を表示する
		guildNameButton.FindChildAs<UISysFontLabel>("Label").Text = this.guildName;
		//ギルド名ボタンのクリックイベント
		UIClickListener.Get(this.guildNameButton).onClick =  _ => {
            // A new creator is built on each click and given the close callback received by Set.
            var g = new GuildDetailCreator(this.guildDetail, close);
            g.ShowGuildDetail(this.guildID);
		};
		//申請キャンセルボタンのクリックイベント
		UIClickListener.Get(this.applyCancelButton).onClick = _ => {
            // update is passed through so the owning list can refresh after a cancellation;
            // GuildApplyList supplies a callback that resends its apply-info request.
            ApplyWindow.OpenApplyCancelWindow(this.guildID, this.guildName, update);
		};

		//メッセージを表示する
		introductionLabel.Text = introduction;
		//メンバー数を表示する
		this.memberLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.TextMemberNum), memberNum, memberMaxNum);
	
	}
}
