/*
 * Draws one inventory slot for an item instance, and handles dragging the slot's icon. Awake finds
 * the child widgets by fixed names, wraps the two frame sprites in an ItemSlotFrame, creates an
 * attribute mark and registers the drag listeners. Setting Item redraws the slot through Refresh
 * and then raises onChangeItem. ApplyCommodity instead clears the item and shows a commodity.
 * While the icon is dragged it is moved above the other widgets and follows the touch. It goes
 * back to its saved depth and position when the touch is released or the slot is disabled. Every
 * setter here uses widgets found in Awake, so Awake must run first.
 */
using System;
using UnityEngine;
using SolteRex;

// アイテムスロットのUI。
// フレームやマーク等、複数の子要素に分かれている。
[RequireComponent(typeof(BoxCollider))]
public class ItemSlot : MonoBehaviour
{
    /// <summary>
    /// Depth the icon is raised to when a drag starts; ResetIconPosition puts back the depth saved
    /// in Awake.
    /// </summary>
    private const int MOSTTOP_DEPTH = 10;

    private UISprite backgroundIcon;

    private UISprite fadingRedSprite;
    /// <summary>
    /// Read from the common parameters in Awake, and only when that loader instance exists.
    /// </summary>
    private Color fadingRedColor;
    private UISprite lockIcon;

    // アイテムが変化した時用のフック
    public Action onChangeItem = delegate {};

    public int SlotNo { get; set; }

    private ItemInstance item;
    public UIIconSprite Icon { get; set; }
    private RarityIcon RarityIcon { get; set; }

    public ItemInstance Item
    {
        get { return item; }
        set
        {
            item = value;
            // Refresh runs before the hook, so handlers already see the redrawn slot.
            Refresh();
            this.onChangeItem.Invoke();
        }
    }

    private bool isActive = true;
    public bool Active
    {
        get { return isActive; }
        set
        {
            this.isActive = value;
            // An inactive slot tints its background to a quarter of full brightness at full alpha;
            // an active one goes back to white.
            this.backgroundIcon.color = !this.isActive ? new Color(0.25f, 0.25f, 0.25f, 1.0f) : Color.white;
        }
    }

    private UIRoot root;
    private UIRoot Root
    {
        get
        {
            // Searched for only while the cache is null, so the parent lookup runs once after a
            // root is found.
            root = root ?? NGUITools.FindInParents<UIRoot>(gameObject);
            return root;
        }
    }

    private bool _VisibleNewMark = true;
    // 新規取得マーク表示非表示(デフォルトON)
    public bool VisibleNewMark
    {
        get
        {
            return this._VisibleNewMark;
        }
        set
        {
            this._VisibleNewMark = value;
            bool is_new = Item != null && Item.IsNew;
            // The mark shows only when both the flag and the item's IsNew are true; with no item
            // it is hidden whatever the flag says.
            newMark.enabled = value && is_new;
        }
    }

    private bool isEquipable = true;
    public bool Equipable
    {
        get { return isEquipable; } // デフォルトはtrue
        set { isEquipable = value; }
    }

    /// <summary>
    /// Upper cost bound used by CheckEquipableItem. A source cost of 998 counts as equipable; a
    /// cost of 999 does not.
    /// </summary>
    private static readonly int costMax = 999;

    /****************
     *  変数宣言　　*
     ****************/

    public bool isDraggable = true; // ドラッグ可
    /// <summary>
    /// Set on the first drag event and cleared on touch up, or by ResetDraggingSlotPosition.
    /// </summary>
    public bool isDragging;

    private UISlicedSprite cursor;      // カーソル
    private ItemSlotFrame slotFrame; // フレーム
    private UISlicedSprite newMark;     // 新規取得したマーク
    private UISlicedSprite setMark;     // セットマーク
    private UISlicedSprite setMaterialMark;     // セット素材マーク
    [SerializeField]
    private AttributeMark attributeMarkPrefab;
    private AttributeMark attributeMark; // 属性マーク

    /// <summary>
    /// Icon depth and local position saved in Awake before any drag, so ResetIconPosition can
    /// restore them.
    /// </summary>
    private int             defaultDepth;
    private Vector3           defaultPosition;
    /// <summary>
    /// Handlers are kept in fields after they are added to the listeners.
    /// </summary>
    private UIEventListener.VectorDelegate onDragHandler;
    private UIClickListener.VoidDelegate   onDragEndHandler;


    /****************
     *  アクセサ　　*
     ****************/

    // セットマーク表示状態　１：Baseマーク　２：Materialマーク
    public enum e_SetType
    {
        None=0,
        Base = 1,
        Material = 2
    }

    private e_SetType _setType = e_SetType.None;

    public e_SetType SetType
    {
        get
        {
            return _setType;
        }
        set
        {
            _setType = value;
            // Base shows only the set mark, Material shows only the material mark, and None hides
            // both.
            setMark.enabled = (value == e_SetType.Base);
            setMaterialMark.enabled = (value == e_SetType.Material);
        }
    }

    public void UnSetType()
    {
        SetType = e_SetType.None;
    }

    public bool DisplayRarityIcon
    {
        get
        {
            return this.RarityIcon.DisplayRarityIcon;
        }
        set
        {
            this.RarityIcon.DisplayRarityIcon = value;
        }
    }

    public virtual void Deselect()
    {
        cursor.enabled = false;
    }

    private bool isFadingRed;
    public bool FadingRed
    {
        get
        {
            return this.isFadingRed;
        }
        set
        {
            // Without the sprite the call returns before the value is stored, so FadingRed keeps
            // its previous value.
            if (this.fadingRedSprite == null)
            {
                return;
            }

            this.isFadingRed = value;
            if (this.isFadingRed)
            {
                // On, the sprite takes the whole configured color, alpha included. Off, only the
                // alpha drops to zero and the tint stays.
                this.fadingRedSprite.color = this.fadingRedColor;
            }
            else
            {
                this.fadingRedSprite.alpha = 0.0f;
            }
        }
    }

    public bool Lock
    {
        get
        {
            return this.lockIcon.enabled;
        }
        set
        {
            if (null == this.lockIcon)
            {
                return;
            }

            this.lockIcon.enabled = value;
            // A locked slot also grays the item icon; unlocking turns it white again.
            this.Icon.color = value ? Color.gray : Color.white;
        }
    }

    /// <summary>
    /// Looked up by child name on every access; it is not cached.
    /// </summary>
    public AnimationIcon animationIcon { get { return this.gameObject.FindChildAs<AnimationIcon>("BreakLockIcon"); } }

    /****************
     * Unityイベント*
     ****************/

    protected void Awake()
    {
        backgroundIcon  = gameObject.FindChildAs<UISprite>("back");
        Icon            = gameObject.FindChildAs<UIIconSprite>("icon");
        Icon.IconType = e_IconType.Item;
        RarityIcon      = gameObject.FindChildAs<RarityIcon>("rarityIcon");
        DisplayRarityIcon = false;

        cursor          = gameObject.FindChildAs<UISlicedSprite>("cursor");
        var frame       = gameObject.FindChildAs<UISlicedSprite>("frame");
        var frame_plus  = gameObject.FindChildAs<UISlicedSprite>("frame_plus");
        slotFrame = new ItemSlotFrame(frame, frame_plus);

        newMark         = gameObject.FindChildAs<UISlicedSprite>("new");
        setMark         = gameObject.FindChildAs<UISlicedSprite>("set");
        setMaterialMark = gameObject.FindChildAs<UISlicedSprite>("set_material");

        // The mark is created under this slot and placed at a fixed corner offset, with a negative
        // z.
        attributeMark = this.attributeMarkPrefab.InstantiateAsChildOf(this.gameObject);
        this.attributeMark.transform.localPosition = new Vector3(28f, 28f, -13f);
        this.fadingRedSprite = this.gameObject.FindChildAs<UISprite>("fading_red");
        // Assigning a Vector2 also sets z to 0, so the overlay sits exactly at the slot's origin.
        this.fadingRedSprite.transform.localPosition = new Vector2(0, 0);
        this.lockIcon = this.gameObject.FindChildAs<UISprite>("lock");
        if (CommonParameterLoader.Instance != null)
        {
            this.fadingRedColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CMN_COLOR_56);

        }

        // Cursor and all marks start hidden. Refresh below then shows the new mark again if the
        // item calls for it.
        cursor.enabled  = false;
        newMark.enabled = false;
        setMark.enabled = false;
        setMaterialMark.enabled = false;

        defaultDepth        = Icon.depth;
        defaultPosition     = Icon.transform.localPosition;

        if (IconDataLoader.Instance != null)
        {
            // The collider is given the item icon size, but only when that loader exists.
            GetComponent<BoxCollider>().size = IconDataLoader.Instance.GetIconSize(e_IconType.Item, MulId.Zero);
        }

        // onDrag fires on every move. Only the first event after a release runs the start step, so
        // depth is raised and the panel pushed once per drag.
        onDragHandler = (go, delta) => {
            if( isDraggable == false ) return;

            if(isDragging == false) {
                OnDragStartInternal();
                isDragging = true;
            }

            OnDragInternal();
        };
        UIEventListener.Get(gameObject).onDrag += onDragHandler;

        // A touch up with no drag before it does nothing here.
        onDragEndHandler = go => {
            if(isDragging == true) {
                OnDragEndInternal();
                isDragging = false;
            }
        };
        UIClickListener.Get(gameObject).onUp += onDragEndHandler;

        Refresh();
    }

    // Iconの見た目をドラックを開始した時用に変える
    private void OnDragStartInternal()
    {
        Icon.depth = MOSTTOP_DEPTH;
        // Paired with PopParentPanel in OnDragEndInternal or ResetDraggingSlotPosition.
        Icon.PushParentPanel();
    }

    // アイコンをドラッグ中の見た目の変更
    private void OnDragInternal()
    {
        // The position is rebuilt from the touch's total delta on every event rather than added
        // up. The delta is scaled by the root's pixelSizeAdjustment, and z is then moved by -15.
        Icon.transform.localPosition = UICamera.currentTouch.totalDelta * Root.pixelSizeAdjustment;
        Icon.transform.localPosition += Vector3.back * 15;
    }

    // アイコンをドラッグ終了時用
    private void OnDragEndInternal()
    {
        Icon.PopParentPanel();
        ResetIconPosition();
    }

    protected void Start()
    {

    }

    /// <summary>
    /// With no item it blanks the icon, hides the frame, marks and attribute, and turns off the red
    /// fade. With an item it sets icon, rarity, frame grade, new mark and attribute. Set marks and
    /// FadingRed are left as they were.
    /// </summary>
    private void Refresh()
    {
        if (null == Item)
        {
            Icon.IconId             = null;
            Icon.atlas              = null;
            // A null grade makes ItemSlotFrame hide both frame sprites.
            slotFrame.Grade = null;

            attributeMark.Hide();
            newMark.enabled         = false;
            setMark.enabled         = false;
            setMaterialMark.enabled = false;

            this.FadingRed          = false;
        }
        else
        {
            Icon.IconType   = e_IconType.Item;
            Icon.IconId     = Item.SrcData.IconId;
            RarityIcon.enabled = true;
            RarityIcon.Rarity = (e_ItemGrade)Item.Grade;
            slotFrame.Grade = (e_ItemGrade)Item.Grade;

            newMark.enabled = VisibleNewMark && Item.IsNew;
            attributeMark.Display(Item.SrcData);
        }
    }

    public void CheckEquipableItem()
    {
        if(Item != null)
        {
            // Example: cost 1200 gives Equipable false, which turns FadingRed on. Nothing changes
            // when there is no item.
            Equipable = Item.SrcData.Cost < costMax;
            FadingRed = !Equipable;
        }
    }

    // 新規獲得マークは非表示にする
    public void ConfirmItem()
    {
        newMark.enabled = false;
        if (Item != null)
        {
            Item.IsNew = false;
            // Clears the flag locally, then sends a confirmation that carries the item's UniqueId.
            CGmClCli.Instance.sendGmsvConfirmedItem(new GmsvConfirmedItem() { m_uid = Item.UniqueId});
        }
    }

    public void Select()
    {
        cursor.enabled = true;

        // Selecting always confirms, so the new mark disappears as soon as a slot is chosen.
        ConfirmItem();
    }

    public void ResetIconPosition()
    {
        Icon.depth                  = defaultDepth;
        Icon.transform.localPosition = defaultPosition;
    }

    protected void OnDisable()
    {
        ResetDraggingSlotPosition();
    }

    /// <summary>
    /// Does nothing unless a drag is in progress. The panel is popped only while the object is
    /// active in the hierarchy, as it may not be when called from OnDisable.
    /// </summary>
    public void ResetDraggingSlotPosition() {
        if (isDragging == true) {
            ResetIconPosition();
            if (gameObject.activeInHierarchy) {
                Icon.PopParentPanel();
            }
            isDragging = false;
        }
    }

    public void ApplyCommodity(t_Commodity commodity)
    {
        // Writes the backing field, not Item, so the change hook fires only once, at the end,
        // after the commodity is drawn.
        item = null;
        Refresh();

        Icon.IconId = CommodityIcon.GetIconId(commodity);
        Icon.IconType = CommodityIcon.GetIconType(commodity);

        // Equip commodities show their grade and the attribute of the item source found by
        // commodityId. Any other category gets a Common frame, no rarity and no attribute mark.
        if (commodity.category == e_CommodityCategory.Equip)
        {
            RarityIcon.enabled = true;
            RarityIcon.Rarity = commodity.grade;
            slotFrame.Grade = commodity.grade;
            attributeMark.Display(ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId)));
        }
        else
            {
            RarityIcon.enabled = false;
            slotFrame.Grade = e_ItemGrade.Common;
            attributeMark.Hide();
            }

        newMark.enabled = false;

        onChangeItem();
    }

    /// <summary>
    /// Changes only the rarity display and frame; the item itself is not touched.
    /// </summary>
    public void ChangeRarity(e_ItemGrade grade)
    {
        RarityIcon.Rarity = grade;
        slotFrame.Grade = grade;
    }
}

// 所持アイテムのフレーム。
// プラスのものはプラスのフレームになる
public sealed class ItemSlotFrame
{
    /// <summary>
    /// Owns no state except the grade; each Grade assignment redraws the two sprites at once.
    /// </summary>
    public ItemSlotFrame(UISlicedSprite frame, UISlicedSprite frame_plus)
    {
        this.frame = frame;
        this.frame_plus = frame_plus;
    }

    /// <summary>
    /// Write-only. A null value hides the frame, and any grade draws it.
    /// </summary>
    public e_ItemGrade? Grade { set { grade = value; Refresh(); } }

    void Refresh()
    {
        if (grade == null) DrawBlankFrame();
        else DrawFrame();
    }

    void DrawFrame()
    {
        this.frame.color = ItemRarityUtility.itemGradeColor(this.grade);
        // Both sprites get the same grade color, and exactly one is enabled, chosen by IsPlus.
        this.frame.enabled = ! ItemRarityUtility.IsPlus(this.grade.Value);
        this.frame_plus.color        = ItemRarityUtility.itemGradeColor(this.grade);
        this.frame_plus.enabled      = ItemRarityUtility.IsPlus(this.grade.Value);
    }

    void DrawBlankFrame()
    {
        this.frame.enabled       = false;
        this.frame_plus.enabled  = false;
    }

    UISlicedSprite frame;
    UISlicedSprite frame_plus;
    e_ItemGrade? grade;
}
