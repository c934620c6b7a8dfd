/*
 * Shows the player's equipped items in a fixed list of UI slots, turns slot clicks and drops into
 * callbacks, and checks equip, swap and remove requests before sending them to the game server.
 * Awake caches the shared equipment data and wires the slot events. OnEnable and OnDisable hook
 * the slot refresh onto that data's change event. Refresh fills the slots in enum order, stepping
 * over TwoHand, and then puts a TwoHand item into slot 3. The EquipRequest overloads apply the
 * hand and weapon rules and then either open a message dialog or call Equip. Equip sends the
 * request and pushes the darken overlay, which the server response handler pops.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Inventory
{
    public class MainEquipmentTable : MonoBehaviour
    {
        /// <summary>
        /// Slot positions matter: Initialize, Refresh and ConvertSlotEquipType all index this list
        /// by position in equipTypeList order without TwoHand, and slot 3 is also used to show a
        /// TwoHand item.
        /// </summary>
        [SerializeField]
        private List<ItemInstanceSlot> equipTableObjects = new List<ItemInstanceSlot>();
        [SerializeField]
        private StatusInfo equipStatusInfo;
        [SerializeField]
        private GameObject openDetailStatusButton;
        [SerializeField]
        private DetailStatusWindow detailStatusWindowPrefab = default;
        [SerializeField]
        private DualWieldingConfirmDialog dualWieldingDialog = default;

        /// <summary>
        /// These start as no-op lambdas so they can be invoked without a null check. Because they
        /// are public fields, assigning one replaces the handler instead of adding to it.
        /// </summary>
        public Action<ItemInstanceSlot> OnClickMainEquipmentIcon = slot => { };
        public Action<ItemInstanceSlot> OnDoubleClickMainEquipmentIcon = slot => { };
        public Action<ItemInstanceSlot, ItemInstanceSlot> OnDrop = (dropped, dragging) => { };
        public Action OnUpdateBattlePower = () => { };

        private EquippingItemData equippingItemData;
        /// <summary>
        /// Returns the same object as equippingItemData, under the name as spelled.
        /// </summary>
        public EquippingItemData EquippintItemData => equippingItemData;

        /// <summary>
        /// Kept balanced across a round trip: Equip pushes once and OnResponseEquipItemResult pops
        /// once.
        /// </summary>
        private DarkenStack darken;

        /// <summary>
        /// Enum.GetValues returns values sorted by their underlying value, so this order, built
        /// once for all instances, fixes which slot index stands for which equip type.
        /// </summary>
        private static List<e_EquipType> equipTypeList = Enum.GetValues(typeof(e_EquipType)).OfType<e_EquipType>().ToList();

        private void Awake()
        {
            // MainScene and COwnPlayerData instances must already exist when Awake runs.
            darken = MainScene.Instance.Darken;
            equippingItemData = COwnPlayerData.Instance.EquippingItemData;

            // OnDestroy removes exactly these three handlers.
            equipTableObjects.ForEach(icon =>
            {
                icon.OnClickItemSlot += IconClick;
                icon.OnDoubleClickItemSlot += IconDoubleClick;
                icon.OnDrop += IconDrop;
            });

            // Only the detail button setup follows, so without a prefab the button simply gets no
            // click handler.
            if (detailStatusWindowPrefab == null) return;
            // Each click creates a new window. A local z of -150 places it in front of its
            // siblings under the anchor.
            UIClickListener.Get(openDetailStatusButton).onClick = _ =>
            {
                var window = detailStatusWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
                window.transform.localPosition = Vector3.back * 150;
                window.SetUpStatusMode();
            };
        }

        void OnEnable()
        {
            // Drawing before subscribing means the current equipment shows at once, and later
            // changes redraw through the event.
            Refresh(equippingItemData.Equipments);
            equippingItemData.ChangedItems += Refresh;

            if (equipStatusInfo == null) return;
            EquippintItemData.ChangedItems += equipStatusInfo.Refresh;
        }

        void OnDisable()
        {
            // Mirrors OnEnable so a disabled table stops redrawing on equipment changes.
            equippingItemData.ChangedItems -= Refresh;

            if (equipStatusInfo == null) return;
            EquippintItemData.ChangedItems -= equipStatusInfo.Refresh;
        }

        private void OnDestroy()
        {
            equipTableObjects.ForEach(icon =>
            {
                icon.OnClickItemSlot -= IconClick;
                icon.OnDoubleClickItemSlot -= IconDoubleClick;
                icon.OnDrop -= IconDrop;
            });
        }

        /// <summary>
        /// Puts a blank icon for its type into each slot, then lets Refresh draw the equipped items
        /// over them. The Parts array holds one default enum value.
        /// </summary>
        public void Initialize()
        {
            var idx = 0;
            foreach (var type in equipTypeList)
            {
                // TwoHand (both hands) has no slot here, so idx does not advance for it. The slot list
                // then holds one fewer entry than the enum.
                if (type == e_EquipType.TwoHand) continue; // EquipTable用スキップリスト

                // Throws if the list holds fewer slots than there are non-TwoHand equip types.
                var icon = equipTableObjects[idx];
                icon.SetData(new SlotIconInfo(IconIdData.FindBlankIconId(type)), new ItemIconSlot.Parts[1]);

                ++idx;
            }

            Refresh(equippingItemData.Equipments);
        }

        /// <summary>
        /// Empty slots are skipped. Every filled slot shows or hides its lock part according to its
        /// item's IsLocked.
        /// </summary>
        public void RefreshLockIcon()
        {
            equipTableObjects.ForEach(x =>
            {
                if (x.Item == null) return;
                x.UpdateParts(x.Item.IsLocked, ItemIconSlot.Parts.ItemLockIcon);
            });
        }

        public void Refresh()
        {
            // Reloads the data if Refresh is called before Awake has cached it.
            if (equippingItemData == null)
            {
                equippingItemData = COwnPlayerData.Instance.EquippingItemData;
            }
            Refresh(equippingItemData.Equipments);
            if (equipStatusInfo == null) return;
            equipStatusInfo.Refresh();
        }

        /// <summary>
        /// 装備品の外見更新
        /// </summary>
        private void Refresh(Dictionary<ValueWrapper<int>, ItemInstance> equipments)
        {
            var idx = 0;
            foreach (var type in equipTypeList)
            {
                if (type == e_EquipType.TwoHand) continue; // EquipTable用スキップリスト

                var icon = equipTableObjects[idx];
                // Each slot is reset before its data is set again, so nothing from the previous
                // item carries over.
                icon.Reset();
                // The dictionary is looked up by the slot index, not by the enum value. This only
                // matches equip positions while the slots before TwoHand are the only
                // ones read this way.
                if (equipments.ContainsKey((ValueWrapper<int>)idx))
                {
                    icon.SetData(
                        equipments[(ValueWrapper<int>)idx],
                        ItemIconSlot.Parts.RarityFrame,
                        ItemIconSlot.Parts.EnableClick,
                        ItemIconSlot.Parts.EnableDrag,
                        ItemIconSlot.Parts.EnableDrop);
                }
                else
                {
                    // Empty slots get click and drop but no drag, so they accept items but cannot
                    // be dragged from.
                    icon.SetData(
                        new SlotIconInfo(IconIdData.FindBlankIconId(type)),
                        ItemIconSlot.Parts.EnableClick,
                        ItemIconSlot.Parts.EnableDrop);
                }

                ++idx;
            }

            // 後からTwoHand(両手持ち)を特殊装備枠に回す
            var deputy_jewelry_4 = equipments.Where(x => x.Value.EquipType == (int)e_EquipType.TwoHand);
            if (!deputy_jewelry_4.Any()) return;
            equipTableObjects[3].SetData( //eEQUIP_DEPUTY_JEWELRY_0 特殊装備用スロット枠0
                            deputy_jewelry_4.First().Value,
                            ItemIconSlot.Parts.RarityFrame,
                            ItemIconSlot.Parts.EnableClick,
                            ItemIconSlot.Parts.EnableDrag,
                            ItemIconSlot.Parts.EnableDrop);
        }

        /// <summary>
        /// Null slots are dropped silently. The double-click handler below does the same.
        /// </summary>
        void IconClick(ItemInstanceSlot slot)
        {
            if (slot == null) return;
            OnClickMainEquipmentIcon(slot);
        }

        void IconDoubleClick(ItemInstanceSlot slot)
        {
            if (slot == null) return;
            OnDoubleClickMainEquipmentIcon(slot);
        }

        void IconDrop(ItemInstanceSlot dropped, ItemInstanceSlot dragging)
        {
            // Unlike the click handlers, this forwards both slots without a null check.
            OnDrop(dropped, dragging);
        }

        public IEnumerable<ItemInstanceSlot> GetAllIconSlot()
        {
            // Returns the field itself, so callers see later changes to the list.
            return equipTableObjects;
        }

        /// <summary>
        /// A null item redraws the status for the current equipment, and any other item is set as
        /// the preview selection. Both branches need equipStatusInfo assigned.
        /// </summary>
        public void TryEquip(ItemInstance item)
        {
            if (item == null)
            {
                equipStatusInfo.Refresh();
            }
            else
            {
                equipStatusInfo.SelectedItem = item;
            }
        }

        /// <summary>
        /// Returns false after showing a message, without sending anything, when the item is a
        /// deputy weapon or is the item in LHand. Otherwise it sends a Remove request with -1 as
        /// the equip type and returns true.
        /// </summary>
        public bool RemoveRequest(ItemInstance item)
        {
            // 武器が素手の場合、透明武器が剥げなくなる様に制御する
            // 特殊装備品
            if (item.SrcData.Category == e_ItemCategory.eITEM_CATEGORY_DEPUTY_WEAPON || EquippintItemData.FindByEquippedPosition(e_EquipType.LHand) == item)
            {
                RemoveEquipmentWithEmptyRightHanded();
                return false;
            }

            Equip(item, e_EquipRequestType.Remove, -1);
            return true;
        }

        //pEquipItemUniqueIDのヒトはDropIdの両手武器と完全入れ替えしないと、両方が裸になっちゃう。
        private bool CheckSwapHaveWeaponToHands(ItemInstance targetItemA, ItemInstance targetItemB)
        {
            // True only when both items are currently equipped and both are one-handed weapons.
            if (equippingItemData.Exists(targetItemA) && equippingItemData.Exists(targetItemB))
            {
                if (targetItemA.SrcData.IsOneHandedWeapon &&
                    targetItemB.SrcData.IsOneHandedWeapon)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null for any slot that is not in equipTableObjects.
        /// </summary>
        private e_EquipType? ConvertSlotEquipType(ItemInstanceSlot slot)
        {
            var idx = equipTableObjects.IndexOf(slot);
            if (idx == -1) return null;

            // Slots 0–3 map one-to-one to the enum order; from slot 4 on the index shifts by one
            // to step over TwoHand, which has no slot of its own. Example: slot 4 maps to
            // equipTypeList[5]. TwoHand (0xc) is the fifth value in value order.
            idx = idx < 4 ? idx : idx + 1; // TwoHandは除外
            return equipTypeList[idx];
        }

        /// <summary>
        /// The checks run in a fixed order, and each one that matches ends the method. Same item:
        /// ignore. Unknown slot: stop. Both equipped and one-handed: swap. Then come the right-hand
        /// weapon rules or the other-slot rules. Whatever gets through is forwarded with the slot's
        /// type.
        /// </summary>
        public void EquipRequest(ItemInstanceSlot dropped, ItemInstance dragging, bool isBagEnter)
        {
            // Dropping an item back onto the slot that already holds it does nothing.
            if (dropped.Item != null && dropped.Item.UniqueId == dragging.UniqueId) return;

            // 装備判定処理（本来、インベントリに持たせる責務だが、ここなら処理の共通化可能なので
            var droppedEquipType = ConvertSlotEquipType(dropped);

            //置かれた物が特殊装備欄の場合、処理終了。解除されているはず。
            if (!droppedEquipType.HasValue || (droppedEquipType == e_EquipType.TwoHand && droppedEquipType != null)) return;

            //ドロップされたアイテムが、同じ手ならスワップ
            if (CheckSwapHaveWeaponToHands(dropped.Item, dragging))
            {
                //完全入れ替え
                Equip(dragging, e_EquipRequestType.Swap, (short)dragging.EquipType);
                return;
            }
            // Read only after the swap case has returned, because both following branches compare
            // against the left-hand item.
            ItemInstance leftHandItem = EquippintItemData.FindByEquippedPosition(e_EquipType.LHand);
            if (droppedEquipType == e_EquipType.RHand && dragging.SrcData.IsWeapon)
            {
                //両方ヒトイチ武器ならちゅるっと交換
                if (dragging.SrcData.IsTwoHandedWeapon || leftHandItem.SrcData.IsTwoHandedWeapon)
                {
                    FailureDualWieldingEquip();
                    return;
                }
                //種類が違うとMsgで終了
                if (leftHandItem.SrcData.WeaponType != dragging.SrcData.WeaponType)
                {
                    FailureDifferenTypeEquip();
                    return;
                }
            }
            else
            {
                //両手武器に盾
                if (leftHandItem.SrcData.IsTwoHandedWeapon && dragging.SrcData.IsShield)
                {
                    EquipWithTwoHandedWithSield();
                    return;
                }
                //左→右に外す
                if (droppedEquipType == e_EquipType.LHand && dragging.SrcData.IsTwoHandedWeapon)
                {
                    // Passes a null type so the overload chooses the position for the two-handed
                    // weapon.
                    EquipRequest(dragging, e_EquipRequestType.Equip, isBagEnter, null); // アイテムのタイプによって決める
                    return;
                }
                //下記には適用させない
                if ((dragging.EquipType != (int)droppedEquipType.Value) || !droppedEquipType.HasValue) return;
            }
            // The slot's type is passed on so the overload can use it as an explicit position when
            // the item matches the left-hand weapon type.
            EquipRequest(dragging, e_EquipRequestType.Equip, isBagEnter, droppedEquipType);
        }

        public void EquipRequest(ItemInstance item, e_EquipRequestType requestType, bool isBagEnter, e_EquipType? equipType)
        {
            // An item that is already equipped is ignored.
            if (equippingItemData.Exists(item.UniqueId)) return;

            // Items whose Cost is 999 or more are refused with a message window and never reach
            // the server.
            if (item.SrcData.Cost >= 999)
            {
                OpenNotEquippedMessageWindow();
                return;
            }

            var isWeapon = item.SrcData.IsWeapon;
            var isHaveTwoHanded = EquippintItemData.IsHaveTwoHandedWeapon;
            if (isHaveTwoHanded && item.SrcData.IsShield)
            {
                EquipWithTwoHandedWithSield();
                return;
            }
            var leftHand = EquippintItemData.FindByEquippedPosition(e_EquipType.LHand);
            // Non-weapons, a deputy weapon in the left hand, or an equipped two-handed weapon all
            // go straight to Equip with -1, skipping the hand rules below.
            if (!isWeapon || leftHand.SrcData.Category == e_ItemCategory.eITEM_CATEGORY_DEPUTY_WEAPON || isHaveTwoHanded)
            {
                Equip(item, requestType, -1);
            }
            else
            {
                // Requests entering from the bag skip this conflict check.
                if (!isBagEnter)
                {
                    var otherHand = EquippintItemData.FindByEquippedPosition(e_EquipType.RHand);
                    var isShield = otherHand != null ? otherHand.SrcData.IsShield : false;
                    var isTwoHanded = item.SrcData.IsTwoHandedWeapon;
                    // && binds tighter than ||, so this reads (dual wielding and (two-handed or a
                    // different weapon type from the left hand)) or (shield in the right hand and
                    // two-handed). Example: dual wielding with the same weapon type and dragging a
                    // one-handed item gives false, and execution continues.
                    if (EquippintItemData.IsDualWielding && (isTwoHanded || item.SrcData.WeaponType != leftHand.SrcData.WeaponType) ||
                           isShield && isTwoHanded != false)
                    {
                        OpenFilledInventoryMessageWindow();
                        return;
                    }
                }

                // An empty left hand or a different weapon type needs no hand choice, so Equip
                // gets -1.
                if (leftHand == null || leftHand.SrcData.WeaponType != item.SrcData.WeaponType)
                {
                    Equip(item, requestType, -1);
                    return;
                }

                // With an explicit position from a slot drop, that position is used. Otherwise the
                // player picks a hand in the dialog, and each button sends its own Equip.
                if (equipType.HasValue)
                {
                    Equip(item, requestType, (short)equipType.Value);
                }
                else if (leftHand.SrcData.WeaponType == item.SrcData.WeaponType)
                {
                    // The dialog sits under this table's parent, at local z -30.
                    var dialog = dualWieldingDialog.InstantiateAsChildOf(transform.parent);
                    dialog.transform.localPosition = Vector3.back * 30;
                    dialog.SetUp(
                        () => Equip(item, requestType, (short)e_EquipType.LHand),
                        () => Equip(item, requestType, (short)e_EquipType.RHand));
                }
            }
        }

        public void Equip(ItemInstance instance, e_EquipRequestType requestType, short equipType)
        {
            var cli = CGmClCli.Instance;
            // Subscribing before sending means the response cannot arrive unhandled. Each call
            // adds one subscription, and each response removes one.
            cli.OnRecvGmsvResponseEquipItemResult += OnResponseEquipItemResult;

            var req = new GmsvRequestEquipItem
            {
                m_ullItemUID = instance.UniqueId,
                m_lType = (int)requestType,
                m_lBoxType = (int)instance.SrcData.BoxType,
                m_lEquipType = equipType,
            };
            CGmClCli.Instance.sendGmsvRequestEquipItem(req);
            // Invoked as soon as the request is sent, before any response arrives.
            OnUpdateBattlePower();
            darken.Push();
        }

        void OnResponseEquipItemResult(GmsvResponseEquipItemResult result)
        {
            var cli = CGmClCli.Instance;
            // Unsubscribes first, so each response is handled once per Equip call. The result's
            // contents are not inspected.
            cli.OnRecvGmsvResponseEquipItemResult -= OnResponseEquipItemResult;

            MainScene.Instance.ActionButton.Refresh(true);
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            darken.Pop();
        }

        /// <summary>
        /// This and the dialog helpers below each load the SYS2 sheet and open a basic dialog with
        /// three strings looked up by id. The last id is the same in all of them.
        /// </summary>
        private void OpenNotEquippedMessageWindow()
        {
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(1, 0, 102)),
                sheet.GetString(new MessageDataId(5, 0, 6)),
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }

        private void OpenFilledInventoryMessageWindow()
        {
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(5, 0, 3)),
                sheet.GetString(new MessageDataId(5, 0, 21)),
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }

        /// <summary>
        /// Only opens a message dialog and sends no request.
        /// </summary>
        private void RemoveEquipmentWithEmptyRightHanded()
        {
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(5, 0, 24)),
                sheet.GetString(new MessageDataId(5, 0, 22)),
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }

        /// <summary>
        /// Shown from both EquipRequest overloads when a shield meets a two-handed weapon.
        /// </summary>
        private void EquipWithTwoHandedWithSield()
        {
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(5, 0, 24)),
                sheet.GetString(new MessageDataId(5, 0, 23)),
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }

        /// <summary>
        /// Shown when a two-handed weapon is involved in a right-hand weapon drop.
        /// </summary>
        private void FailureDualWieldingEquip()
        {
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(5, 0, 24)),
                sheet.GetString(new MessageDataId(5, 0, 25)), //二刀流時に両手武器を持てません
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }

        /// <summary>
        /// Shown when a right-hand weapon drop does not match the left-hand weapon type.
        /// </summary>
        private void FailureDifferenTypeEquip()
        {
            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

            InventoryUtility.OpenBasicDialog(
                sheet.GetString(new MessageDataId(5, 0, 24)),
                sheet.GetString(new MessageDataId(5, 0, 27)), //二刀流時に同種の武器を持てない
                sheet.GetString(new MessageDataId(1, 0, 100)));
        }
    }
}
