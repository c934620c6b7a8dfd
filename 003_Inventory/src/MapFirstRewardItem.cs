/*
 * Shows one row in the map detail window's first-reward list: either a money amount or a
 * commodity, with its icon, name and grade colour. The detail window creates the row, calls one
 * Set overload and then sets IsAcquired. For commodities, tapping the icon opens an item detail
 * window under the parent window. The tutorial arrow is hidden until that window closes.
 */
using System;
using UnityEngine;

using SolteRex;

public class MapFirstRewardItem : MonoBehaviour
{
    /// <summary>
    /// These three values together form the MulId of the icon used for money rewards.
    /// </summary>
    const uint MULID_UPPER_MONEY = 100;
    const uint MULID_MIDDLE_MONEY = 90;
    const uint MULID_LOWER_MONEY = 70;

	[SerializeField] ItemIcon m_ItemIcon;
	[SerializeField] UISysFontLabel m_ItemNameLabel;
    [SerializeField] GameObject m_AcquiredIcon;
	[SerializeField] GameObject m_ItemDetailWindowPrefab;
	/// <summary>
	/// Applied as the local scale of the icon's ItemIcon child in both Set overloads.
	/// </summary>
	[SerializeField] Vector3 m_IconSize;

	private MapDetailWindow m_ParentWindow;


	public bool IsAcquired
	{
		// Setter only. True shows the acquired mark, greys the icon and darkens each colour
		// channel of the name by 1 - gray.r, with 0 as the floor; with gray at 0.5, white text
		// becomes (0.5, 0.5, 0.5). Alpha resets to 1. False only hides the mark and leaves the
		// colours as they are.
		set {
			m_AcquiredIcon.SetActive(value);
			if (value) {
				var gray = Color.gray;
				m_ItemIcon.ChangeColor(gray);
				
				float offset = 1.0f - gray.r;
				Color color = m_ItemNameLabel.color;
				m_ItemNameLabel.color = new Color(color.r <= offset ? 0 : color.r - offset, color.g <= offset ? 0 : color.g - offset, color.b <= offset ? 0 : color.b - offset);
			}
		}
	}
	/// <summary>
	/// シートに指定されている値を初期化
	/// </summary>
	public void Set(MapDetailWindow parent ,uint money)
    {
		m_ParentWindow = parent;
        // Icon情報を設定
        m_ItemIcon.IconId = new MulId(MULID_UPPER_MONEY, MULID_MIDDLE_MONEY, MULID_LOWER_MONEY);
        m_ItemIcon.DisplayRarityIcon = false;
        // Money has no rarity or attribute, so any earlier values are cleared.
        m_ItemIcon.Rarity = null;
        m_ItemIcon.Attribute = null;

        Transform iconTrans = m_ItemIcon.transform.Find("ItemIcon");
        // 大きさを調整してあげる
        if (iconTrans != null)
        {
            iconTrans.localScale = m_IconSize;
        }



        // アイテム名
        m_ItemNameLabel.color = ItemRarityUtility.itemGradeColor(0);
        // Groups digits with the current culture, so 12345 shows as 12,345 in English.
        m_ItemNameLabel.Text = money.ToString("0,#");
    }

    /// <summary>
    /// シートに指定されている値を初期化
    /// </summary>
	public void Set(MapDetailWindow parent, t_Commodity reward)
    {
		// Must be called before IsAcquired, because IsAcquired darkens whatever name colour this
		// method sets.
		m_ParentWindow = parent;
        // Stays Common for anything that is not an equipment item, so the name uses the normal
        // grade colour.
        e_ItemGrade rarity = e_ItemGrade.Common;

        // Icon情報を設定
        m_ItemIcon.SetByCommodity(reward);

        // 詳細用に商品情報を設定
        if (reward.category == e_CommodityCategory.Equip) {
            // Only Equip commodities look up their ItemSrc. The item's grade then drives both the
            // rarity badge and the name colour.
            ItemSrc tempitemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(reward.commodityId));

            // アイテムのレアリティを初期化してあげる
            if (tempitemSrc.IsEquipmentItem)
            {
                // Normal,Bronze,Silver,Goldのレアリティを計算
                rarity = ItemRarityUtility.calcItemGrade(tempitemSrc);
                m_ItemIcon.Rarity = rarity;
                m_ItemIcon.DisplayRarityIcon = true;
            }
            else
            {
                // 装備品ではないので初期化
                m_ItemIcon.DisplayRarityIcon = false;
                m_ItemIcon.Rarity = null;
            }

            m_ItemIcon.Attribute = tempitemSrc;
        }
        else
        {
            // アイテムではないので初期化
            m_ItemIcon.DisplayRarityIcon = false;
            m_ItemIcon.Rarity = null;
        }

        Transform iconTrans = m_ItemIcon.transform.Find("ItemIcon");
        // 大きさを調整してあげる
        if (iconTrans != null)
        {
            iconTrans.localScale = m_IconSize;
        }

        // Only the commodity overload makes the icon tappable; money rows get no collider or
        // handler here.
        m_ItemIcon.OpenCommodityItemDetailWindow_ += OpenItemDetailWindow;
        m_ItemIcon.SetCollider(true);
        
        // アイテム名
        m_ItemNameLabel.Text = CommodityName.GetName(reward);
        m_ItemNameLabel.color = ItemRarityUtility.itemGradeColor(rarity);
    }

    private void OpenItemDetailWindow(t_Commodity commodity, e_ItemGrade grade)
    {
        // Without a prefab, a tap does nothing.
        if (m_ItemDetailWindowPrefab != null)
        {
            var window = m_ItemDetailWindowPrefab.InstantiateAsChildOf(m_ParentWindow.gameObject).GetComponent<ItemDetailWindow>();
            window.SetUI(commodity, grade);
            // The arrow reappears only when the detail window closes, matching the hide below.
            window.OnClose = ((_) => {m_ParentWindow.SetTutorialArrowVisible(true);}); // チュートリアルの矢印を表示させる
			// アイテム情報付近へ移動させる
			window.transform.localPosition += Vector3.back * 200.0f;
			// チュートリアルの矢印を非表示
			m_ParentWindow.SetTutorialArrowVisible(false);
		}
    }
}
