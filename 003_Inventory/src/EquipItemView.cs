/*
 * Shows a character's equipment in a grid of fifteen slot instances that are created once and
 * reused across four pages. Page 1 lays out the main equipment at fixed slot positions, and pages
 * 2 to 4 each show three sub-equipment types in rows of five slots. Each page change or refresh
 * first blanks all slots with SetEmpty and then refills them for that page, so no slot keeps data
 * from the previous page. Selection is remembered per page, and clicks, drags and page moves go
 * through SelectSlot or the pager handler so listeners get OnSelectItemSlot, OnDoubleClickItemSlot
 * and OnPageChange. Set marks and red fading come from the two checker events when they have
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

/// <summary>
///     装備品一式を表示する機構
/// </summary>
class EquipItemView : MonoBehaviour
{
    public delegate ItemSlot.e_SetType CheckSetTypeCallBack(ItemSlot slot);
    public delegate bool IsFadingRedSlotCallBack(ItemSlot slot);

    /// <summary>
    /// Values are pager.Now minus one, so page 1 is Main and pages 2 to 4 are Sub1 to Sub3;
    /// subTypes is indexed by pager.Now minus two.
    /// </summary>
    private enum PageName : int
    {
        Main = 0,
        Sub1 = 1,
        Sub2 = 2,
        Sub3 = 3,
    }

    /// <summary>
    /// Three rows of five: sub pages use slots 5*i to 5*i+3 of row i, and the main page uses the
    /// nine positions listed in mainTypes.
    /// </summary>
    private static readonly int SlotNum = 15;

    [SerializeField]
    private ItemSlot slotPrefab;

    [SerializeField]
    private Pager pager;

    [SerializeField]
    private OrderedGrid grid;

    private EquippingItemData mainEquipments;
    private SubEquipmentHolder subEquipments;
    private List<ValueWrapper<int>> slotNoList = new List<ValueWrapper<int>>();
    /// <summary>
    /// Slot index to equipment type on the main page; positions not listed here (2, 3, 4, 8, 9, 14)
    /// stay empty there. SortSlotNo and the two-handed case search this map in reverse, by value.
    /// </summary>
    private Dictionary<ValueWrapper<int>, e_EquipType> mainTypes = new Dictionary<ValueWrapper<int>, e_EquipType>() {
        { 0, e_EquipType.RHand },
        { 1, e_EquipType.LHand },
        { 5, e_EquipType.Ring },
        { 6, e_EquipType.Necklace },
        { 7, e_EquipType.UBody },
        { 10, e_EquipType.Head },
        { 11, e_EquipType.Wrist },
        { 12, e_EquipType.LBody },
        { 13, e_EquipType.Belt }
    };
    /// <summary>
    /// One list per sub page, in row order: entry i of a list fills the row starting at slot 5*i.
    /// </summary>
    private List<List<e_EquipType>> subTypes = new List<List<e_EquipType>>() {
        new List<e_EquipType>() { e_EquipType.RHand, e_EquipType.LHand, e_EquipType.Head },
        new List<e_EquipType>() { e_EquipType.Wrist, e_EquipType.LBody, e_EquipType.Belt },
        new List<e_EquipType>() { e_EquipType.Ring, e_EquipType.Necklace, e_EquipType.UBody },
    };
    private UnlockedSlotList unlockedSlots;
    /// <summary>
    /// Keyed by page so each page keeps its own selected slot even though the same ItemSlot objects
    /// are reused on every page.
    /// </summary>
    private Dictionary<ValueWrapper<PageName>, ItemSlot> selectedSlotsList = new Dictionary<ValueWrapper<PageName>, ItemSlot>();

    /// <summary>
    /// These are multicast events with return values, so when several handlers are attached only
    /// the last one's result is used.
    /// </summary>
    public event IsFadingRedSlotCallBack FadingRedSlotChecker;
    public event CheckSetTypeCallBack ItemSlotSetTypeChecker;

    /// <summary>
    /// Initialised with empty delegates so they can be invoked without a null check.
    /// </summary>
    public Action<ItemSlot> OnSelectItemSlot = delegate { };
    public Action<ItemSlot> OnPageChange = delegate { };

    public Action<ItemSlot> OnDoubleClickItemSlot = delegate { };

    /// <summary>
    ///     ItemSlot 一覧(未加工)
    /// </summary>
    public List<ItemSlot> slots { get; private set; }

    /// <summary>
    ///     現在表示しているページ
    /// </summary>
    private PageName nowPage { get { return (PageName)(pager.Now - 1); } }

    /// <summary>
    ///     現在表示しているページで選択しているスロット
    /// </summary>
    private ItemSlot currentSelectedSlot
    {
        get { return selectedSlotsList.GetOrDefault(nowPage); }
        set { selectedSlotsList[nowPage] = value; }
    }

    /// <summary>
    ///     現在表示しているページで選択しているスロット
    /// </summary>
    public ItemSlot CurrentSelectedSlot
    {
        get { return currentSelectedSlot; }
    }

    private void Awake()
    {
        mainEquipments = mainEquipments.FindOrCreateGlobalGameObject("EquippedItemData");

        // Sub-equipment data and unlock state come only from the own player; without one these
        // fields are left unset.
        var player = CharManager.Instance ? CharManager.Instance.OwnPlayer : null;
        if (player != null)
        {
            subEquipments = player.SubEquipments;
            unlockedSlots = player.UnlockedSlotList;
        }

        // Each slot's SlotNo is its creation index, and CompareToSlotNo later orders the grid
        // children by it.
        for (int i = 0; i < SlotNum; i++)
        {
            var slot = slotPrefab.InstantiateAsChildOf(grid.gameObject);
            slot.SlotNo = i;

            //押したスロットの情報を取ります
            UIClickListener.Get(slot.gameObject).onClick += OnSelectSlot;
            UIEventListener.Get(slot.gameObject).onDrag += OnDragSlot;
        }

        // Every index lookup below, such as slots[pair.Key] or slots[5 * i + place], assumes this
        // list is in SlotNo order.
        slots = grid.transform.GetComponentsInChildren<ItemSlot>().ToList();
    }

    private void Start()
    {
        //今まで表示していたアイテムスロットの位置合わせをします
        grid.comparer = CompareToSlotNo;
        grid.Reposition();

        SetPagerEvent();

        SetEmpty();

        //ソートを実行し、情報をフィールドに保存しておきます
        SortSlotNo(mainEquipments.Equipments.Values);

        //「main」のパージに装備品一覧を指定します
        SetMainEquipments(mainEquipments.Equipments.Values);
    }

    /// <summary>
    ///     ドラッグ中のスロットのものが存在するか
    /// </summary>
    /// <returns></returns>
    public bool IsExistDraggingSlot()
    {
        // The pager callbacks check this and skip their work while any slot is being dragged.
        return slots.Any(x => x.isDragging);
    }

    /// <summary>
    ///     アイテムデータを最新のものに更新する
    /// </summary>
    public void RefreshItemData()
    {
        //今まで表示していたものを破棄します
        SetEmpty();

        /* ページ内容を更新 */
        //Main?
        if (nowPage == PageName.Main)
        {
            SetMainEquipments(mainEquipments.Equipments.Values);
        }
        //Sub?
        else
        {
            //Holderは定期的に新規作成されているので、同じ参照を使っているとバグる(アイテムスロットの変更を受け取らない)
            //なので、他の装備品を購入したりしたときに毎回作り直している
            var player = CharManager.Instance ? CharManager.Instance.OwnPlayer : null;
            if (player != null)
            {
                subEquipments = player.SubEquipments;
            }
            // pager.Now 2 to 4 maps to subTypes index 0 to 2, so Now 3 shows Wrist, LBody and
            // Belt.
            SetSubEquipments(subTypes[pager.Now - 2]);
        }

        // Selections on every page are dropped, because the refilled slots may now hold different
        // items.
        ClearSelectedSlots();
    }

    /// <summary>
    ///     選択されているスロットをクリアする
    ///     現在(もしくは過去に)装備品が表示されていた回数分、実行されます。
    /// </summary>
    public void ClearSelectedSlots()
    {
        //現在選択されているスロットの分だけ表示/非表示をしておきます
        foreach (var keyValue in selectedSlotsList)
        {
            if (null != keyValue.Value)
            {
                keyValue.Value.Deselect();
            }
        }

        if (selectedSlotsList.Count() > 0)
        {
            selectedSlotsList.Clear();
        }
    }

    /// <summary>
    ///     「ItemSlot」の表示を変更する
    /// </summary>
    public void RefreshNowOpenPageItemSlotStatus()
    {
        //赤字にするか、表示にセット系の印のを表示するかなど
        foreach (var s in slots)
        {
            //セットをもっているか
            if (ItemSlotSetTypeChecker != null)
            {
                // Runs over all fifteen slots, including ones emptied by SetEmpty, so the checkers
                // also receive slots whose Item is null.
                s.SetType = ItemSlotSetTypeChecker(s);
            }
            else
            {
                s.SetType = ItemSlot.e_SetType.None;
            }

            //赤字のフォント?に変更するか
            if (FadingRedSlotChecker != null)
            {
                s.FadingRed = FadingRedSlotChecker(s);
            }
            else
            {
                s.FadingRed = false;
            }
        }
    }

    /// <summary>
    ///     「ItemSlot」のdeselectを実行し、現在選択されている「ItemSlot」を再度selectを実行する
    /// </summary>
    private void RefreshSelectedSlots()
    {
        //状態をリフレッシュします
        foreach (var s in slots)
        {
            // Every slot is deselected first because a highlight on a shared ItemSlot may belong
            // to another page's selection.
            s.Deselect();
        }

        //以前押されていたスロットがあったら
        if (null != currentSelectedSlot)
        {
            currentSelectedSlot.Select();
        }
    }

    /// <summary>
    ///     「ItemSlot」を選択する
    /// </summary>
    /// <param name="slot">選択する「ItemSlot」</param>
    private void SelectSlot(ItemSlot slot)
    {
        if (null == slot)
        {
            return;
        }

        // Reselecting the slot that is already selected does nothing and raises no
        // OnSelectItemSlot.
        if (currentSelectedSlot == slot)
        {
            return;
        }

        //以前押されていたスロットがあったら
        if (null != currentSelectedSlot)
        {
            currentSelectedSlot.Deselect();
        }

        //押された情報を保存しておきます
        currentSelectedSlot = slot;
        currentSelectedSlot.Select();
        OnSelectItemSlot.Invoke(currentSelectedSlot);
    }

    /// <summary>
    ///     スロットを押したときのイベント
    /// </summary>
    /// <param name="go">押したスロット</param>
    private void OnSelectSlot(GameObject go)
    {
        var thisSlot = go.GetComponent<ItemSlot>();

        //データがセットされているかチェック
        if (null == thisSlot)
        {
            return;
        }
        // Inactive (empty) or locked slots ignore clicks entirely, including the click sound.
        if (!thisSlot.Active || thisSlot.Lock)
        {
            return;
        }

        //すでに押しているものを二度以上押したとき
        if (null != currentSelectedSlot &&
            currentSelectedSlot == thisSlot)
        {
            // A click on the slot already selected on this page counts as a double click; it does
            // not reselect or raise OnSelectItemSlot.
            OnDoubleClickItemSlot(thisSlot);
        }
        //押した場合
        else
        {
            SelectSlot(thisSlot);
        }

        //クリック音再生
        SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
    }

    /// <summary>
    ///     スロットをドラッグしたときのイベント
    /// </summary>
    /// <param name="go">押したスロット</param>
    /// <param name="delta"></param>
    private void OnDragSlot(GameObject go, Vector2 delta)
    {
        var thisSlot = go.GetComponent<ItemSlot>();

        //データがセットされているかチェック
        if (null == thisSlot)
        {
            return;
        }
        if (!thisSlot.Active || thisSlot.Lock)
        {
            return;
        }

        // Dragging only selects: unlike a click, it never counts as a double click and plays no
        // sound.
        SelectSlot(thisSlot);
    }

    /// <summary>
    ///     「UIGrid」から自動並び替え実行時に、比較するメソッドです
    /// </summary>
    /// <param name="x">Transform</param>
    /// <param name="y">Transform</param>
    /// <returns>比較結果</returns>
    private int CompareToSlotNo(Transform x, Transform y)
    {
        if (null == x || null == y)
        {
            return 1;
        }

        var slotX = x.GetComponent<ItemSlot>();
        var slotY = y.GetComponent<ItemSlot>();

        if (null == slotX || null == slotY)
        {
            return 1;
        }

        // Grid children are ordered by SlotNo, so slot 3 comes before slot 11; a null or non-slot
        // transform compares as greater.
        return slotX.SlotNo.CompareTo(slotY.SlotNo);
    }

    /// <summary>
    ///     装備品のスロットナンバーをソートする
    /// </summary>
    /// <param name="equipments">装備品一覧</param>
    private void SortSlotNo(IEnumerable<ItemInstance> equipments)
    {
        //装備品一覧からEquipTypeを取得してslotNoのリストを作ります
        slotNoList.Clear();
        List<e_EquipType> slotTypeList = new List<e_EquipType>();
        foreach (var item in equipments)
        {
            // e_EquipType is used as a bit flag with item.SlotNo as its bit index: SlotNo 4 gives
            // the type whose value is 16.
            slotTypeList.Add((e_EquipType)(1 << item.SlotNo));
        }

        //EquipTypeに対応したslotNoを割り出して、フィールドに保存しておいた変数_slotNoListにAddしていきます。
        foreach (var equipType in slotTypeList)
        {
            // A reverse lookup in mainTypes gives the grid slot for that type, so slotNoList ends
            // up parallel to the order in which equipments was enumerated.
            var pair = mainTypes.FirstOrDefault(x => x.Value == equipType);

            slotNoList.Add(pair.Key);
        }
    }

    /// <summary>
    ///     「main」のパージに装備品一覧を指定します
    /// </summary>
    /// <param name="equipments">装備品一覧</param>
    private void SetMainEquipments(IEnumerable<ItemInstance> equipments)
    {
        //先ずは一式読み込み低位アイコンを指定する
        foreach (var pair in mainTypes)
        {
            // Every mapped main slot gets the blank icon for its type first, so a slot with no
            // equipment still shows what belongs there.
            var slot = slots[pair.Key];
            slot.isDraggable = false;

            //低位アイコンIdを取得して指定
            SetDefaultIcon(slot, IconIdData.FindBlankIconId(pair.Value));
        }

        SortSlotNo(equipments);

        int i = 0;
        foreach (var equipment in equipments)
        {
            //該当するスロットNoを参考に適応させていく
            var slot = slots[slotNoList[i]];

            //スロットを上書きします
            slot.Item = equipment;
            // Only filled slots become active and draggable; SetDefaultIcon above turned dragging
            // off for the rest.
            slot.Active = slot.isDraggable = true;

            //セット装備品か
            if (ItemSlotSetTypeChecker != null)
            {
                slot.SetType = ItemSlotSetTypeChecker(slot);
            }
            else
            {
                slot.SetType = ItemSlot.e_SetType.None;
            }

            //赤字のフォント?装備可能か否か
            if (FadingRedSlotChecker != null)
            {
                slot.FadingRed = FadingRedSlotChecker(slot);
            }
            else
            {
                slot.FadingRed = false;
            }

            //両手武器か
            if (equipment.SrcData.IsTwoHandedWeapon)
            {
                //武器の次に入れます(普段シールドが入れるスロット)
                var two = mainTypes.FirstOrDefault(x => x.Value == e_EquipType.LHand).Key;

                // A two-handed weapon is mirrored into the left-hand slot (index 1) with the same
                // item and flags, so both slots show and select the same item.
                var swordSlot = slots[two];

                //情報を全てもたせます
                swordSlot.Item = equipment;
                swordSlot.Active = true;
                swordSlot.SetType = slot.SetType;
                swordSlot.isDraggable = slot.isDraggable;
                swordSlot.FadingRed = slot.FadingRed;
            }

            i++;
        }
    }

    /// <summary>
    ///     「sub」それぞれのパージに装備品一覧を指定します
    /// </summary>
    /// <param name="types">装備品の種類一覧</param>
    private void SetSubEquipments(List<e_EquipType> types)
    {
        //サブ装備品一式
        IEnumerable<KeyValuePair<ValueWrapper<e_EquipType>, List<SubEquipment>>> equipments = subEquipments.Equipments.Where(x => types.Any(y => (e_EquipType)x.Key == y));

        //パージはこんなかんじ
        //[0, 1, 2]
        //(0, 5, 10) 最初から順番に渡して、「int slotNo = 5 * 番目数」 を計算してスロットに当てはめる
        foreach (int i in Enumerable.Range(0, 3))
        {
            //「main」から5の倍数進めた分を含めてちょうど5個の配列がページごとの一番最初にすべき変数
            int slotNo = 5 * i;
            // Row i starts at slot 5*i; on Sub1, i = 2 is Head in slots 10 to 13.
            var type = types[i];

            //装備品の種類から低位アイコンIdを見つけだす
            MulId lowId = IconIdData.FindBlankIconId(type);

            //アイコン失敗したとき用にデフォルトアイコンをセット
            foreach (int j in Enumerable.Range(slotNo, 4))
            {
                // Range(slotNo, 4) covers the first four slots of the row; the fifth (4, 9 or 14)
                // stays blank from SetEmpty.
                SetDefaultIcon(slots[j], lowId);

                if (j != slotNo + 4)
                {
                    // Lock follows the unlock state of place j - slotNo (0 to 3) in the row, so a
                    // place that is not yet unlocked refuses clicks and drags.
                    slots[j].Lock = !unlockedSlots.IsFinishedAnimation((SubSlotPlace)j - slotNo);
                }
            }
            
            //その装備に対する情報をセットしていく
            var pair = equipments.FirstOrDefault(x => (e_EquipType)x.Key == type);

            //セットするものがなかったら次へ
            if (null == pair.Value)
            {
                // A type with no entries keeps only the blank icons and lock states in its row.
                continue;
            }

            //装備品の回数分
            foreach (var subEquipment in pair.Value)
            {
                // Each item goes to the row start plus its Place: on Sub2, a Belt item with Place
                // 1 lands in slots[11].
                int num = 5 * i;

                //フィールドのパージ分+「slots[]」が指定する値(つまり、アイテムスロットが配置されている場所)
                //結局数が大きくなる、装備品がセットされているアイテムスロットを「slots[]」で指定する必要がある
                var itemSlot = slots[num + (int)subEquipment.Place];
                itemSlot.Item = subEquipment.Item;
                itemSlot.Active = itemSlot.isDraggable = true;

                //セット装備品か
                if (ItemSlotSetTypeChecker != null)
                {
                    itemSlot.SetType = ItemSlotSetTypeChecker(itemSlot);
                }
                else
                {
                    itemSlot.SetType = ItemSlot.e_SetType.None;
                }

                //赤字のフォント?装備可能か否か
                if (FadingRedSlotChecker != null)
                {
                    itemSlot.FadingRed = FadingRedSlotChecker(itemSlot);
                }
                else
                {
                    itemSlot.FadingRed = false;
                }
            }
        }
    }

    /// <summary>
    ///     アイテムスロットをすべて空要素にする
    /// </summary>
    private void SetEmpty()
    {
        foreach (var s in slots)
        {
            s.Item = null;

            // Lock is reset too, so the sub-page locks are recomputed on every fill.
            s.Lock = s.isDraggable = s.Active = s.FadingRed = false;
            s.SetType = ItemSlot.e_SetType.None;
        }
    }

    /// <summary>
    ///     低位アイコンIdをアイテムスロットに設定する
    /// </summary>
    /// <param name="s">低位アイコンをセットされるアイテムスロット</param>
    /// <param name="id">低位アイコンのId</param>
    private void SetDefaultIcon(ItemSlot s, MulId id)
    {
        // Only the fallback icon is set here, for when the item's own icon cannot be shown;
        // dragging stays off until a filled slot turns it back on.
        s.Icon.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, id);
        s.Icon.FallbackSpriteName = id.ToString();

        s.isDraggable = false;
    }

    /// <summary>
    ///     ページ(パージ)関連のイベントを登録する
    /// </summary>
    private void SetPagerEvent()
    {
        //ページの表記方法を指定します
        pager.OnUpdateCounter = (counter =>
        {
            //ドラッグ中はする気をなくす
            if (IsExistDraggingSlot())
            {
                // While a slot is being dragged, the counter text is left as it was.
                return;
            }

            //mainだったとき
            if (pager.Now == 1)
            {
                counter.Text = GemMessageData.MainEquipment;
            }
            //表表示する方法
            else
            {
                // Sub pages are numbered from one: Now 3 of Max 4 shows the sub label followed by
                // 2/3.
                counter.Text = string.Format("{0} {1}/{2}",
                    GemMessageData.SubEquipment,
                    pager.Now - 1,
                    pager.Max - 1);
            }
        });

        // Shared by back and next moves; count is the 1-based page number, so 1 is main and 2 to 4
        // index subTypes from 0.
        Action<int> pageChangeEvent =
            (count) =>
            {
                //ドラッグ中はする気をなくす
                if (IsExistDraggingSlot())
                {
                    return;
                }

                //今まで表示していたアイテムスロットのアイコンを取ります
                SetEmpty();

                //Main?
                if ((count - 1) == 0)
                {
                    SetMainEquipments(mainEquipments.Equipments.Values);
                }
                //Sub?
                else
                {
                    SetSubEquipments(subTypes[count - 2]);
                }

                // Restores the highlight remembered for the new page before reporting that slot
                // through OnPageChange.
                RefreshSelectedSlots();
                OnPageChange(currentSelectedSlot);
            };

        pager.OnMoveBack += pageChangeEvent;
        pager.OnMoveNext += pageChangeEvent;
    }
}
