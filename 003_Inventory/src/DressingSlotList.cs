/*
 * Holds the player's five dressing slots and turns drops on them into equip or hand-swap requests
 * to the game server, then mirrors the server's dressing data back into the slots. Start
 * subscribes each slot's drop and press events, the player's dressing updates and three server
 * result events, and OnDestroy removes the same handlers. Requests sent here push DarkenStack, and
 * each result handler pops it and raises completeToChange. Presses on any slot are relayed outward
 * through onSelectSlot.
 */
using System.Linq;
using System;
using UnityEngine;
using SolteRex;

public class DressingSlotList : MonoBehaviour
{
    [SerializeField] private DressingSlot headSlot;

    [SerializeField] private DressingSlot rightHandSlot;

    [SerializeField] private DressingSlot leftHandSlot;

    [SerializeField] private DressingSlot topsSlot;

    [SerializeField] private DressingSlot bottomsSlot;

    /// <summary>
    /// Raised after each equip, remove or sync result has been handled.
    /// </summary>
    public Action completeToChange = () => { };

    public System.Action<ItemSlot, bool> onSelectSlot = (slot, isPressed) => { };

    /// <summary>
    /// Must be assigned before a request is sent or a result arrives, because both paths use it
    /// without a null check.
    /// </summary>
    public DarkenStack DarkenStack { private get; set; }

    private void Start()
    {
        var slots = new System.Collections.Generic.List<DressingSlot>();
        slots.Add(headSlot);
        slots.Add(rightHandSlot);
        slots.Add(leftHandSlot);
        slots.Add(topsSlot);
        slots.Add(bottomsSlot);
        slots.ForEach(slot =>
        {
            UIEventListener.Get(slot.gameObject).onDrop += EquipToSlot;
            slot.onSelectSlot += OnSelectSlot;
        });

        var ownPlayer = CharManager.Instance.OwnPlayer;
        if (ownPlayer != null)
        {
            ownPlayer.DressingEquipments.onUpdateWithDressings += SyncDressings;
        }

        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvResultToEquipDressing += ResultToEquip;
            CGmClCli.Instance.OnRecvGmsvResultToRemoveDressing += ResultToRemove;
            CGmClCli.Instance.OnRecvGmsvResultToSyncDressingData += ResultToSync;
        }
    }

    private void OnDestroy()
    {
        var slots = new System.Collections.Generic.List<DressingSlot>();
        slots.Add(headSlot);
        slots.Add(rightHandSlot);
        slots.Add(leftHandSlot);
        slots.Add(topsSlot);
        slots.Add(bottomsSlot);
        slots.ForEach(slot =>
        {
            // Slots are null-checked here because referenced objects may already be destroyed when
            // this component is torn down.
            if (slot != null)
            {
                UIEventListener.Get(slot.gameObject).onDrop -= EquipToSlot;
                slot.onSelectSlot -= OnSelectSlot;
            }
        });

        var ownPlayer = CharManager.Instance.OwnPlayer;
        if (ownPlayer != null)
        {
            ownPlayer.DressingEquipments.onUpdateWithDressings -= SyncDressings;
        }

        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvResultToEquipDressing -= ResultToEquip;
            CGmClCli.Instance.OnRecvGmsvResultToRemoveDressing -= ResultToRemove;
            CGmClCli.Instance.OnRecvGmsvResultToSyncDressingData -= ResultToSync;
        }
    }

    /// <summary>
    /// ドラッグ アンド ドロップで装備する
    /// </summary>
    public void EquipToSlot(GameObject go, GameObject draggedObject)
    {
        // go is the slot that receives the drop and draggedObject is the one being dragged. If
        // either lacks the expected component, the drop is ignored.
        var dressingSlot = go.GetComponent<DressingSlot>();
        var itemSlot = draggedObject.GetComponent<ItemSlot>();
        if (dressingSlot == null || itemSlot == null) { return; }

        var draggedDressingSlot = draggedObject.GetComponent<DressingSlot>();
        var isDraggedObjectDressingSlot = draggedDressingSlot != null;
        // A drag that starts in another dressing slot is accepted only between the right-hand and
        // left-hand slots. Any other pairing, including a hand slot dropped on itself, returns at
        // the else branch.
        if (isDraggedObjectDressingSlot)
        {
            if ((draggedDressingSlot.EquipType == e_EquipType.RHand && dressingSlot.EquipType == e_EquipType.LHand) ||
                (draggedDressingSlot.EquipType == e_EquipType.LHand && dressingSlot.EquipType == e_EquipType.RHand))
            {
                //二刀流防具の場合は左右持ち替えする
                if (draggedDressingSlot.EquipType == e_EquipType.RHand && draggedDressingSlot.Item.SrcData.Category == e_ItemCategory.Shield)
                {
                    //盾を右手から左手で持ち替えはサーバー側で拒否される
                    return;
                }
            }
            else
            {
                return;
            }
        }

        if (itemSlot.Item == null)
        {
            return;
        }

        HavingItemData havingItemData = null;
        // Because the method is called on a null variable, FindOrCreateGlobalGameObject is an
        // extension method. The variable only carries the type and receives the object named by
        // the string.
        havingItemData = havingItemData.FindOrCreateGlobalGameObject<HavingItemData>("HavingItemData");
        var holder = CharManager.Instance.OwnPlayer.DressingEquipments;
        // The item must either be among the held items or already be equipped under its unique id.
        // An item known to neither is not sent to the server.
        if (!havingItemData.Exists(itemSlot.Item) && holder.GetEquipment(itemSlot.Item.UniqueId) == null)
        {
            return;
        }

        // A type mismatch is only accepted for a two-handed item dropped on the right hand, or a
        // one-handed weapon on the left hand.
        if (dressingSlot.EquipType != (e_EquipType)itemSlot.Item.EquipType)
        {
            //二刀流防具の場合のみ、右手装備スロットにドラッグドロップしたら左手装備を入れ替える
            if (dressingSlot.EquipType == e_EquipType.RHand && itemSlot.Item.EquipType == (int)(e_EquipType.RHand | e_EquipType.LHand))
            {
                //入れ替え
            }
            else if (dressingSlot.EquipType == e_EquipType.LHand && itemSlot.Item.SrcData.Category == e_ItemCategory.OneHandWeapon)
            {
                //入れ替え
            }
            else
            {
                // Reached for any other mismatch, for example a head item dropped on the tops
                // slot. A two-handed item is recognised above by an EquipType equal to the RHand
                // and LHand flags combined.
                return;
            }
        }

        //アイテム移動のSEを再生
        SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);

        // Without a client instance, the sound still plays but no request is sent and DarkenStack
        // is not pushed.
        var client = CGmClCli.Instance;
        if (client != null)
        {
            //両手持ち替え
            if (isDraggedObjectDressingSlot)
            {
                if ((dressingSlot.EquipType == e_EquipType.LHand && draggedDressingSlot.EquipType == e_EquipType.RHand) ||
                    (dressingSlot.EquipType == e_EquipType.RHand && draggedDressingSlot.EquipType == e_EquipType.LHand))
                {
                    // The swap request carries no fields, so right-to-left and left-to-right drags
                    // send the same request.
                    client.sendGmsvRequestToSwapBothHandDressings(new GmsvRequestToSwapBothHandDressings());
                    DarkenStack.Push();
                }
            }
            //装備
            else
            {
                // Sends the item's unique id together with the target slot's type. For a
                // two-handed item on the right hand, or a one-handed weapon on the left, this type
                // differs from the item's own.
                client.sendGmsvRequestToEquipDressingBySlot(new GmsvRequestToEquipDressingBySlot
                {
                    itemUID = itemSlot.Item.UniqueId,
                    type = dressingSlot.EquipType,
                });
                DarkenStack.Push();
            }
        }
    }

    /// <summary>
    /// Equips without a target slot; go is not read. Only items from slots that are not dressing
    /// slots, and only in the listed categories, are sent. The request carries just the item id, so
    /// the slot is not chosen here.
    /// </summary>
    public void EquipByAutomation(GameObject go, GameObject draggedObject)
    {
        var itemSlot = draggedObject.GetComponent<ItemSlot>();
        if (itemSlot == null) { return; }

        var isDraggedObjectDressingSlot = draggedObject.GetComponent<DressingSlot>() != null;
        if (isDraggedObjectDressingSlot) { return; }

        if (itemSlot.Item == null)
        {
            return;
        }

        HavingItemData havingItemData = null;
        havingItemData = havingItemData.FindOrCreateGlobalGameObject<HavingItemData>("HavingItemData");
        var holder = CharManager.Instance.OwnPlayer.DressingEquipments;
        if (!havingItemData.Exists(itemSlot.Item) && holder.GetEquipment(itemSlot.Item.UniqueId) == null)
        {
            return;
        }

        switch (itemSlot.Item.SrcData.Category)
        {
            case e_ItemCategory.Helm_Armor_Fold:
            case e_ItemCategory.Helm:
            case e_ItemCategory.Armor:
            case e_ItemCategory.TwoHandWeapon:
            case e_ItemCategory.Shield:
            case e_ItemCategory.OneHandWeapon:
                break;

            default:
                return;
        }

        //アイテム移動のSEを再生
        SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);

        var client = CGmClCli.Instance;
        if (client != null)
        {
            //装備
            client.sendGmsvRequestToEquipDressingByAutomation(new GmsvRequestToEquipDressingByAutomation
            {
                itemUID = itemSlot.Item.UniqueId,
            });
            DarkenStack.Push();
        }
    }

    /// <summary>
    /// 過去に更新され、保存されている着飾りを反映する
    /// サーバー側ではログイン時に着飾りを送信せず、着飾りパネルを開いた際に保存されている情報を送信する
    /// 着飾りパネルを開く前に送信が行われないようにする
    /// </summary>
    public void Reload()
    {
        // Does nothing when no own player exists yet.
        var ownPlayer = CharManager.Instance.OwnPlayer;
        if (ownPlayer != null)
        {
            Reload(ownPlayer.DressingEquipments);
        }
    }

    public void Reload(DressingHolder holder)
    {
        // Applies the holder's full dictionary the same way a pushed update does.
        SyncDressings(holder.GetDictionary());
    }

    private void ResultToRemove(GmsvResultToRemoveDressing param)
    {
        if (param.isFilled)
        {
            // When isFilled is set, the full-inventory error window is opened under the
            // grandparent of this object. The DarkenStack pop and completeToChange still follow.
            OperationErrorWindowCreator.FilledInventoryByDressingChanged(gameObject.transform.parent.transform.parent.gameObject, this);
        }

        DarkenStack.Pop();
        completeToChange();
    }

    private void ResultToEquip(GmsvResultToEquipDressing param)
    {
        if (param.isFilled)
        {
            OperationErrorWindowCreator.FilledInventoryByDressingChanged(gameObject.transform.parent.transform.parent.gameObject, this);
        }

        DarkenStack.Pop();
        completeToChange();
    }

    private void ResultToSync(GmsvResultToSyncDressingData param)
    {
        // A sync result only ends the darkening and signals completion; it does not touch the
        // slots itself.
        DarkenStack.Pop();
        completeToChange();
    }

    /// <summary>
    /// Runs in two passes: the first writes every entry in the dictionary to its slot, and the
    /// second empties the slots whose type has no entry. Keys outside the five handled types are
    /// ignored by both switches.
    /// </summary>
    private void SyncDressings(System.Collections.Generic.Dictionary<ValueWrapper<e_EquipType>, DressingEquipment> equipments)
    {
        equipments.ForEach(equipment =>
        {
            switch (equipment.Key.Value)
            {
                case e_EquipType.Head:
                    headSlot.Item = equipment.Value.Item;
                    headSlot.Effectively = equipment.Value.Effectively;
                    break;
                case e_EquipType.RHand:
                    rightHandSlot.Item = equipment.Value.Item;
                    rightHandSlot.Effectively = equipment.Value.Effectively;
                    break;
                case e_EquipType.LHand:
                    leftHandSlot.Item = equipment.Value.Item;
                    leftHandSlot.Effectively = equipment.Value.Effectively;
                    break;
                case e_EquipType.UBody:
                    topsSlot.Item = equipment.Value.Item;
                    topsSlot.Effectively = equipment.Value.Effectively;
                    break;
                case e_EquipType.LBody:
                    bottomsSlot.Item = equipment.Value.Item;
                    bottomsSlot.Effectively = equipment.Value.Effectively;
                    break;
            }
        });

        // Example: if the dictionary holds only Head and RHand, the LHand, UBody and LBody slots
        // end up with no item. The list is built from plain enum values through ValueWrapper's
        // conversion, and keys are matched by their Value.
        var types = new System.Collections.Generic.List<ValueWrapper<e_EquipType>>();
        types.Add(e_EquipType.Head);
        types.Add(e_EquipType.RHand);
        types.Add(e_EquipType.LHand);
        types.Add(e_EquipType.UBody);
        types.Add(e_EquipType.LBody);
        types.ForEach(type =>
        {
            // A slot whose type is missing from the server data is cleared and marked
            // effective, so an empty slot is shown without the not-effective tint.
            if (!equipments.Keys.Any(t => t.Value == type.Value))
            {
                switch (type.Value)
                {
                    case e_EquipType.Head:
                        headSlot.Item = null;
                        headSlot.Effectively = true;
                        break;
                    case e_EquipType.RHand:
                        rightHandSlot.Item = null;
                        rightHandSlot.Effectively = true;
                        break;
                    case e_EquipType.LHand:
                        leftHandSlot.Item = null;
                        leftHandSlot.Effectively = true;
                        break;
                    case e_EquipType.UBody:
                        topsSlot.Item = null;
                        topsSlot.Effectively = true;
                        break;
                    case e_EquipType.LBody:
                        bottomsSlot.Item = null;
                        bottomsSlot.Effectively = true;
                        break;
                }
            }
        });
    }

    private void OnSelectSlot(ItemSlot slot, bool isPressed)
    {
        onSelectSlot(slot, isPressed);
    }

    public void ResetSlotPosition()
    {
        headSlot.ResetSlotPosition();
        rightHandSlot.ResetSlotPosition();
        leftHandSlot.ResetSlotPosition();
        topsSlot.ResetSlotPosition();
        bottomsSlot.ResetSlotPosition();
    }
}
