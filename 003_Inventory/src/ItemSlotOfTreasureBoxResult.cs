/*
 * Shows one reward in a treasure box result. Its widgets are assigned in the inspector. Awake
 * reports each reference that is missing. It then builds an ItemSlotFrame drawn at Common, hides
 * the rarity icon and creates an attribute mark at the same offset as the inventory slot. SetIcon
 * fills the slot from a commodity. Only Equip commodities change the rarity icon, frame grade and
 * attribute mark, so other categories keep the frame they already had. The two obsolete methods
 * fill the icon from an item source id or from a gem id.
 */
using System.Linq;
using SolteRex;
using UnityEngine;

public class ItemSlotOfTreasureBoxResult : MonoBehaviour
{
    public e_ItemGrade Grade { get; private set; }

    public ItemSlotFrame SlotFrame { get; private set; }

    public AttributeMark AttributeMark { get; private set; }

    private void Awake()
    {
        if (null == this.icon)
        {
            // These checks only log; Awake carries on to the lines below in every case.
            Debug.LogError("icon is null");
        }
        if (null == this.frame)
        {
            Debug.LogError("frame is null");
        }
        if (null == this.frame_plus)
        {
            Debug.LogError("frame_plus is null");
        }
        if (null == this.gradeIcon)
        {
            Debug.LogError("gradeIcon is null");
        }
        if (null == this.backgroundIcon)
        {
            Debug.LogError("backgroundIcon is null");
        }
        if (null == this.attributeMarkPrefab)
        {
            Debug.LogError("attributeMarkPrefab is null");
        }

        this.SlotFrame  = new ItemSlotFrame(this.frame, this.frame_plus);
        // Starts with the frame for Common drawn instead of hidden.
        SlotFrame.Grade = e_ItemGrade.Common;

        // The rarity icon stays hidden until SetIcon receives an Equip commodity.
        this.gradeIcon.DisplayRarityIcon = false;

        this.AttributeMark                    = this.attributeMarkPrefab.InstantiateAsChildOf(this.gameObject);
        this.AttributeMark.transform.localPosition = new Vector3(28f, 28f, -13f);
    }

    public void SetIcon(t_Commodity commodity)
    {
        this.icon.IconId = CommodityIcon.GetIconId(commodity);
        this.icon.IconType = CommodityIcon.GetIconType(commodity);

        // For any other category the frame keeps its current grade, which is Common unless an
        // earlier call changed it.
        if (commodity.category == e_CommodityCategory.Equip)
        {
            this.gradeIcon.DisplayRarityIcon = true;
            this.gradeIcon.Rarity            = commodity.grade;
            this.SlotFrame.Grade             = commodity.grade;
        }
        else
        {
            this.gradeIcon.DisplayRarityIcon = false;
        }

        if (commodity.category == e_CommodityCategory.Equip)
        {
            this.AttributeMark.Display(ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId)));
        }
        else
        {
            this.AttributeMark.Hide();
        }
    }

    [System.Obsolete()]
    public void IconSetEquipment(e_ItemGrade grade, ItemSrcId srcId)
    {
        var data = ItemSrcDataLoader.Instance.Find(srcId);
        this.icon.IconId            = data.IconId;
        this.icon.IconType          = e_IconType.Item;
        this.gradeIcon.DisplayRarityIcon = true;
        this.gradeIcon.Rarity            = grade;
        this.SlotFrame.Grade             = grade;
        this.AttributeMark.Display(data);
    }

    [System.Obsolete()]
    public void IconSetGem(GemId gemId)
    {
        // Takes the first gem source whose key equals the id, and sets only the icon id.
        var data          = GemSourceLoader.Instance.Sources.FirstOrDefault(x => gemId == x.Key);
        this.icon.IconId = new MulId(data.Value.gemKind.iconId.Value);
    }

    [SerializeField]
    private UIIconSprite icon;

    [SerializeField]
    private UISlicedSprite frame;

    [SerializeField]
    private UISlicedSprite frame_plus;

    [SerializeField]
    private RarityIcon gradeIcon;

    [SerializeField]
    private UISprite backgroundIcon;

    [SerializeField]
    private AttributeMark attributeMarkPrefab;
}
