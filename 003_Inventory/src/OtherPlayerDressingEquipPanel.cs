/*
 * Shows another player's dressing equipment in five fixed slots and tints the hand slots red when
 * their item does not match the player's main equipment. Awake builds the slot list and hooks each
 * slot's click to the shared selection handler, so it must run before RefreshIcons. RefreshIcons
 * empties every slot, gives it a blank placeholder icon, places each item by slot number, then
 * checks the hand slots. A click deselects the previous slot, selects the new one, raises
 * OnClickItemSlot and plays a sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class OtherPlayerDressingEquipPanel : MonoBehaviour
{
    [SerializeField] private ItemSlot headSlot = null;
    [SerializeField] private ItemSlot rightHandSlot = null;
    [SerializeField] private ItemSlot leftHandSlot = null;
    [SerializeField] private ItemSlot topsSlot = null;
    [SerializeField] private ItemSlot bottomsSlot = null;
    private List<ItemSlot> slots; // スロット表示順依存なので、ドラッグ＆ドロップ対象のスロットを追加したら必ず下記最後尾に追加してください
    
    private ItemSlot _selectedItemSlot;

    /// <summary>
    /// Keys are indexes into slots, so they must follow the order Awake builds the list: 0 is
    /// headSlot, 1 rightHandSlot and so on. Each value picks the blank icon for that slot.
    /// </summary>
    private Dictionary<ValueWrapper<int>, e_EquipType> slotType = new Dictionary<ValueWrapper<int>, e_EquipType>() {
        { 0, e_EquipType.Head        },
        { 1, e_EquipType.RHand      },
        { 2, e_EquipType.LHand      },
        { 3, e_EquipType.UBody  },
        { 4, e_EquipType.LBody  },
    };

    /// <summary>
    /// Starts with an empty handler, so raising the event needs no null check.
    /// </summary>
    public event Action<ItemSlot> OnClickItemSlot = s => { };

    void Awake() {
        slots = new List<ItemSlot>() {
            headSlot,
            rightHandSlot,
            leftHandSlot,
            topsSlot,
            bottomsSlot,
        };

        slots.ForEach(slot => {
            UIClickListener.Get(slot.gameObject).onClick += _ =>
            {
                OnChangedSelectedSlot(slot);
            };
        });
    }

    void OnEnable() {
        // Clears the highlight when the panel is shown again but keeps the reference, so the next
        // click still deselects it.
        if (null != _selectedItemSlot) {
            _selectedItemSlot.Deselect();
        }
    }

    public void RefreshIcons(Dictionary<ValueWrapper<int>, ItemInstance> items, EquippingItems equippingItems) {
        // スロットを更新
        slots.ForEach(slot => {
            slot.Item = null;
            slot.Active = false;
        });

        // スロットの空アイコンを作成
        slotType.ForEach(pair => {
            // A slot without an "icon" child keeps its old placeholder and is not made
            // undraggable.
            var sprite = slots[pair.Key].FindChildAs<UIIconSprite>("icon");
            var id = IconIdData.FindBlankIconId(pair.Value);
            if (null == sprite) {
                return;
            }
            sprite.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, id);
            sprite.FallbackSpriteName = id.ToString();
            slots[pair.Key].isDraggable = false;
        });

        // スロット表示
        foreach (KeyValuePair<ValueWrapper<int>, ItemInstance> pair in items) {
            // SlotNo is used directly as a list index, so items must carry 0 to 4; any other value
            // throws.
            var slot = slots[pair.Value.SlotNo];
            slot.Item = pair.Value;
            slot.Active = true;
        }

        // 不適切装備をグレーアウト
        FadeNoEffectivelyDressingEquipmentIcon(equippingItems);
    }

    private void FadeNoEffectivelyDressingEquipmentIcon(EquippingItems equippingItems)
    {
        var mainRightHand = equippingItems.FindByEquippedPosition(e_EquipType.RHand);
        var mainLeftHand = equippingItems.FindByEquippedPosition(e_EquipType.LHand);

        FadeNoEffectivelyDressingRightHandIcon(mainRightHand);
        FadeNoEffectivelyDressingLeftHandIcon(mainLeftHand);
    }

    /// <summary>
    /// The right hand turns red when it holds an item and the main right-hand item is missing or
    /// has a different weapon type. An empty slot has its tint cleared.
    /// </summary>
    private void FadeNoEffectivelyDressingRightHandIcon(ItemInstance mainRightHand)
    {
        if (rightHandSlot != null)
        {
            if (rightHandSlot.Item != null && rightHandSlot.Item.SrcData != null)
            {
                if (mainRightHand != null && mainRightHand.SrcData != null)
                {
                    var sameWeaponType = mainRightHand.SrcData.WeaponType == rightHandSlot.Item.SrcData.WeaponType;
                    rightHandSlot.FadingRed = !sameWeaponType;
                }
                else
                {
                    rightHandSlot.FadingRed = true;
                }
            }
            else
            {
                rightHandSlot.FadingRed = false;
            }
        }
    }

    private void FadeNoEffectivelyDressingLeftHandIcon(ItemInstance mainLeftHand)
    {
        if (leftHandSlot != null)
        {
            if (leftHandSlot.Item != null && leftHandSlot.Item.SrcData != null)
            {
                if (mainLeftHand != null && mainLeftHand.SrcData != null)
                {
                    var sameWeaponType = mainLeftHand.SrcData.WeaponType == leftHandSlot.Item.SrcData.WeaponType;
                    var sameCategory = mainLeftHand.SrcData.Category == leftHandSlot.Item.SrcData.Category;
                    // A different category tints red whatever the weapon type. With the same
                    // category, the tint follows weapon type, so only a match on both clears it.
                    leftHandSlot.FadingRed = !sameCategory ? true : !sameWeaponType;
                }
                else
                {
                    leftHandSlot.FadingRed = true;
                }
            }
            else
            {
                leftHandSlot.FadingRed = false;
            }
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

        // Raised after the selection field is updated, so handlers see the new slot as selected.
        OnClickItemSlot(itemSlot);

        SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
    }
}
