/*
 * An inventory slot bound to an ItemInstance that adds click, double-click, drag and drop handling
 * on top of ItemIconSlot. Drag and drop are turned on through UpdateParts with EnableDrag,
 * EnableScrollDrag and EnableDrop. A dragged slot registers itself with MainScene's
 * DraggingHolder, and the slot it is dropped on takes it from there and raises OnDrop. While a
 * drag is active, the icon sprite follows the touch on a pushed parent panel, and the end of the
 * drag puts everything back. Clicking a slot or ending a drag on it clears the item's "new" mark.
 */
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(ClickNotification))]
public class ItemInstanceSlot : ItemIconSlot
{
    #region Event
    public event System.Action<ItemInstanceSlot> OnClickItemSlot = (ItemInstanceSlot slot) => { };
    public event System.Action<ItemInstanceSlot> OnDoubleClickItemSlot = (ItemInstanceSlot slot) => { };
    public event System.Action<ItemInstanceSlot, ItemInstanceSlot> OnDrop = (ItemInstanceSlot dropped, ItemInstanceSlot dragging) => { };
    #endregion

    #region Member
    ClickNotification clickNotice;
    ItemInstance item;
    /// <summary>
    /// EnableDrag: dragging starts without the horizontal threshold.
    /// </summary>
    bool isDrag;
    /// <summary>
    /// EnableScrollDrag: the slot sits in a scroll view, so vertical motion scrolls it and only a
    /// horizontal pull starts a drag.
    /// </summary>
    bool isScrollDrag;
    bool isDrop;
    /// <summary>
    /// Cleared once a gesture is taken as a scroll and set again when the touch ends, so one touch
    /// can't turn from a scroll into a drag.
    /// </summary>
    bool isDraggable = true;
    /// <summary>
    /// True from the moment the slot is pushed to DraggingHolder until OnDragEndInternal undoes it.
    /// </summary>
    bool isDragging;
    public ItemInstance Item
    {
        get { return item; }
    }
    UIEventListener.VectorDelegate onDragHandler;
    UIClickListener.VoidDelegate onDragEndHandler;
    UIDragPanelContents _dragContents;
    UIDragPanelContents dragContents
    {
        get
        {
            if (_dragContents == null) _dragContents = GetComponent<UIDragPanelContents>();
            return _dragContents;
        }
    }

    UIRoot root;
    UIRoot Root
    {
        get
        {
            // Looked up once and cached; the scale factor turns touch pixels into UI units while
            // dragging.
            root = root ?? NGUITools.FindInParents<UIRoot>(gameObject);
            return root;
        }
    }
    #endregion

    #region override
    protected override void Awake()
    {
        UnityExtensions.RemovePanel(gameObject);

        clickNotice = GetComponent<ClickNotification>();
        clickNotice.OnClick += OnClickIcon;
        clickNotice.OnDoubleClick += OnDoubleClickIcon;
        UIEventListener.Get(gameObject).onDrop = OnDropIcon;
        onDragHandler = OnDragInternal;
        // The handlers are kept in fields so that OnDestroy removes the same delegate instances it
        // added here.
        UIEventListener.Get(gameObject).onDrag += onDragHandler;
        onDragEndHandler = OnDragEndInternal;
        UIClickListener.Get(gameObject).onUp += onDragEndHandler;
    }

    void OnDestroy()
    {
        clickNotice.OnClick -= OnClickIcon;
        clickNotice.OnDoubleClick -= OnDoubleClickIcon;
        UIEventListener.Get(gameObject).onDrag -= onDragHandler;
        UIClickListener.Get(gameObject).onUp -= onDragEndHandler;
        UIEventListener.Get(gameObject).onDrop -= OnDropIcon;
    }

    protected override void OnClickIcon()
    {
        // isClick comes from ItemIconSlot; when it is off, clicks are ignored completely,
        // including the sound and the new-mark reset.
        if (!isClick) return;
        OnClickItemSlot(this);
        SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
        if (item == null) return;
        if (!item.IsNew) return;
        item.IsNew = false;
        UpdateParts(false, Parts.NewIcon);
    }

    void OnDoubleClickIcon()
    {
        if (!isClick) return;
        OnDoubleClickItemSlot(this);
    }
    #endregion

    #region Drag&Drop
    void OnDropIcon(GameObject a, GameObject __)
    {
        // A drop counts only when this slot accepts drops and a drag is in progress; popping takes
        // the dragged slot out of the holder, so it is delivered once.
        if (!isDrop) return;
        var holder = MainScene.Instance.DraggingHolder;
        if (!holder.Dragging) return;
        // The first argument is the target slot and the second is the slot that was dragged onto
        // it.
        OnDrop(this, holder.PopDraggingSlot());
    }

    void OnDragInternal()
    {
        // totalDelta is the movement since the touch began, not since the previous event, so the
        // thresholds below apply to the whole gesture.
        var touchDelta = UICamera.currentTouch.totalDelta;
        if (isDragging)
        {
            // The icon follows the finger relative to its slot and is pulled 15 units toward the
            // camera so it draws over neighbouring slots.
            iconSprite.transform.localPosition = touchDelta * Root.pixelSizeAdjustment;
            iconSprite.transform.localPosition += Vector3.back * 15.0f;
        }
        if (isDragging) return;
        // Example with scroll drag on: a total delta of (10, 40) exceeds 30 vertically, so the
        // gesture becomes a scroll for the rest of this touch. A delta of (35, 5) passes both
        // checks and starts a drag.
        if (System.Math.Abs(touchDelta.y) > 30.0f && isScrollDrag)
        {
            isDraggable = false;
            return;
        }
        // Short horizontal movement, or a gesture already taken as a scroll, starts a drag only
        // when EnableDrag is set.
        if (System.Math.Abs(touchDelta.x) < 30.0f || !isDraggable)
        {
            if (!isDrag) return;
        }
        // The scroll view's drag contents are turned off so the list does not move under the
        // dragged icon.
        if (isScrollDrag) dragContents.enabled = false;
        isDragging = true;
        iconSprite.PushParentPanel();
        MainScene.Instance.DraggingHolder.PushDraggingSlot(this);
    }

    void OnDragEndInternal()
    {
        // Safe to call at any time; it does nothing unless a drag is active, which lets Refresh,
        // Reset and UpdateParts call it unconditionally.
        if (!isDragging) return;
        MainScene.Instance.DraggingHolder.Reset();
        iconSprite.PopParentPanel();
        iconSprite.transform.localPosition = Vector3.back;
        isDragging = false;

        // Reads isScrollDrag before UpdateParts changes it, so turning scroll drag off in the
        // middle of a drag still re-enables the scroll contents.
        if (isScrollDrag) dragContents.enabled = true;

        if (item == null) return;
        if (!item.IsNew) return;
        item.IsNew = false;
        UpdateParts(false, Parts.NewIcon);
    }
    #endregion

    #region API
    public void SetData(ItemInstance item, params Parts[] parts)
    {
        this.item = item;
        // A null item empties the slot entirely through Reset instead of building icon info.
        if (item == null)
        {
            Reset();
            return;
        }
        SetData(new SlotIconInfo(this.item), parts);
    }

    public override void Refresh(SlotIconInfo info)
    {
        // Any drag in progress is cancelled before the icon is redrawn, so the sprite is back in
        // its own panel.
        OnDragEndInternal();
        base.Refresh(info);
    }

    public override void UpdateParts(Parts parts, bool enabled)
    {
        switch (parts)
        {
            case Parts.EnableDrag:
                isDrag = enabled;
                break;

            case Parts.EnableScrollDrag:
                // The drag is ended before the flag changes, so OnDragEndInternal still sees
                // scroll drag enabled and restores the scroll contents.
                if (!enabled && isDragging) OnDragEndInternal();
                isScrollDrag = enabled;
                break;

            case Parts.EnableDrop:
                isDrop = enabled;
                break;
        }
        base.UpdateParts(parts, enabled);
    }

    public override void Reset()
    {
        item = null;
        OnDragEndInternal();
        // Resets the shared holder even when this slot was not the one dragging.
        MainScene.Instance.DraggingHolder.Reset();
        isDrag = false;
        isScrollDrag = false;
        isDrop = false;
        isDraggable = true;
        isDragging = false;
        base.Reset();
    }

    #endregion

    void OnDragInternal(GameObject go, Vector2 delta)
    {
        // With drag and scroll drag both disabled, touch movement and release are ignored; the
        // overloads without parameters do the actual work.
        if (!isDrag && !isScrollDrag) return;
        if (!isDraggable) return;
        OnDragInternal();
    }

    void OnDragEndInternal(GameObject go)
    {
        if (!isDrag && !isScrollDrag) return;
        // The release re-arms dragging for the next touch after a gesture was taken as a scroll.
        isDraggable = true;
        OnDragEndInternal();
    }

}
