/*
 * Fills the experience readout. Below the level cap from common parameters, it shows the title
 * label and the experience as "now/next". At the cap, it hides the title and shows a fixed message
 * instead.
 */
using SolteRex;
using UnityEngine;

public class ExpStatusInfoPanel : MonoBehaviour {
	/// <summary>
	/// Each label is looked up under the NowExp child on every call and skipped if missing.
	/// </summary>
	public void ShowExpInfomation(){
		var maxLv = CommonParameterLoader.Instance.getUintData (e_CommonParameter_Int.LEVEL_CAP);
		
		//--レベルが最大でない時は経験値表示をON--
		if( COwnPlayerData.Instance.Lv < maxLv ){

			var nowExpLabel = gameObject.FindChildObject ("NowExp").FindChildAs<UISysFontLabel> ("NowExpTitleLabel");
			if (null != nowExpLabel) {
				nowExpLabel.enabled = true;
			}
			var nowExp = gameObject.FindChildObject ("NowExp").FindChildAs<UISysFontLabel> ("NowExpLabel");
			if (null != nowExp) {		
				nowExp.Text = string.Format ("{0}/{1}", COwnPlayerData.Instance.NowExp, COwnPlayerData.Instance.NextExp);
			}
		//--レベルが最大の時は経験値表示のをOFF--
		}else{
			var nowExpLabel = gameObject.FindChildObject ("NowExp").FindChildAs<UISysFontLabel> ("NowExpTitleLabel");
			if (null != nowExpLabel) {
				nowExpLabel.enabled = false;
			}
			var nowExp = gameObject.FindChildObject ("NowExp").FindChildAs<UISysFontLabel> ("NowExpLabel");
			if (null != nowExp) {		
				nowExp.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(241u, 0u, 1u));
			}
		}
	}
}
