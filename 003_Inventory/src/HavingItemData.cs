/*
 * Keeps the client's copy of the items the player holds, keyed by unique id, in step with the game
 * server. Awake attaches the sync-reply handler, Start asks for a full sync, and OnSync rebuilds
 * the whole dictionary from the reply and stores the bag capacity. Later single or batch updates
 * and removals change entries in place and raise ChangedItems so listeners can refresh. The
 * category lists and bag dictionaries are computed from the dictionary on each read, never stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolteRex;
using UnityEngine;

public sealed class HavingItemData : MonoBehaviour
{
    /// <summary>
    /// 所持アイテムの情報
    /// </summary>
    Dictionary<ValueWrapper<ulong>, ItemInstance> havingItems
        = new Dictionary<ValueWrapper<ulong>, ItemInstance>();

    /// <summary>
    /// アイテム受信通知
    /// </summary>
    public event Action ChangedItems = () => { };

    /// <summary>
    /// 有効な通番が含まれる所持アイテム一覧
    /// </summary>
    public IEnumerable<ItemInstance> HavingItem => havingItems.Values.AsEnumerable();

    /// <summary>
    /// A lazy filter: each enumeration reads the dictionary as it is at that moment, so adding or
    /// removing items while enumerating will fail.
    /// </summary>
    public IEnumerable<ItemInstance> WeaponsAsList
        => havingItems.Values.Where(item => item.SrcData.IsWeapon);

    public IEnumerable<ItemInstance> ArmorsAsList
        => havingItems.Values.Where(item => item.SrcData.IsArmor);

    public IEnumerable<ItemInstance> AccessoriesAsList
        => havingItems.Values.Where(item => item.SrcData.IsAccessory);

    public IEnumerable<ItemInstance> MaterialsAsList
        => havingItems.Values.Where(item => item.SrcData.IsMaterial);

    /// <summary>
    /// Only the five bag box types map to a category; any other type returns null. Each category
    /// dictionary is rebuilt on every call, numbering the matching items 0, 1, 2… in dictionary
    /// order. For example, three weapons among five items get keys 0 to 2. A key is therefore a
    /// position in the bag, not an item id, and stays valid only until the next change.
    /// </summary>
    public Dictionary<ValueWrapper<int>, ItemInstance> BagItems(e_ItemBoxType type)
    {
        switch (type)
        {
            case e_ItemBoxType.BagWeapon: return Weapons;
            case e_ItemBoxType.BagArmor: return Armors;
            case e_ItemBoxType.BagGem: return Gems;
            case e_ItemBoxType.BagAccessory: return Accessories;
            case e_ItemBoxType.BagMaterial: return Materials;
        }

        return null;
    }

    /// <summary>
    /// 諸々武器
    /// </summary>
    public Dictionary<ValueWrapper<int>, ItemInstance> Weapons => havingItems.Select(pair => pair.Value)
        .Where(item => item.SrcData.IsWeapon)
        .Select((item, index) => new KeyValuePair<int, ItemInstance>(index, item))
        .ToDictionary(pair => new ValueWrapper<int>(pair.Key), pair => pair.Value);

    /// <summary>
    /// 諸々防具
    /// </summary>
    public Dictionary<ValueWrapper<int>, ItemInstance> Armors => havingItems.Select(pair => pair.Value)
        .Where(item => item.SrcData.IsArmor)
        .Select((item, index) => new KeyValuePair<int, ItemInstance>(index, item))
        .ToDictionary(pair => new ValueWrapper<int>(pair.Key), pair => pair.Value);

    /// <summary>
    /// 諸々宝石
    /// </summary>
    public Dictionary<ValueWrapper<int>, ItemInstance> Gems => havingItems.Select(pair => pair.Value)
        .Where(item => item.SrcData.IsGem)
        .Select((item, index) => new KeyValuePair<int, ItemInstance>(index, item))
        .ToDictionary(pair => new ValueWrapper<int>(pair.Key), pair => pair.Value);

    /// <summary>
    /// 諸々装飾品
    /// </summary>
    public Dictionary<ValueWrapper<int>, ItemInstance> Accessories => havingItems.Select(pair => pair.Value)
        .Where(item => item.SrcData.IsAccessory)
        .Select((item, index) => new KeyValuePair<int, ItemInstance>(index, item))
        .ToDictionary(pair => new ValueWrapper<int>(pair.Key), pair => pair.Value);

    /// <summary>
    /// 諸々素材
    /// </summary>
    public Dictionary<ValueWrapper<int>, ItemInstance> Materials => havingItems.Select(pair => pair.Value)
        .Where(item => item.SrcData.IsMaterial)
        .Select((item, index) => new KeyValuePair<int, ItemInstance>(index, item))
        .ToDictionary(pair => new ValueWrapper<int>(pair.Key), pair => pair.Value);

    /// <summary>
    /// Runs before Start, so the handler is attached before the sync request goes out and the reply
    /// cannot be missed.
    /// </summary>
    void Awake()
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplySyncHavingItems += OnSync;
    }

    void Start()
    {
        // Asks the server for the full held-item list; the answer arrives through OnSync.
        var send = new GmsvRequestSyncHavingItems();
        CGmClCli.Instance.sendGmsvRequestSyncHavingItems(send);
    }

    /// <summary>
    /// Detaches from the shared client so a later reply does not call into a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvReplySyncHavingItems -= OnSync;
    }

    void OnSync(GmsvReplySyncHavingItems param)
    {
        // The reply carries the complete list, so clearing first drops any item the server no
        // longer reports.
        havingItems.Clear();

        var itemList = param.itemDataList.Select(itemData => new ItemInstance(itemData)).ToList();
        foreach (var item in itemList)
        {
            // Add throws if the reply lists the same unique id twice.
            havingItems.Add(item.UniqueId, item);
        }

        // インベントリ容量更新
        Capacity = param.capacity;

        // フラグで通知
        ChangedItems();
    }

    /// <summary>
    /// 指定したユニークIDのアイテム情報
    /// </summary>
    /// <param name="itemUid">ユニークID</param>
    /// <returns>アイテム情報</returns>
    public ItemInstance Find(ulong itemUid) => havingItems[itemUid];

    /// <summary>
    /// 指定したユニークIDのアイテム情報の集合
    /// </summary>
    /// <param name="itemUids">ユニークIDの集合</param>
    /// <returns>複数指定したアイテム情報の集合</returns>
    public ReadOnlyCollection<ItemInstance> FindRange(List<ulong> itemUids)
        => havingItems.Where(pair => itemUids.Contains(pair.Key)).Select(pair => pair.Value).ToList().AsReadOnly();

    /// <summary>
    /// 所持確認
    /// </summary>
    /// <param name="itemUid">ユニークID</param>
    /// <returns>正：所持、負：未所持</returns>
    public bool Exists(ulong itemUid) => havingItems.ContainsKey(itemUid);

    /// <summary>
    /// 所持確認
    /// </summary>
    /// <param name="item">所持されているか否か検証するアイテム</param>
    /// <returns>正：所持、負：未所持</returns>
    public bool Exists(ItemInstance item) => havingItems.ContainsValue(item);

    /// <summary>
    /// アイテム更新
    /// </summary>
    /// <param name="itemData">更新アイテムデータ</param>
    public void UpdateItem(t_ItemData itemData)
    {
        // DoUpdateItem already raises ChangedItems, so a single update notifies listeners twice.
        DoUpdateItem(itemData);

        ChangedItems();
    }

    public void UpdateItem(IEnumerable<t_ItemData> itemDatum)
    {
        // Each item raises ChangedItems inside DoUpdateItem, then once more after the loop.
        foreach (var itemData in itemDatum)
        {
            DoUpdateItem(itemData);
        }

        ChangedItems();
    }

    void DoUpdateItem(t_ItemData itemData)
    {
        var item = new ItemInstance(itemData);
        // Indexer assignment inserts a new id or replaces the existing entry with a fresh
        // instance. Old references held elsewhere no longer match Exists(ItemInstance).
        havingItems[item.UniqueId] = item;

        ChangedItems();
    }

    /// <summary>
    /// アイテム破棄
    /// </summary>
    /// <param name="itemUid">破棄したアイテムのユニークID</param>
    public void RemoveItem(ulong itemUid)
    {
        DoRemoveItem(itemUid);

        ChangedItems();
    }

    public void RemoveItem(IEnumerable<ulong> itemUids)
    {
        foreach (var itemUid in itemUids)
        {
            // Ids that are not held are skipped without error, and the event is still raised.
            DoRemoveItem(itemUid);
        }

        ChangedItems();
    }

    void DoRemoveItem(ulong itemUid)
    {
        havingItems.Remove(itemUid);
    }

    /// <summary>
    /// A stored capacity of 0 means not yet known. The getter then loads the default bag capacity
    /// from common parameters and caches it in the static field. A later sync overwrites that value
    /// with the server's.
    /// </summary>
    public uint InventoryCapacity
    {
        get
        {
            if (0 == Capacity)
            {
                Capacity = (uint)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.DEFALUT_BAG_CAPACITY);
            }

            return Capacity;
        }

        set { Capacity = value; }
    }

    /// <summary>
    /// Reads the raw static Capacity rather than InventoryCapacity, so it sees only the value a
    /// sync or an earlier getter call has stored, and it is true only on an exact match.
    /// </summary>
    public bool IsFilledWeapon => Weapons.Count == Capacity;

    public bool IsFilledArmor => Armors.Count == Capacity;

    /// <summary>
    /// Static, so every instance shares one capacity; 0 stands for unset.
    /// </summary>
    public static uint Capacity = 0;
}
