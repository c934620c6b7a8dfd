/*
 * Shows one treasure box category as an icon with a selection frame and a new-arrival marker.
 * SetTreasureBoxIcon assigns the category and icon. Clicks on the icon raise OnClickFilterButton
 * with that category, and the first such raise also hides the new-arrival marker.
 */
using System;
using UnityEngine;
using SolteRex;

/// <summary>宝箱情報。アイコン、フレーム、新着アイコン</summary>
public class TreasureBoxCategoryButton : MonoBehaviour
{
	/// <summary>フレーム (UIStateSprite) の状態番号</summary>
	public enum State { Normal, Selected, Disabled }

	/// <summary>アイコン表示</summary>
	[SerializeField]
	UIIconSprite icon;

	/// <summary>フレーム表示</summary>
	[SerializeField]
	UIStateSprite frame;

	/// <summary>新着アイコン表示</summary>
	[SerializeField]
	UISprite newIcon;

	/// <summary>フィルターボタンを押したときに</summary>
	public event Action<TreasureBoxCategoryID> OnClickFilterButton = _ => { };

	/// <summary>カテゴリID</summary>
	public TreasureBoxCategoryID CategoryID { get; private set; }

	void Awake()
	{
		this.RemovePanel();

		this.CategoryID = default(TreasureBoxCategoryID);
		UIClickListener.Get(this.icon.gameObject).onClick += button =>
		{
			// Clicks that come before SetTreasureBoxIcon, or while the category ID is the default,
			// raise nothing.
			if (this.CategoryID != default(TreasureBoxCategoryID)) this.OnClickFilterButton(this.CategoryID);
		};
		this.OnClickFilterButton += _ =>
		{
			if (this.newIcon.enabled) this.newIcon.enabled = false;
		};
	}

	/// <summary>テクスチャIDから宝箱情報をセットする</summary>
	public void SetTreasureBoxIcon(MulId id, TreasureBoxCategoryID categoryId, bool newIconEnabled)
	{
		this.CategoryID = categoryId;
		this.icon.SetIcon(e_IconType.TreasureBox, id);
		this.newIcon.enabled = newIconEnabled;
	}


	/// <summary>フレームの表示管理</summary>
	public void SetFrameEnabled(bool enabled)
	{
		// True maps to state 1 (Selected) and false to 0 (Normal); Disabled is never set here.
		this.frame.State = enabled ? 1 : 0;
	}
}
