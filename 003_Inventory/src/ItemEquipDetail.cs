/*
 * Runs an equipment detail dialog for one ItemInstanceSlot, with an ItemDetailList body and a
 * compact Minimum mode. The mode is read from ItemDetailDataManager and written back on each
 * change, so the last choice carries over to the next dialog. Awake wires the close, mode, switch,
 * equip and lock buttons. SetUI fills the header and list, then WindowTransform and
 * ChangeItemOrMagicInfo lay out the scroll area and lock button for the current mode and visible
 * set. Callers learn of equip, lock and close through the public delegates.
 */
using SolteRex;
using System;
using UnityEngine;

/// <summary>
/// アイテム装備詳細ダイアログ
/// </summary>
/// <remarks>
/// 装備アイテムの詳細を確認できるダイアログです。
/// このダイアログはItemDetailList(scroll)、ItemDetailWindow(icon && name)を拡張しています。
/// このダイアログは２つのモードを、モードチェンジボタンによって切り替え可能です。
/// Minimumでは装備・ロック・表示切り替えボタン、スクロールを表示を省略します。
/// </remarks>
public class ItemEquipDetail : MonoBehaviour {
	public enum WindowMode
	{
		Minimum,
		Maximum
	}
	[SerializeField]
	GameObject header;
	[SerializeField]
	GameObject backGround;

	[SerializeField]
	GameObject scrollRoot;
	[SerializeField]
	GameObject buttonsRoot;

	/// <summary>
	/// Back ground for scroll view
	/// </summary>
	[SerializeField]
	GameObject scrollBackGround;
	/// <summary>
	/// Scroll bar object
	/// </summary>
	[SerializeField]
	GameObject scrollBarObject;

	[SerializeField]
	UISysFontLabel itemNameLabel;
	[SerializeField]
	RarityIcon rarityIcon;
	[SerializeField]
	GameObject closeButton;

	[SerializeField]
	UIImageButton modeChangeButton;

	[SerializeField]
	UIImageLabelButton switchButton;
	[SerializeField]
	UIImageLabelButton equipButton;
	[SerializeField]
	UIImageButton lockButton;
	[SerializeField]
	ItemDetailList detailList;

	/// <summary>
	/// Cleared on disable and by the name-only SetUI; while null, the equip button does nothing.
	/// </summary>
	ItemInstanceSlot currentItemSlot;

	public Action<ItemInstance> OnClickEquipRequest = (item) => { };
	/// <summary>
	/// Unlike the other two delegates this has no default, so it must be assigned before the close
	/// button is clicked.
	/// </summary>
	public Action OnClose;
	public Action<ItemInstanceSlot, bool> OnClickLockButton = (slot, locked) => { } ;

	WindowMode currentMode;

	static readonly string up_button_string = "but_up";
	static readonly string up_button_push_string = "but_up_push";
	static readonly string down_button_string = "but_down";
	static readonly string down_button_push_string = "but_down_push";

	static readonly string lock_icon_string = "inv_but_lock";
	static readonly string lock_puch_icon_string = "inv_but_lock_push";
	static readonly string unlock_icon_string = "inv_but_unlock";
	static readonly string unlock_puch_icon_string = "inv_but_unlock_push";

	void Awake()
	{
		//動作モードと設定
		currentMode = ItemDetailDataManager.Instance.WindowMode;
		// Attribute-mark placement runs only in Maximum, where the scroll area is shown.
		detailList.IsAttributeMarkSync = currentMode == WindowMode.Maximum;
		//閉じるボタンのクリック処理
		UIClickListener.Get (closeButton).onClick = _ => 
		{
			OnClose ();
			Destroy (gameObject);
		};
		//モード変更ボタンのクリック処理
		UIClickListener.Get (modeChangeButton.gameObject).onClick = _ => 
		{
			WindowModeChange ();
		};
		//Information切り替え
		UIClickListener.Get (switchButton.gameObject).onClick = _ => 
		{
			ChangeStatusInfo ();
		};
		//装備ボタン
		UIClickListener.Get (equipButton.gameObject).onClick = _ => 
		{
			if(null == currentItemSlot) return;

			OnClickEquipRequest (currentItemSlot.Item);

			// Equip notifies the caller first, then closes the dialog.
			Destroy (gameObject);
		};
		UIClickListener.Get (lockButton.gameObject).onClick = _ => 
		{
			// Toggles the lock on the item itself, updates the icon, then tells the parent which
			// slot changed and its new state.
			var nowItem = currentItemSlot.Item;

			if(nowItem == null)
			{
				return;
			}
			
			//アイテム自体にロック
			nowItem.IsLocked = !nowItem.IsLocked;
			
			//アイコンの更新
			RefreshLockIcon (nowItem.IsLocked);
			
			//親windowのlockデータchange通知
			OnClickLockButton (currentItemSlot, nowItem.IsLocked);
		};
	}

	void Start()
	{
		// Starts with the info-row layout, matching NowItemInfoDisplay's initial true.
		ChangeItemOrMagicInfo (true);
	}

	void OnDisable()
	{
		// Clearing this makes the next SetUI rebuild even for the same item.
		currentItemSlot = null;
	}
	/// <summary>
	/// モードの変更
	/// </summary>
	void WindowModeChange()
	{
		// Flips the mode and sync flag, lays out, swaps the arrow sprites, reapplies the scroll
		// layout for the visible set, then stores the mode.
		currentMode = currentMode == WindowMode.Minimum ? 
			WindowMode.Maximum : WindowMode.Minimum;
		detailList.IsAttributeMarkSync = currentMode == WindowMode.Maximum;

		WindowTransform (currentMode);

		RefreshModeChangeButton (currentMode);

		ChangeItemOrMagicInfo (detailList.NowItemInfoDisplay);

		ItemDetailDataManager.Instance.WindowMode = currentMode;
	}

	void WindowTransform(WindowMode mode)
	{
		//モードごとの位置変更(階層が違う)
		if(mode == WindowMode.Minimum)
		{
			scrollRoot.SetActive (false);
			// Minimum moves the header down to -88 and sets the background height to 152, against
			// 76 and 316 in Maximum.
			header.transform.localPosition = new Vector3(0f, -88f, 0f);
			backGround.transform.localScale = new Vector3 (444f, 152f, 1f);
			switchButton.isEnabled = false;
			
			lockButton.gameObject.SetActive (false);
		}
		else
		{
			scrollRoot.SetActive (true);
			header.transform.localPosition = new Vector3(0f, 76f, 0f);
			backGround.transform.localScale = new Vector3 (444f, 316f, 1f);
			switchButton.isEnabled = true;
			
			// In Maximum the lock button shows only while info rows are visible.
			lockButton.gameObject.SetActive (detailList.NowItemInfoState);
		}
	}

	/// <summary>
	/// Flaffyのinformation表示切り替え
	/// </summary>
	void ChangeStatusInfo()
	{
		ChangeItemOrMagicInfo (detailList.SwitchInfo (switchButton.label));
	}

	/// <summary>
	/// 魔法・アイテムの詳細の表示切り替え
	/// </summary>
	/// <param name="item">true: itemDetail false:magicInfo</param>
	void ChangeItemOrMagicInfo(bool item)
	{
		// Returns at once in Minimum, where the scroll area is hidden.
		if(currentMode == WindowMode.Minimum) return;

		lockButton.gameObject.SetActive (item && currentMode == WindowMode.Maximum);
		
		// Info rows use a 310-wide background with the bar at x 90; magic rows widen it to 404
		// with the bar at x 182.
		if(item)
		{
			lockButton.gameObject.SetActive (true);
			scrollBackGround.transform.localScale = new Vector3(310f, 156f, 0f);
			scrollBarObject.transform.localPosition  = new Vector3(90f, 56f, -5f);
		}
		else
		{
			lockButton.gameObject.SetActive (false);
			scrollBackGround.transform.localScale = new Vector3(404f, 156f, 0f);
			scrollBarObject.transform.localPosition  = new Vector3(182f, 56f, -5f);
		}
	}

	/// <summary>
	/// argrの設定もれチェック
	/// </summary>
	/// <param name="slot">Slot.</param>
	public void SetUI(ItemInstanceSlot slot, string buttonMessage)
	{
		// An empty slot hides the whole dialog instead of filling it.
		if(slot.Item == null)
		{
			gameObject.SetActive(false);
			return;
		}

		// The button text is updated even when the same item is requested again.
		equipButton.label.Text = buttonMessage;
		//現在表示と要求されたslotが異なるかを判定
		if(null != currentItemSlot && currentItemSlot.Item.UniqueId == slot.Item.UniqueId)
		{
			return;
		}
		// Reached only for a different item or when no slot is set; the same UniqueId returns
		// above and keeps the current list and scroll.
		currentItemSlot = slot;

		var nowItem = currentItemSlot.Item;
		
		itemNameLabel.Text = nowItem.ItemFullName ();
		itemNameLabel.color = ItemRarityUtility.itemGradeColor ((e_ItemGrade)nowItem.Grade);
		rarityIcon.Rarity = (e_ItemGrade)nowItem.Grade;
		
		// Rebuilds the list; its info or magic choice carries over from before.
		detailList.SetItemInfoUI (nowItem);
		
		SetButtonEnabled(true);
		RefreshLockIcon (nowItem.IsLocked);
		// Layout runs after the list is filled, so NowItemInfoState reflects the new rows.
		WindowTransform (currentMode);
		RefreshModeChangeButton (currentMode);
	}

	/// <summary>
	/// Swaps all four sprites between the lock and unlock sets, then disables and re-enables the
	/// button.
	/// </summary>
	void RefreshLockIcon(bool keyLock)
	{
		if(keyLock)
		{
			lockButton.normalSprite = lock_icon_string;
			lockButton.hoverSprite = lock_icon_string;
			lockButton.pressedSprite = lock_puch_icon_string;
			lockButton.disableSprite = lock_puch_icon_string;
		}
		else
		{
			lockButton.normalSprite = unlock_icon_string;
			lockButton.hoverSprite = unlock_icon_string;
			lockButton.pressedSprite = unlock_puch_icon_string;
			lockButton.disableSprite = unlock_puch_icon_string;
		}

		//set後にはupdateが走らない？
		lockButton.enabled = false;
		lockButton.enabled = true;
	}

	/// <summary>
	/// Shows up arrows in Minimum and down arrows in Maximum, using the same disable and re-enable
	/// step as the lock icon.
	/// </summary>
	void RefreshModeChangeButton(WindowMode mode)
	{
		if(mode == WindowMode.Minimum)
		{
			modeChangeButton.normalSprite = up_button_string;
			modeChangeButton.hoverSprite = up_button_string;
			modeChangeButton.pressedSprite = up_button_push_string;
			modeChangeButton.disableSprite = up_button_push_string;
		}
		else
		{
			modeChangeButton.normalSprite = down_button_string;
			modeChangeButton.hoverSprite = down_button_string;
			modeChangeButton.pressedSprite = down_button_push_string;
			modeChangeButton.disableSprite = down_button_push_string;
		}

		modeChangeButton.enabled = false;
		modeChangeButton.enabled = true;
	}

	/// <summary>
	/// /Maximumしか想定していない？
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="grade">Grade.</param>
	public void SetUI(string name, e_ItemGrade grade)
	{
		// Shows a name-only header with no slot and no attribute-mark placement, forces Minimum
		// mode and hides the buttons.
		detailList.IsAttributeMarkSync = false;

		currentItemSlot = null;
		detailList.IsAttributeMarkSync = false;

		rarityIcon.Rarity = grade;

		itemNameLabel.Text = name;
		itemNameLabel.color = ItemRarityUtility.itemGradeColor (grade);

		// Setting currentMode makes later ChangeItemOrMagicInfo calls return early.
		currentMode = WindowMode.Minimum;
		WindowTransform (WindowMode.Minimum);

		SetButtonEnabled (false);

		// Overrides WindowTransform's Minimum placement with a lower header at -142 and a
		// background 96 high.
		header.transform.localPosition = new Vector3 (0, -142, 0);
		backGround.transform.localScale = new Vector3 (444, 96, 1);
	}

	/// <summary>
	/// Shows or hides the scroll area, buttons row and lock button together. In SetUI,
	/// WindowTransform runs afterwards and can hide the lock button again.
	/// </summary>
	void SetButtonEnabled(bool enabled)
	{
		scrollRoot.SetActive (enabled);
		buttonsRoot.SetActive (enabled);

		lockButton.gameObject.SetActive (enabled);
	}
}
