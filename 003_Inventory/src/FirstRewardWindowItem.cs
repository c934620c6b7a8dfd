/*
 * Fills one reward row with either a commodity or a money amount, setting the icon and a name
 * label colored by item grade, and can park the row off-screen and return it for the reveal
 * animation.
 */
using SolteRex;
using UnityEngine;

public class FirstRewardWindowItem : MonoBehaviour
{
    [SerializeField]
    protected ItemIcon ItemIcon;

    [SerializeField]
    protected UISysFontLabel NameLabel;

    [SerializeField]
    private TweenScale m_TweenScale;

    private readonly Vector3 FAR_AWAY_POSITION = Vector3.up * 10000f;

    private Vector3 m_OriginalPosition = Vector3.zero;

    public void Set(t_Commodity commodity)
    {
        // Stays at grade 0 unless the commodity is an equipment item, so every other row gets the
        // grade-0 label color.
        e_ItemGrade rarity = 0;
        ItemIcon.SetByCommodity(commodity);
        if (commodity.category == e_CommodityCategory.Equip) // 素材アイテムかチェック
        {
            var itemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId));
            if (!itemSrc.IsEquipmentItem)
            {
                ItemIcon.DisplayRarityIcon = false;
                ItemIcon.Rarity = null;
            }
            else
            {
                rarity = ItemRarityUtility.calcItemGrade(itemSrc);
                ItemIcon.Rarity = rarity;
            }
            ItemIcon.Attribute = itemSrc;
        }
        else
        {
            ItemIcon.DisplayRarityIcon = false;
            ItemIcon.Rarity = null;
        }

        SetLabel(CommodityName.GetName(commodity), ItemRarityUtility.itemGradeColor(rarity));
    }

    public void Set(uint money)
    {
        // Shows the amount with digit grouping in the grade-0 color; the icon gets a fixed id with
        // no rarity or attribute.
        SetLabel(money.ToString("0,#"), ItemRarityUtility.itemGradeColor(0));
        ItemIcon.IconId = new MulId(100, 90, 70);
        ItemIcon.DisplayRarityIcon = false;
        ItemIcon.Rarity = null;
        ItemIcon.Attribute = null;
    }

    public void HideFarAway()
    {
        // The current position is saved so ComeBackAway can restore it; calling ComeBackAway
        // without this first moves the row to the origin.
        m_OriginalPosition = transform.localPosition;
        transform.localPosition = FAR_AWAY_POSITION;
    }

    public void ComeBackAway()
    {
        transform.localPosition = m_OriginalPosition;
    }

    public void PlayTween()
    {
        m_TweenScale.Play(true);
    }

    private void SetLabel(string caption, Color color)
    {
        NameLabel.color = color;
        NameLabel.Text = caption;
    }
}
