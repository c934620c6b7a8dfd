/*
 * One row of the bonus list. SetUI fills the description and effect-level text according to the
 * bonus kind and shows the open level. It colours all three labels sky blue when the guild level
 * has reached openlevel, or white when it has not. OpenFlag starts true in Awake and is set false
 * by SetUI for a row not yet open; GuildBonusList counts these flags after building all rows.
 */
using System;
using UnityEngine;
using SolteRex;

public class GuildBonusListItem : MonoBehaviour {
	[SerializeField]
	UISysFontLabel commentLabel;
	[SerializeField]
	UISysFontLabel openLevelLabel;
	[SerializeField]
	UISysFontLabel bonusLevelLabel;
	[SerializeField]
	UISprite back;

	//Color定義
	static readonly Color skyblue = new Color(0f, 1f, 1f, 1f); //水色

	GuildCommonParameterByClient common{get{return GuildCommonParameterByClient.Instance;}}

	public Boolean OpenFlag{ get; private set; }

	void Awake(){

		if(this.commentLabel == null){
			Debug.LogError("guildNameButton is null");
		}
		if(this.openLevelLabel == null){
			Debug.LogError("applyCancelButton is null");
		}
		if(this.bonusLevelLabel == null){
			Debug.LogError("memberLabel is null");
		}
		if(this.back == null){
			Debug.LogError("introductionLabel is null");
		}
		//OpenFlagの初期値をTrueにしておく
		this.OpenFlag = true;
	}

	public void SetUI(t_GuildSettingBonusData data,GuildLevel guildLevel){
		//要素ごとに内容設定
		switch((e_GuildSettingKind)data.kind) {
		// Kinds other than these two leave commentLabel and bonusLevelLabel with the prefab's
		// text, while the open level and colour below are still set.
		case e_GuildSettingKind.StaminaRestitutionSpeedUP:
			this.commentLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.BonusListItemStaminaRestitutionSpeedUP), data.valueint);
			this.bonusLevelLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.BonusListItemStaminaLevel),data.effectlevel.ToString());
			break;
		case e_GuildSettingKind.SynthesizeDiscount:
			// valuefloat is multiplied by 100 for display, so 0.1 is formatted as 10.
			this.commentLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.BonusListItemSynthesizeDiscount), data.valuefloat * 100);
			this.bonusLevelLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.BonusListItemSynthesizeLevel),data.effectlevel);
			break;
		}
		//開放ランクに関わらず開放ランクと発揮ランクを表示する
		this.openLevelLabel.Text = data.openlevel.ToString();

		//最高ランクが開放ランクより小さい場合に文字色を白色に変更する処理
		if(guildLevel<(SolteRex.GuildLevel)data.openlevel) {
			//if内の処理を実行した際にOpenFlagをfalseにする
			this.OpenFlag=false;
			//次に到達するランクの背景は白色固定
			this.openLevelLabel.color = Color.white;
			// The test is strict: at guild level 3, a bonus opening at 3 counts as open and turns
			// sky blue, while one opening at 4 turns white and clears OpenFlag.
			this.bonusLevelLabel.color = Color.white;
			this.commentLabel.color = Color.white;
		}else{
			//ランクが達している場合はこちら
			this.openLevelLabel.color = skyblue;
			this.bonusLevelLabel.color = skyblue;
			this.commentLabel.color = skyblue;
		}
	}
}
