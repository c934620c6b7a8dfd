/*
 * Shows another player's equipment in slots that are rebuilt from a slot table on every refresh.
 * RefreshIcons recreates the slots and maps each item to a slot number through its equip-type bit.
 * It then gives the mapped slots blank icons, fills them, mirrors two-handed weapons into the
 * right-hand slot and hides slots outside the mapping. slotNoList carries the slot numbers from
 * SortEquipItemSlotNo to the fill loop, so the two must run in that order. Clicks go through one
 * handler that tracks the selected slot and raises OnClickItemSlot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class OtherPlayerEquipmentPanel : IItemSlotTableBase<ItemSlot> {
    [SerializeField] private GameObject slotTable = null;
    private ItemSlot _selectedItemSlot;
    private List<ValueWrapper<int>> slotNoList = new List<ValueWrapper<int>>();

    /// <summary>
    /// Keys are slot numbers, used both as indexes into slots and as SlotNo values. Values are the
    /// equip types matched against the bit built from each item key.
    /// </summary>
    private Dictionary<ValueWrapper<int>, e_EquipType> slotType = new Dictionary<ValueWrapper<int>, e_EquipType>() {
        { 5,  e_EquipType.RHand      },
        { 6,  e_EquipType.LHand      },
        { 10, e_EquipType.Head        },
        { 11, e_EquipType.UBody  },
        { 12, e_EquipType.LBody  },
        { 15, e_EquipType.Ring       },
        { 16, e_EquipType.Necklace       },
        { 17, e_EquipType.Wrist },
        { 18, e_EquipType.Belt        }
    };

    public event Action<ItemSlot> OnClickItemSlot = s => { };

    void OnEnable() {
        if (null != _selectedItemSlot) {
            _selectedItemSlot.Deselect();
        }
    }

    public void RefreshIcons(Dictionary<ValueWrapper<int>, ItemInstance> items) {
        // スロットを作成
        CreateItemSlots();
        // 装備すべきスロット位置順に並び替える
        SortEquipItemSlotNo(items);

        // スロットを更新
        slots.ForEach(slot => {
            slot.Item = null;
            slot.Active = false;
        });

        // スロットの空アイコンを作成
        slotType.ForEach(pair => {
            var sprite = slots[pair.Key].FindChildAs<UIIconSprite>("icon");
            var id = IconIdData.FindBlankIconId(pair.Value);
            if (null == sprite) {
                return;
            }
            sprite.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, id);
            sprite.FallbackSpriteName = id.ToString();
            slots[pair.Key].isDraggable = false;
        });

        // index walks slotNoList in step with items; both follow the same key enumeration order.
        int index = 0;
        // スロット表示
        foreach (KeyValuePair<ValueWrapper<int>, ItemInstance> pair in items) {
            var slot = slots[slotNoList[index]];
            slot.Item = pair.Value;
            slot.Active = true;

            // A two-handed weapon is also shown in the right-hand slot, number 5, besides its own
            // slot.
            if (pair.Value.SrcData.IsTwoHandedWeapon) {
                var weaponKey = slotType.FirstOrDefault(x => x.Value == e_EquipType.RHand).Key;

                var weaponSlot = slots[weaponKey];
                weaponSlot.Item = pair.Value;
                weaponSlot.Active = true;
            }
            index++;
        }

        // 表示していないスロットポジションを非表示
        foreach (ItemSlot slot in slots) {
            // Slots from the table whose number is not 5, 6, 10 to 12 or 15 to 18 are deactivated.
            if (!slotType.Keys.Contains((ValueWrapper<int>)slot.SlotNo)) {
                slot.gameObject.SetActive(false);
            }
        }
    }

    // リモートプレイヤーの装備情報は、装備情報のみなのでスロット順でソートする必要がある
    private void SortEquipItemSlotNo(Dictionary<ValueWrapper<int>, ItemInstance> items) {
        slotNoList.Clear();
        var orderedEquipTypeList = new List<e_EquipType>();
        // 装備情報がスロットIndex順に来ないため、装備スロットIndex順に装備poを処理しないと表示順がずれる。
        // 簡易実装として、スロットTypeのビットシフトIndex、装備スロットTypeのビットシフトIndexが一致する前提で装備登録順をソートする
        items.Keys.ForEach(key => {
            // Each item key is taken as a bit position: key 3 becomes the equip type whose value
            // is 8. The lookup below finds a slot only if that type appears in slotType.
            orderedEquipTypeList.Add((e_EquipType)(1 << key));
        });

        // 装備スロットIndexを昇順であらためて処理していく
        orderedEquipTypeList.ForEach(type => {
            var slotPair = slotType.FirstOrDefault(pair => pair.Value == type);
            slotNoList.Add(slotPair.Key);
        });
    }

    protected void CreateItemSlots()
    {
        // Old slot objects are destroyed and the list cleared, so repeated refreshes do not stack
        // slots. Each new slot gets its number, position, name and click handler from the table
        // data.
        foreach (var s in slots)
        {
            Destroy(s.gameObject);
        }
        slots.Clear();

        foreach (var data in GetSlotTableData())
        {
            int slotNo = data.Item1;
            Vector3 posOffset = data.Item2;
            var slot = slotPrefab.InstantiateAsChildOf(slotTable);
            slot.name = string.Format("{0}{1}", typeof(ItemSlot).Name, slotNo);
            slot.SlotNo = slotNo;
            slot.transform.localPosition = posOffset;
            slot.RemovePanel();
            UIClickListener.Get(slot.gameObject).onClick += _ =>
            {
                OnChangedSelectedSlot(slot);
            };
            slots.Add(slot);
        }
    }

    private void OnChangedSelectedSlot(ItemSlot itemSlot)
    {
        // 前回選択されていたスロットの選択状態を解除
        if (null != _selectedItemSlot)
        {
            _selectedItemSlot.Deselect();
        }

        // 選択状態に
        if (null != itemSlot)
        {
            itemSlot.Select();
        }
        // 見失わないよう記憶
        _selectedItemSlot = itemSlot;

        OnClickItemSlot(itemSlot);

        SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
    }
}
