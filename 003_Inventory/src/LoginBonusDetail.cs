/*
 * A popup showing details of one commodity. Awake finds the Frame and PlusFrame sprites under the
 * Slot child of _framePivot and wraps them in an ItemSlotFrame. Start makes the Confirmation
 * button destroy the whole popup. Setting Commodity fills the icon, then SetItemInformation fills
 * the name, the frame grade and, for Equip items only, the attribute mark and rarity icon.
 */
using SolteRex;
using UnityEngine;

class LoginBonusDetail : MonoBehaviour {
	[SerializeField] UIPanel _framePivot;
	ItemSlotFrame _frame;
	t_Commodity commodity;

	void Awake() {
		if (this._framePivot == null) {
			Debug.LogError("_framePivot is null");
		}
		// Both sprites are found under the Slot child of _framePivot, so the prefab must keep that
		// hierarchy.
		UISlicedSprite frame = this._framePivot.FindChildAs<UISlicedSprite>("Slot", "Frame");
		UISlicedSprite plusFrame = this._framePivot.FindChildAs<UISlicedSprite>("Slot", "PlusFrame");
		this._frame = new ItemSlotFrame(frame, plusFrame);
	}

	void Start() {
		var _confirmationButton = this.gameObject.FindChildAs<UIButton>("Confirmation");
		UIClickListener.Get(_confirmationButton.gameObject).onClick = (_) => {
			Destroy(this.gameObject);
			return;
		};
	}

	/// <summary>
	/// 商品情報のセット
	/// </summary>
	public t_Commodity Commodity  {
		get {
			return commodity;
		}
		set {
			commodity = value;
			// null指定された時には、下層の処理をスルー　行儀悪いけど今使い方がないので仕方ない
			if (commodity == null) {
				return;
			}
			UIIconSprite icon = this._framePivot.FindChildAs<UIIconSprite>("Slot", "Icon");
			icon.IconType = CommodityIcon.GetIconType(commodity);
			icon.IconId = CommodityIcon.GetIconId(commodity);
			SetItemInformation();
		}
	}

	void SetItemInformation() {
		// アイテム名情報
		UISysFontLabel itemNameLabel = this.gameObject.FindChildAs<UISysFontLabel>("TextLabel", "ItemName");
		itemNameLabel.Text = CommodityName.GetName(this.commodity);
		// 属性情報とフレーム情報
		AttributeMark textLabel = this._framePivot.FindChildAs<AttributeMark>("AttributeMark");
		// The grade is read as stored and not recalculated; commodities passed from a LineupItem
		// already carry the grade it computed.
		this._frame.Grade = (e_ItemGrade?)(this.commodity.grade);
		// アイテムの場合の分岐
		if (this.commodity.category == e_CommodityCategory.Equip) {
			textLabel.Display(ItemSrcDataLoader.Instance.Find(new ItemSrcId(this.commodity.commodityId)));
			// レア度を表示する
			RarityIcon rarity = this._framePivot.FindChildAs<RarityIcon>("Rarity", "Background");
			rarity.Rarity = this.commodity.grade;
		}else {
			// それ以外では属性表示を非表示
			textLabel.Hide();
		}
	}
}
