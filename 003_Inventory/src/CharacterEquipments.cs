/*
 * Holds a character's items in four dictionaries keyed by unique id: weapons, armors, accessories
 * and materials. The constructor sorts items by their source data flags, while Add, Remove and
 * GetItems pick the dictionary by the item's box type. Slot numbers live on the items themselves:
 * BySlotNo builds a sorted view from them, GetMinSlotNo finds a free number in such a view, and
 * ReplaceSlotNo and SwapSlotNo rewrite them. ConvertEquipmentLocation flattens all four boxes into
 * location records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public sealed class CharacterEquipments {

  public CharacterEquipments(IEnumerable<ItemInstance> items) {
    // ToDictionary throws ArgumentException on a repeated UniqueId. An item with several flags set
    // lands in several dictionaries, and one with none is dropped.
    Weapons = items.Where(x => x.SrcData.IsWeapon).ToDictionary(k => k.UniqueId, v => v);
    Armors = items.Where(x => x.SrcData.IsArmor).ToDictionary(k => k.UniqueId, v => v);
    Accessories = items.Where(x => x.SrcData.IsAccessory).ToDictionary(k => k.UniqueId, v => v);
    Materials = items.Where(x => x.SrcData.IsMaterial).ToDictionary(k => k.UniqueId, v => v);
  }

  public Dictionary<UInt64, ItemInstance> Weapons {
    get;
    set;
  }

  public Dictionary<UInt64, ItemInstance> Armors {
    get;
    set;
  }

  public Dictionary<UInt64, ItemInstance> Accessories {
    get;
    set;
  }

  public Dictionary<UInt64, ItemInstance> Materials {
    get;
    set;
  }

  public Dictionary<UInt64, ItemInstance> GetItems(e_ItemBoxType type) {
    switch (type) {
      case e_ItemBoxType.BagWeapon:
        return Weapons;
      case e_ItemBoxType.BagArmor:
        return Armors;
      case e_ItemBoxType.BagAccessory:
        return Accessories;
      case e_ItemBoxType.BagMaterial:
        return Materials;
    }
    // Box types other than the four bag types return null.
    return null;
  }

  public void SetItems(e_ItemBoxType type, Dictionary<UInt64, ItemInstance> items) {
    switch (type) {
      case e_ItemBoxType.BagWeapon:
        Weapons = items;
        return;
      case e_ItemBoxType.BagArmor:
        Armors = items;
        return;
      case e_ItemBoxType.BagAccessory:
        Accessories = items;
        return;
      case e_ItemBoxType.BagMaterial:
        Materials = items;
        return;
    }
  }

  public void Add(ItemInstance equipment) {
    if (equipment == null)
      return;
    // Dictionary.Add throws ArgumentException if this id is already present in the box.
    GetItems(equipment.SrcData.BoxType).Add(equipment.UniqueId, equipment);
  }

  public void Remove(ItemInstance equipment) {
    if (equipment == null)
      return;
    GetItems(equipment.SrcData.BoxType).Remove(equipment.UniqueId);
  }

  public int GetMinSlotNo(SortedDictionary<ValueWrapper<int>, ItemInstance> equipments) {
    SortedDictionary<ValueWrapper<int>, ItemInstance>.KeyCollection keys = equipments.Keys;
    if (!keys.Any())
      return 0;
    // Last is the largest key under the sorted dictionary's ordering, cast to int through
    // ValueWrapper's conversion.
    int last = (int)keys.Last();
    // Scans 0 to last-1 for the lowest unused number. Keys 0,1,3 give 2, keys 1 give 0, and keys
    // 0,1,2 leave no gap, so the result is 3.
    foreach (int i in Enumerable.Range(0, last)) {
      int current = i;
      if (!keys.Any(k => k.Value == current))
        return current;
    }
    return last + 1;
  }

  /// <summary>
  /// The box's items keyed by their SlotNo, for the storage slot views.
  /// </summary>
  public static SortedDictionary<ValueWrapper<int>, ItemInstance> BySlotNo(Dictionary<UInt64, ItemInstance> items) {
    // ToDictionary throws ArgumentException if two items share a SlotNo.
    return new SortedDictionary<ValueWrapper<int>, ItemInstance>(items.Values.ToDictionary(x => (ValueWrapper<int>)x.SlotNo));
  }

  /// <summary>
  /// Moves the item to an empty slot number.
  /// </summary>
  public void ReplaceSlotNo(int slotNo, ItemInstance item) {
    // Only the item's SlotNo changes, and this method does not check that slotNo is free.
    item.SlotNo = slotNo;
  }

  /// <summary>
  /// Exchanges the slot numbers of two items.
  /// </summary>
  public void SwapSlotNo(ItemInstance a, ItemInstance b) {
    var no = a.SlotNo;
    a.SlotNo = b.SlotNo;
    b.SlotNo = no;
  }

  public ItemInstance Find(UInt64 uid) {
    // Boxes are searched in a fixed order: weapons, armors, accessories, then materials, with null
    // if the id is in none.
    if (Weapons.ContainsKey(uid))
      return Weapons[uid];
    if (Armors.ContainsKey(uid))
      return Armors[uid];
    if (Accessories.ContainsKey(uid))
      return Accessories[uid];
    return Materials.ContainsKey(uid) ? Materials[uid] : null;
  }

  public IEnumerable<EquipmentLocation> ConvertEquipmentLocation() {
    return ConvertLocation(Weapons).Concat(ConvertLocation(Armors)).Concat(ConvertLocation(Accessories)).Concat(ConvertLocation(Materials));
  }

  private IEnumerable<EquipmentLocation> ConvertLocation(Dictionary<UInt64, ItemInstance> items) {
    // slotNo is the item's position in the dictionary's enumeration, counted from 0 within each
    // box, not its SlotNo property.
    return items.Select((x, index) => new EquipmentLocation() {
      boxType = x.Value.SrcData.BoxType,
      itemUID = x.Value.UniqueId,
      slotNo = index
    });
  }
}
