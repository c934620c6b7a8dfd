/*
 * Manages the four sub-equipment slots of one equipment type and passes their clicks and drops up
 * through the onClick and onDrop delegates. Awake maps each SubSlotPlace, wrapped in ValueWrapper,
 * to its serialized slot. Start, which runs after Awake, then subscribes to drop and click events
 * and gives empty slots the blank icon for this list's type. Callers fill slots with
 * AssignEquipment, apply lock state and slot rates from the unlocked-place list, and build unlock
 * animation tasks. A list whose type is ALL takes no part in locking: it never shows lock icons,
 * gray slots, slot rates or unlock animations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class SubSlotList : MonoBehaviour
{
    /// <summary>
    /// Both delegates start as empty lambdas, so they can be invoked even when nothing has
    /// subscribed.
    /// </summary>
    public Action<ItemSlot, ItemSlot, SubSlotPlace, e_EquipType> onDrop =
        (go, dragging, place, type) => { };

    public Action<ItemSlot> onClick = s => { };

    /// <summary>
    /// Every slot's bit, the type of a list that shows all types.
    /// </summary>
    const e_EquipType ALL = e_EquipType.Head | e_EquipType.UBody | e_EquipType.LHand | e_EquipType.RHand | e_EquipType.LBody
        | e_EquipType.Ring | e_EquipType.Necklace | e_EquipType.Belt | e_EquipType.Wrist;

    [SerializeField] private e_EquipType type;

    [SerializeField] private ItemSlot firstSlot;
    [SerializeField] private ItemSlot secondSlot;
    [SerializeField] private ItemSlot thirdSlot;
    [SerializeField] private ItemSlot fourthSlot;

    /// <summary>
    /// Lookups depend on ValueWrapper's conversion from SubSlotPlace and on its equality.
    /// </summary>
    private Dictionary<ValueWrapper<SubSlotPlace>, ItemSlot> slots;

    private void Awake()
    {
        slots = new Dictionary<ValueWrapper<SubSlotPlace>, ItemSlot>
        {
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.First), firstSlot},
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Second), secondSlot},
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Third), thirdSlot},
            {new ValueWrapper<SubSlotPlace>(SubSlotPlace.Fourth), fourthSlot}
        };
    }

    private void Start()
    {
        foreach (var slot in slots.Values)
        {
            UIEventListener.Get(slot.gameObject).onDrop += OnDropToSlot;

            UIClickListener.Get(slot.gameObject).onClick += go =>
            {
                var s = go.GetComponent<ItemSlot>();
                if (s != null)
                {
                    onClick(s);
                    SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
                }
            };

            if (slot.Item == null)
            {
                SetDefaultTypeIcon(slot);
            }
        }
    }

    /// <summary>
    /// A place that is not in the map is silently ignored.
    /// </summary>
    public void AssignEquipment(SubSlotPlace place, ItemInstance equipment, bool isDraggable = true)
    {
        if (!slots.ContainsKey((ValueWrapper<SubSlotPlace>) place))
        {
            return;
        }

        slots[(ValueWrapper<SubSlotPlace>) place].Item = equipment;
        slots[(ValueWrapper<SubSlotPlace>) place].isDraggable = isDraggable;
    }

    /// <summary>
    /// The Select runs lazily: onComplete is set and each task created only when the caller
    /// enumerates the result. For an ALL list the filter matches nothing, so no tasks are made.
    /// </summary>
    public IEnumerable<Task> CreateAnimationTask(IEnumerable<SubSlotPlace> animationList)
    {
        return slots
            .Where(x => animationList.Any(y => (SubSlotPlace) x.Key == y && (type != ALL)))
            .Select(x =>
            {
                x.Value.animationIcon.onComplete = sp => { sp.enabled = false; };
                return x.Value.animationIcon.CreateTask(() => false);
            });
    }

    public void EnabledLockIcon(List<SubSlotPlace> unlockedList)
    {
        // This first pass locks every slot. Typed lists show the lock icon and a gray slot, while
        // the ALL list hides the lock icon. The second pass then unlocks only the places in
        // unlockedList.
        slots.ForEach(x =>
        {
            x.Value.animationIcon.icon.enabled = true;
            if (type == ALL)
            {
                x.Value.animationIcon.icon.enabled = false;
            }

            if (type != ALL)
            {
                x.Value.Icon.color = Color.gray;
            }
        });

        slots
            .Where(x => unlockedList.Any(y => (SubSlotPlace) x.Key == y))
            .ForEach(x =>
            {
                x.Value.animationIcon.icon.enabled = false;
                if (type != ALL)
                {
                    x.Value.Icon.color = Color.white;
                }
            });
    }

    public void EnabledSlotRates(List<SubSlotPlace> unlockedList, SubEquipmentRates rates)
    {
        rates.ShowSlotRateAll(false);

        // Every rate is hidden first, so an ALL list ends with none shown.
        if (type == ALL)
        {
            return;
        }

        rates.ShowSlotRateAll(false);

        // The rate index i follows the dictionary's enumeration order, so the ShowSlotRate indices
        // must match that order.
        slots.IndexedForEach((s, i) =>
        {
            if (unlockedList.Contains((SubSlotPlace) s.Key))
            {
                rates.ShowSlotRate(i, true);
            }
        });
    }

    /// <summary>
    /// A drop is ignored when either object is not an ItemSlot, when the dragged slot holds no
    /// item, or when the target slot is not one of this list's four slots.
    /// </summary>
    public void OnDropToSlot(GameObject go, GameObject dragging)
    {
        var s = go.GetComponent<ItemSlot>();
        if (s == null)
        {
            return;
        }

        var d = dragging.GetComponent<ItemSlot>();
        if (d == null)
        {
            return;
        }

        // Emptyなら何もしない
        if (d.Item == null)
        {
            return;
        }

        if (!slots.Any(x => x.Value == s))
        {
            return;
        }

        var target = slots.FirstOrDefault(x => x.Value == s);

        onDrop(s, d, (SubSlotPlace) target.Key, type);
    }

    public void Clear()
    {
        foreach (var s in slots.Values)
        {
            s.Item = null;
            SetDefaultTypeIcon(s);
        }
    }

    /// <summary>
    /// A blank slot also becomes non-draggable, so it cannot be dragged onto another slot.
    /// </summary>
    private void SetDefaultTypeIcon(ItemSlot s)
    {
        var child = s.FindChildAs<UIIconSprite>("icon");
        if (child != null)
        {
            child.IconId = IconIdData.FindBlankIconId(type);
        }

        s.isDraggable = false;
    }

    public e_EquipType Type => type;

    public void ResetSlotPosition()
    {
        for (var i = 0; i < slots.Count; i++)
        {
            // The loop casts indices 0 to Count-1 to SubSlotPlace. Each of them must be one of the
            // four places in the map, or the indexer throws.
            slots[(ValueWrapper<SubSlotPlace>) (SubSlotPlace) i].ResetIconPosition();
        }
    }

    public bool IsExistDraggingSlot()
    {
        return slots.Any(x => x.Value.isDragging);
    }
}
