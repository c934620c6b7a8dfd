/*
 * Keeps the items currently equipped in a map keyed by unique item id, and answers lookups by id,
 * slot number and equip-type bit mask. OnSync replaces the whole set from server data, while
 * UpdateItem adds or overwrites single entries; every change calls the ChangedItems listeners.
 * Equip types are bit flags, and a slot number is the index of a flag bit, which links slot
 * queries to type queries. FindRelativeItemList combines these queries to pick the equipped items
 * that a new item would displace.
 */
using System.Collections.Generic;
using System;
using System.Linq;

using SolteRex;

public class EquippingItems
{
    Dictionary<ValueWrapper<ulong>, ItemInstance> equippingItems = new Dictionary<ValueWrapper<ulong>, ItemInstance>();

    Action _onChangedItems = () => { };
    public event Action ChangedItems
    {
        add{_onChangedItems += value;}
        remove{_onChangedItems -= value;}
    }

    // slotNoをキーに扱うように変換したものを返す。
    public Dictionary<ValueWrapper<int>, ItemInstance> Equipments
    {
        get
        {
            // Slot numbers must be unique among equipped items, because ToDictionary throws when
            // two items share a key.
            return equippingItems
                .Select(pair=>pair.Value)
                .ToDictionary(item=>new ValueWrapper<int>(item.SlotNo));
        }
    }

    // EquippingItem一覧をサーバから与えられるt_ItemDataリストから変換したものを返す。
    public void OnSync(t_ItemData[] data)
    {
        // Clearing first drops any item that is missing from the new data. Each rebuilt item is
        // marked not new, and listeners get a single notification after the loop.
        equippingItems.Clear ();

        foreach (var item in
                data
                .Select(itemData=>new ItemInstance(itemData))
                .ToList())
        {
            item.IsNew = false;
            equippingItems[item.UniqueId] = item;
        }

        _onChangedItems ();
    }

    public ItemInstance Find(ulong itemUid)
    {
        // The indexer throws KeyNotFoundException for an unknown id, so call Exists first when the
        // item may be absent.
        return equippingItems[itemUid];
    }

    public ItemInstance FindBySlotNo(int slotNo)
    {
        return equippingItems.Values.FirstOrDefault(x=>x.SlotNo == slotNo);
    }

    public ItemInstance FindByEquipType(e_EquipType eType)
    {
        // Matches an item that shares any flag bit with eType and returns the first hit in
        // dictionary order, or null if none matches.
        return equippingItems.Values.FirstOrDefault(x=> (x.EquipType & (int)eType) != 0);
    }

    public ItemInstance FindByEquippedPosition(e_EquipType eType)
    {
        // MEMO: eTypeに対してequipedする場所にある装備品(TwoHandedWeaponは両方バレを許可)

        var position = EquipType2SlotNo(eType);
        return FindBySlotNoForView(position);
    }

    public List<ItemInstance> FindListByEquipType(e_EquipType eType)
    {
        return
            equippingItems.Values.Where(x=>x!=null && ((x.EquipType & (int)eType) != 0)).ToList();
    }

    public bool Exists(ulong itemUid)
    {
        return equippingItems.ContainsKey(itemUid);
    }

    public bool Exists(ItemInstance item)
    {
        return equippingItems.ContainsValue(item);
    }

    public List<ItemInstance> FindRelativeItemList(ItemInstance newEquipItem, int equipSlotNo)
    {
        // 装備部位数の変動なく、装備変更する場合、equipSlotNoは-1でもよい。
        // ex. 指輪の変更、装備部位の編成が異なる場合、equipSlotNo=1/2を指定すること

        // 両手武器なら既に装備されている武器を全部返す
        if(newEquipItem.SrcData.IsTwoHandedWeapon)
        {
            return FindListByEquipType(e_EquipType.TwoHand);
        }
        else if(newEquipItem.SrcData.IsOneHandedWeapon)
        {
            // Holds the equipped items with any TwoHand bit set. A two-handed weapon among them is
            // displaced on its own. Otherwise, any non-shield of a different dual-weapon type
            // displaces the whole list. If neither applies, the slot rules below decide.
            var equippedWeapon = FindListByEquipType(e_EquipType.TwoHand);

            // 両手武器が装備されていればそれを返す
            var w = equippedWeapon.Find(x=>x.SrcData.IsTwoHandedWeapon);
            if(w != null)
            {
                return new List<ItemInstance>{w};
            }

            // 片手剣の場合は、盾でなく、双剣種が違うものがすでに装備されていれば
            // 装備中の武器を全部返す
            foreach(var i in equippedWeapon)
            {
                if(i.SrcData.IsShield == false &&
                   newEquipItem.SrcData.DualWeaponType != i.SrcData.DualWeaponType)
                {
                    return equippedWeapon;
                }
            }
        }

        // ドロップ対象スロットがあればそいつを
        if(equipSlotNo != -1)
        {
            // 指輪など複数装備可能なアイテムタイプに対して
            // equipSlotNoを指定した場合はそのスロット番号の装備物を返す
            var result = new List<ItemInstance>();
            var item = FindBySlotNo(equipSlotNo);
            if(item != null)
            {
                result.Add(item);
            }
            return result;
        }

        // その他アクセやアーマーの場合は、該当の装備部位にあるものを返す
        var resultOthers = new List<ItemInstance>();
        var itemOthers = this.FindByEquipType((e_EquipType)newEquipItem.EquipType);
        if(itemOthers != null)
        {
            resultOthers.Add(itemOthers);
        }
        return resultOthers;
    }

    // スロット番号→アイテム
    // スロット番号がEquipType.weaponである場合で両手武器の場合に
    // ステータスへの反映を行いやすいように検索する
    public ItemInstance FindBySlotNoForView(int slotNo)
    {
        // Turns the slot index back into its flag bit, so slot 3 gives 8. When that bit lies in
        // the TwoHand mask, an equipped two-handed weapon is returned for the slot whatever its
        // own SlotNo.
        var eTypeOnSlotNo = 1 << slotNo;

        if((eTypeOnSlotNo & (int)(e_EquipType.TwoHand)) != 0)
        {
            var w = equippingItems.Values.FirstOrDefault(x=>x.SrcData.IsTwoHandedWeapon);
            if(w != null)
            {
                return w;
            }
        }

        return FindBySlotNo(slotNo);
    }

    // itemが所持していないものだった場合は登録し、所持しているならば
    // 情報の更新を行う
    public void UpdateItem(t_ItemData itemData)
    {
        // DoUpdateItem already notifies listeners, so they fire twice for a single item.
        DoUpdateItem(itemData);
        _onChangedItems();
    }

    /// <summary>
    /// Listeners fire once for each entry inside DoUpdateItem and once more after the loop.
    /// </summary>
    public void UpdateItem(IEnumerable<t_ItemData> itemDatum)
    {
        foreach(var itemData in itemDatum)
        {
            DoUpdateItem(itemData);
        }

        _onChangedItems();
    }

    public void DoUpdateItem(t_ItemData itemData)
    {
        // The entry is replaced by a fresh instance rather than modified. Unlike OnSync, IsNew is
        // left as the constructor sets it.
        var item = new ItemInstance(itemData);
        equippingItems[item.UniqueId] = item;
        _onChangedItems();
    }

    public bool IsHaveTwoHandedWeapon
    {
        get
        {
            return equippingItems.Values.Any(x=>x.SrcData.IsTwoHandedWeapon);
        }
    }

    public bool IsDualWielding
    {
        get
        {
            return equippingItems.Values.Where(x=>x.SrcData.IsOneHandedWeapon).Count() >= 2;
        }
    }

    public static int EquipType2SlotNo(e_EquipType eType)
    {
        // Returns the index of the lowest set bit, so a value of 6 (bits 1 and 2) gives 1. A value
        // of 0 sets no bit and throws.
        for (int i = 0;i < 32; i++)
        {
            if( ((int)eType & (1 << i)) != 0)
            {
                return i;
            }
        }

        throw new Exception("e_EquipType is NotFound");
    }
}
