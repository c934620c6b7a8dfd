/*
 * Displays one catalog entry: Setup copies an item's icon, ID and name into the UI and keeps the
 * item so the catalog can read it back when the entry is selected.
 */
using System;
using UnityEngine;

public class ItemCatalogListItem : MonoBehaviour
{
	public ItemSrc itemSrc { get; private set; } // アイテムデータ

	public event Action<ItemCatalogListItem> OnClickItem = (item) => { };

	[SerializeField] private UIIconSprite m_ItemIcon;

	[SerializeField] private UISysFontLabel m_ItemSrcId;
	[SerializeField] private UISysFontLabel m_ItemName;

	void Awake()
	{
		// アイテムアイコンをクリックしたときにイベント発火
		UIClickListener.Get(this.gameObject).onClick += _ => OnClickItem(this);

		m_ItemIcon.IconType = e_IconType.Item;
	}

	// UI反映
	public void Setup(ItemSrc item)
	{
		m_ItemIcon.IconId = item.IconId;
		m_ItemSrcId.Text = item.Id.ToString();
		m_ItemName.Text = item.Name;

		this.itemSrc = item;
	}

	// 選択アイテムを黄色に
	public bool SelectItem
	{
		set
		{
			// Only the ID label is recolored: yellow when selected, white otherwise.
			m_ItemSrcId.color = value ? Color.yellow : Color.white;
		}
	}
}
