/*
 * A login bonus window built from a LoginBonusCondition. Initialize fills the LineupItem slots,
 * derives today's index from the condition's step, checks every slot up to today, grays the others
 * and picks header texts by bonus group. StartAnimation plays today's slot animation and then sets
 * hasFinishedAnimation, which gates closing through the Confirmation button or Android back.
 * Clicking any slot opens a LoginBonusDetail for that slot's commodity. Initialize must run before
 * StartAnimation, because index is only set there.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class LoginBonusWindow : MonoBehaviour {

	[SerializeField] List<LineupItem> _lineup;  //! アイテム欄一覧
	[SerializeField] LoginBonusDetail _itemDetail;  //! アイテム詳細
	[SerializeField] UISysFontLabel confirmText;  //! 獲得文言
	[SerializeField] UISysFontLabel gainText;  //! 獲得文言2
	[SerializeField] UISysFontLabel AttentionText;  //! GET! みたいな文言
	[SerializeField] UISysFontLabel TitleText;  //! よっしゃだろ！とかの文字


	int index;  //! 今日受け取るアイテムのインデックス
	bool hasFinishedAnimation;  //! Animation終わったか

	/// <summary>
	/// Start
	/// </summary>
	void Start() {
		var _confirmationButton = this.gameObject.FindChildAs<UIButton>("Confirmation");
		UIMixedEventListener.Get(_confirmationButton.gameObject).SetClickOrAndroidback((_) => {
			if (this.hasFinishedAnimation) {
				this.StartCoroutine(this.DestroyMySelf());
			}
			return;
		});
		foreach (LineupItem item in _lineup) {
			UIClickListener.Get(item.gameObject).onClick += this.OnClickItemSlot;
		}
	}

	/// <summary>
	/// 登録されている報酬のセット
	/// </summary>
	public void Initialize(LoginBonusCondition condition, LoginBonusGroup group) {
		// step is 1-based, and 0 selects the last entry. For example, step 3 gives index 2, and
		// step 0 with 7 entries gives index 6.
		this.index = condition.step.Value != 0 ? condition.step.Value - 1 : condition.lineup.Count() - 1;
		for (int i = 0; i < this._lineup.Count(); i++) {
			// Slots beyond the condition's lineup keep no commodity.
			if(i >= condition.lineup.Count()){
				break;
			}
			this._lineup[i].Commodity = condition.lineup[i];
			// Today's slot and every earlier one get a check mark.
			if (i <= this.index) {
				this._lineup[i].MarkIcon();
			}
		}
		UISysFontLabel label = this.gameObject.FindChildAs<UISysFontLabel>("TextLabels", "ItemName");
		t_Commodity commodity = condition.lineup[this.index];
		label.Text = CommodityName.GetName(commodity);
		this._lineup.ForEach((x) => {
			// Slots are compared by reference, so every slot except today's is grayed, including
			// slots left without a commodity.
			if (x != this._lineup[this.index]) {
				x.Gray();
			}
		});

		// Each group reads four SYS2 messages that share the first two id parts, with the third
		// part starting at 0, 10 or 20. A group matching none of these leaves the labels
		// unchanged.
		if (group == LoginBonusGroupName.Usual) {
			this.TitleText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 0u));
			this.gainText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 1u));
			this.AttentionText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 2u));
			this.confirmText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 3u));
		} else if (group == LoginBonusGroupName.Event) {
			this.TitleText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 10u));
			this.gainText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 11u));
			this.AttentionText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 12u));
			this.confirmText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 13u));
		} else if (group == LoginBonusGroupName.Comeback) {
			this.TitleText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 20u));
			this.gainText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 21u));
			this.AttentionText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 22u));
			this.confirmText.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(34u, 1u, 23u));
		}
	}

	/// <summary>
	/// アニメーションの開始
	/// </summary>
	public IEnumerator StartAnimation() {
		// This plays the default clip on today's slot's Scaler and waits frame by frame while the
		// FocusIn state is playing.
		var scaler = this._lineup[this.index].FindChildAs<Animation>("Scaler");
		scaler.Play();
		while (scaler.IsPlaying("FocusIn")) {
			yield return null;
		}
		hasFinishedAnimation = true;
		// After the animation, the coroutine keeps yielding each frame while this component is
		// enabled, so a caller yielding on it does not resume until then.
		while (enabled) {
			yield return null;
		}
	}

	/// <summary>
	/// Destroyまでのラグ
	/// </summary>
	IEnumerator DestroyMySelf() {
		// Destruction is deferred by one frame after the click.
		yield return null;
		Destroy(this.gameObject);
	}

	/// <summary>
	/// 押したスロットの情報を、LoginBonusDetailに送る
	/// </summary>
	void OnClickItemSlot(GameObject go) {
		// No detail popup is opened without a main scene anchor to parent it to.
		if (MainScene.Instance == null) {
			return;
		}
		if (MainScene.Instance.Anchor == null) {
			return;
		}
		LoginBonusDetail itemDetail = this._itemDetail.InstantiateAsChildOf(MainScene.Instance.Anchor);
		LineupItem slot = go.GetComponent<LineupItem>();
		itemDetail.Commodity = slot.Commodity;
		// The popup is placed 10 units lower in z than this window.
		itemDetail.transform.localPosition = new Vector3(0, 0, this.gameObject.transform.localPosition.z - 10f);
		return;
	}

	void dhf(GameObject go){
		// This is the same animation gate that the confirmation handler applies before closing.
		if(this.hasFinishedAnimation){
			this.StartCoroutine(this.DestroyMySelf());
		}
	}
}
