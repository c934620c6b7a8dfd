/*
 * Shows another player's sub-equipment on three pages that a pager switches between.
 * AssignSubEquipments clears every slot list on all pages and refills each from a
 * SubEquipmentHolder by slot type, forwarding slot clicks to OnClickItemSlot. The unlocked-slot
 * list from SetUnlockedSlotList sets the lock icons of the page being shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

public class OtherPlayerSubEquipPanel : MonoBehaviour
{
    [SerializeField]
    private SubEquipmentPage firstPage = default;

    [SerializeField]
    private SubEquipmentPage secondPage = default;

    [SerializeField]
    private SubEquipmentPage thirdPage = default;

    [SerializeField]
    private Pager pager = default;

    [SerializeField]
    private BoxCollider inputBlocker = default;

    public event Action<ItemSlot> OnClickItemSlot = s => { };

    /// <summary>
    /// Keys 0 to 2 are page indexes; OnMovePage converts the pager's number by subtracting one.
    /// </summary>
    private Dictionary<ValueWrapper<int>, SubEquipmentPage> pages;

    private List<SubSlotPlace> _unlockedSlotList = new List<SubSlotPlace>();

    /// <summary>
    /// On the first enable OnEnable runs before Start, so this flag skips deselecting until Start
    /// has run.
    /// </summary>
    private bool started;

    private void Awake()
    {
        pages = new Dictionary<ValueWrapper<int>, SubEquipmentPage>
        {
            { 0, firstPage },
            { 1, secondPage },
            { 2, thirdPage },
        };
    }

    private void Start()
    {
        started = true;

        pager.OnMoveBack += OnMovePage;
        pager.OnMoveNext += OnMovePage;

        foreach (KeyValuePair<ValueWrapper<int>, SubEquipmentPage> page in pages)
        {
            page.Value.gameObject.SetActive(false);
        }
        pages.First().Value.gameObject.SetActive(true);
    }

    private void OnEnable()
    {
        if (!started)
            return;
        DeselectAllSlot();
    }

    private void OnMovePage(int now)
    {
        // A pager value of 2 selects secondPage; when no page is found, the check below is false
        // and the current page stays shown.
        SubEquipmentPage page = pages.GetOr(now - 1, null);

        if (page)
        {
            foreach (KeyValuePair<ValueWrapper<int>, SubEquipmentPage> subPage in pages)
            {
                subPage.Value.gameObject.SetActive(false);
            }
            page.gameObject.SetActive(true);
            page.ShowLockIcon(_unlockedSlotList);
        }
    }

    public void AssignSubEquipments(SubEquipmentHolder holder)
    {
        if(holder == null)
            return;
        
        var slots =
            pages.SelectMany(x => x.Value.SlotLists)
                .ToList();
        slots.ForEach(x =>
        {
            // Clearing and unhooking first lets this method run again for a new holder without
            // stale items or a doubled click handler.
            x.Value.Clear();
            x.Value.onClick -= OnClickItemSlot;
        });
        
        slots.ForEach(x =>
        {
            List<SubEquipment> list = holder.GetFromType(x.Value.Type);
            if (list == null)
                return;
            foreach (var item in list)
            {
                x.Value.AssignEquipment(item.Place, item.Item, false);
            }
            // Subscribes once per slot list, matching the single unhook above.
            if (list.Count > 0)
                x.Value.onClick += OnClickItemSlot;
        });
        // Refreshes lock icons on the first page only; other pages refresh when the pager moves to
        // them.
        pages.First().Value.ShowLockIcon(_unlockedSlotList);
    }

    public void SetUnlockedSlotList(List<SubSlotPlace> slots)
    {
        // Stores the caller's list itself rather than a copy, so later changes to it appear at the
        // next ShowLockIcon call.
        _unlockedSlotList = slots;
    }

    public void AssignClickEvent(Action<ItemSlot> onClick)
    {
        // AssignSubEquipments unhooks only OnClickItemSlot, so handlers added here stay attached.
        pages.Values.SelectMany(x => x.SlotLists.Values).ForEach(s => s.onClick += onClick);
    }

    public void DeselectAllSlot()
    {
        pages.Values.ForEach(p => p.DeselectSlot());
    }
}
