/*
 * A lineup slot that shows one reward commodity. Awake checks the serialized references and wraps
 * the two frame sprites in an ItemSlotFrame at Common grade. Setting Commodity updates the icon,
 * computes the grade, stores that grade on the commodity and shows it on the frame, then shows or
 * hides the attribute mark. The owning window calls MarkIcon and Gray to set the slot's other
 * visual states.
 */
using SolteRex;
using UnityEngine;

class LineupItem : MonoBehaviour {
	[SerializeField] UIIconSprite icon;  //! アイコン表示用のUIIconSprite
	[SerializeField] UISprite disablePanel;  //! 非選択状態枠
	[SerializeField] UISlicedSprite frame;  //! フレーム画像スライス
	[SerializeField] UISlicedSprite framePlus;  //! フレーム画像スライス
	[SerializeField] AttributeMark attributeMark;  //! アイテム属性表示用のピクトグラム
	SolteRex.t_Commodity commodity { get; set; }  //! 商品情報
	ItemSlotFrame slotFrame { get; set; }  //! スロットフレームビューモデル

	/// <summary>
	/// 初期化
	/// </summary>
	void Awake() {
		// 抜け漏れチェック
		if (icon == null) {  //! アイコン表示用のUIIconSprite
			Debug.LogError("UIIconSprite is null");
		}
		if (disablePanel == null) {  //! 非選択状態枠
			Debug.LogError("DisablePanel is null");
		}
		if (frame == null) {  //! フレーム画像スライス
			Debug.LogError("Frame is null");
		}
		if (framePlus == null) {  //! フレーム画像スライス
			Debug.LogError("FramePlus is null");
		}
		if (attributeMark == null) {  //! アイテム属性表示用のピクトグラム
			Debug.LogError("AttributeMark is null");
		}
		// The Rarity setter writes through slotFrame, so Commodity must not be assigned before
		// Awake has run.
		this.slotFrame = new ItemSlotFrame(this.frame, this.framePlus);
		// Until a commodity is assigned, the frame shows the Common grade.
		this.slotFrame.Grade = (e_ItemGrade?)(e_ItemGrade.Common);
	}

	/// <summary>
	/// UIへの反映処理
	/// </summary>
	public t_Commodity Commodity {
		get {
			return this.commodity;
		}
		set {
			this.commodity = value;
			icon.IconType = CommodityIcon.GetIconType(this.commodity);
			icon.IconId = CommodityIcon.GetIconId(this.commodity);
			// The computed grade is written back into commodity.grade as well as displayed, so
			// later readers of the same commodity object see the calculated grade rather than
			// whatever it carried before.
			Rarity = (e_ItemGrade?)(commodity.grade = ItemRarityUtility.calcItemGrade(commodity));
			SetAttribute();
		}
	}

	/// <summary>
	/// レア度の設定
	/// </summary>
	public e_ItemGrade? Rarity {
		set { this.slotFrame.Grade = value; }
	}

	/// <summary>
	/// 受け取った報酬にチェックを入れる
	/// </summary>
	public void MarkIcon() {
		// The check mark is looked up by the Scaler/CheckMark child path on every call and only
		// ever enabled here.
		var check = this.gameObject.FindChildAs<UISprite>("Scaler", "CheckMark");
		check.enabled = true;
	}

	/// <summary>
	/// グレーにする
	/// </summary>
	public void Gray() {
		// Each call clones disablePanel as a new child of this slot, placed at z -5 and scaled to
		// 74x74.
		var convertGray = this.disablePanel.InstantiateAsChildOf<UISprite>(this.gameObject);
		convertGray.gameObject.SetActive(true);
		convertGray.transform.localPosition = new Vector3(0f, 0f, -5f);
		convertGray.transform.localScale = new Vector2(74f, 74f);
	}

	private void SetAttribute() {
		// Only Equip commodities get source data looked up, using commodityId as the ItemSrcId;
		// every other category hides the mark.
		if (this.commodity.category == e_CommodityCategory.Equip) {
			ItemSrc data = ItemSrcDataLoader.Instance.Find(new ItemSrcId(this.commodity.commodityId));
			this.attributeMark.Display(data);
		} else {
			this.attributeMark.Hide();
		}
	}
}
