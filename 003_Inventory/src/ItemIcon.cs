/*
 * Shows one item as an icon with a rarity badge, an attribute mark, a rarity-dependent frame and a
 * back plate, and opens a detail window when tapped. The content comes either from an item id and
 * grade (SetData, ItemSrcId, ItemSrc) or from a shop commodity (SetByCommodity), and a tap reports
 * whichever was set through one of two callbacks. Awake must run first, because it finds the
 * frames and builds the ItemSlotFrame that the Rarity setter and Clear rely on. Tapping stays off
 * until SetCollider(true), and HideFarAway and ComeBackAway move the icon out of view and back.
 */
using System;
using SolteRex;
using UnityEngine;

public class ItemIcon : MonoBehaviour
{
    [SerializeField]
    private UIIconSprite itemIcon;
    public RarityIcon RarityIcon;
    [SerializeField]
    private AttributeMark attrIcon;
    [SerializeField]
    private UISlicedSprite back;
    /// <summary>
    /// Shared by Rarity and Clear to choose between the two frame sprites for a grade; created in
    /// Awake, so it is null until then.
    /// </summary>
    private ItemSlotFrame slotFrame;
    /// <summary>
    /// レアリティの一般、レアの際に表示するフレーム
    /// </summary>
    private UISlicedSprite frame;

    /// <summary>
    /// レアリティのスーパーレア以上の際に表示するフレーム
    /// </summary>
    private UISlicedSprite frame_plus;

    /// <summary>
    /// Both callbacks start as empty lambdas, so a tap can invoke them without a null check even if
    /// no owner has subscribed.
    /// </summary>
    public System.Action<ItemSrcId, e_ItemGrade> OpenItemDetailWindow_ = (ItemSrcId id, e_ItemGrade grade) => { };
    public System.Action<t_Commodity, e_ItemGrade> OpenCommodityItemDetailWindow_ = (t_Commodity commodity, e_ItemGrade grade) => { };

    public bool ColliderFlag { get; private set; }
    public ItemSrcId SrcId { get; private set; }
    public t_Commodity Commodity { get; private set; }
    public e_ItemGrade Grade { get; private set; }
    // 大きなアイテムアイコンをリスト化した時のために、
    // なんとかパフォーマンスを改善するための非表示メソッドを用意
    private readonly Vector3 hideFarAwayPosition = Vector3.up * 10000.0f;
    /// <summary>
    /// Local position saved by HideFarAway and restored by ComeBackAway.
    /// </summary>
    private Vector3 originalPosition = Vector3.zero;

    void Awake()
    {
        frame = gameObject.FindChildAs<UISlicedSprite>("frame");
        frame_plus = gameObject.FindChildAs<UISlicedSprite>("frame_plus");
        slotFrame = new ItemSlotFrame(frame, frame_plus);

        // The badge is optional in the prefab, so it is hidden only when one is assigned.
        if (RarityIcon != null)
        {
            DisplayRarityIcon = false;
        }

        // New icons start untappable, so a tap does nothing until an owner calls
        // SetCollider(true).
        SetCollider(false);
    }

    public void SetCollider(bool flag)
    {
        ColliderFlag = flag;
        // Plain assignment rather than +=, so calling SetCollider repeatedly keeps a single click
        // handler.
        UIClickListener.Get(gameObject).onClick = OpenItemDetailWindow;
        
        var boxCollider = gameObject.GetComponent<BoxCollider>();
        // Without a BoxCollider only the flag changes; OpenItemDetailWindow still checks that flag
        // before doing anything.
        if (null != boxCollider)
        {
            boxCollider.enabled = ColliderFlag;
        }
    }

    /// <summary>
    /// アイテムの実体化する際に必要な情報を挿入します。
    /// </summary>
    /// <param name="id">ItemSrcID</param>
    /// <param name="grade">レアリティ</param>
    public void SetData(ItemSrcId id, e_ItemGrade grade)
    {
        // Only records what a tap should report; it changes nothing on screen and leaves any
        // earlier Commodity in place.
        SrcId = id;
        Grade = grade;
    }

    void OpenItemDetailWindow(GameObject obj)
    {
        if (!ColliderFlag)
        {
            return;
        }

        // A commodity takes precedence over an item id: once SetByCommodity has run, taps report
        // the commodity even if SetData is called later.
        if (Commodity != null)
        {
            OpenCommodityItemDetailWindow_(Commodity, Grade);
        }
        else if (SrcId != null)
        {
            OpenItemDetailWindow_(SrcId, Grade);
        }
    }

    public void HideFarAway()
    {
        // この場合の originalPosition には、新規に instance 化された利用状態の位置情報が常に入るようにしてある
        originalPosition = transform.localPosition;

        // Moving the icon 10000 units up keeps it active but off screen, which is lighter than
        // toggling it in long lists.
        transform.localPosition = hideFarAwayPosition;
        return;
    }

    /// <summary>
    /// HideFarAwayで非表示化していた情報を元に戻す
    /// </summary>
    public void ComeBackAway()
    {
        transform.localPosition = originalPosition;
        return;
    }

    public void Clear()
    {
        // Passing null to Rarity shows no grade frame and leaves the rarity badge as it was.
        itemIcon.IconId = null;
        slotFrame.Grade = null;
    }

    public MulId IconId { set { itemIcon.IconId = value; } }

    public ItemSrcId ItemSrcId
    {
        set
        {
            var item = ItemSrcDataLoader.Instance.Find(value);
            // An unknown id is logged and the icon keeps its previous image.
            if (item == null)
            {
                Debug.LogError(string.Format("ItemSrcId:{0} is NotFound.", value.ToString()));
                return;
            }
            ItemSrc = item;
        }
    }

    public bool DisplayRarityIcon
    {
        get { return RarityIcon.DisplayRarityIcon; }
        set { RarityIcon.DisplayRarityIcon = value; }
    }

    public ItemSrc ItemSrc
    {
        // Only the icon image comes from the item data; grade and attribute are set separately
        // through Rarity and Attribute.
        set { IconId = value.IconId; }
    }

    public void SetByCommodity(t_Commodity commodity)
    {
        Commodity = commodity;
        itemIcon.SetIcon(CommodityIcon.GetIconType(commodity), CommodityIcon.GetIconId(commodity));

        // Equipment commodities use their own grade and show the attribute of the matching item
        // data. Every other category hides the attribute mark and is drawn as Common.
        if (commodity.category == e_CommodityCategory.Equip)
        {
            var src = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId));
            attrIcon.Display(src);
            var grade = commodity.grade;
            Grade = grade;
            Rarity = grade;
        }
        else
        {
            attrIcon.Hide();
            var grade = e_ItemGrade.Common;
            Grade = grade;
            Rarity = grade;
        }
    }

    public ItemSrc Attribute { set { attrIcon.Display(value); } }

    public e_ItemGrade? Rarity
    {
        set
        {
            // A null grade leaves the badge unchanged but still reaches the slot frame, which is
            // how Clear removes the grade frame.
            if (value.HasValue && null != RarityIcon)
            {
                RarityIcon.Rarity = value.Value;
            }

            slotFrame.Grade = value;
        }
    }

    public void ChangeColor(Color color)
    {
        itemIcon.color = color;
        frame.color = color;
        frame_plus.color = color;
        back.color = color;
        // The rarity badge is tinted only when one is assigned, because it is the one optional
        // part.
        if (RarityIcon != null) RarityIcon.GetComponent<UISprite>().color = color;
    }

}
