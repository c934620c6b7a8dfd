/*
 * Builds a lookup from equipment type to the page's three serialized slot lists, then handles
 * clicks on any of them so that the newly clicked slot is selected and the one clicked before it
 * is deselected. Lock icons and rate labels are refreshed together from one list of unlocked
 * places, with each slot list paired with its own rates component. Animation tasks from every slot
 * list are chained into one sequence that the caller runs. Start depends on SlotLists, which Awake
 * fills first.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

/// <summary>
/// サブ強化ページ
/// </summary>
public class SubEquipmentPage : MonoBehaviour
{
    [SerializeField] private SubSlotList topList;
    [SerializeField] private SubSlotList middleList;
    [SerializeField] private SubSlotList bottomList;

    [SerializeField] private SubEquipmentRates topRate;
    [SerializeField] private SubEquipmentRates middleRate;
    [SerializeField] private SubEquipmentRates bottomRate;

    /// <summary>
    /// 装備の種類ごとのスロットリスト
    /// </summary>
    public Dictionary<ValueWrapper<e_EquipType>, SubSlotList> SlotLists
    { get; private set; }

    /// <summary>
    /// Each list is keyed by its own Type, so two lists with the same Type make the initializer
    /// throw on the duplicate key.
    /// </summary>
    void Awake()
    {
        // 初期化
        SlotLists = new Dictionary<ValueWrapper<e_EquipType>, SubSlotList>()
        {
            {new ValueWrapper<e_EquipType>(topList.Type),    topList    },
            {new ValueWrapper<e_EquipType>(middleList.Type), middleList },
            {new ValueWrapper<e_EquipType>(bottomList.Type), bottomList },
        };
    }

    void Start()
    {
        // サブ装備をクリックした時のイベントを登録
        foreach (var slotList in SlotLists.Values)
        {
            // Every list reports its clicks to the same handler, which is what lets selection move
            // across lists.
            slotList.onClick += OnClickSlot;
        }
    }

    private ItemSlot selectedSlot;

    /// <summary>
    /// サブ装備をクリックした時のイベント
    /// </summary>
    private void OnClickSlot(ItemSlot s)
    {
        // On the first click there is nothing to deselect.
        if (selectedSlot != null)
        {
            selectedSlot.Deselect();
        }
        selectedSlot = s;
        // Clicking the same slot again deselects it and then selects it again.
        selectedSlot.Select();
    }

    /// <summary>
    /// ロックアイコンをサブ装備スロットにのせる
    /// </summary>
    /// <param name="unlockedList"></param>
    public void ShowLockIcon(List<SubSlotPlace> unlockedList)
    {
        foreach (var slotList in SlotLists.Values)
        {
            slotList.EnabledLockIcon(unlockedList);
        }
        // Rates are refreshed in the same call, so both use the same unlocked list.
        ShowRates(unlockedList);
    }

    /// <summary>
    /// 装備確率テキストを表示/隠す
    /// </summary>
    private void ShowRates(List<SubSlotPlace> unlockedList)
    {
        // Keyed by list instance, not by type, so each list gets exactly its own serialized rates
        // component.
        Dictionary<SubSlotList, SubEquipmentRates> subSlotWithRate = new Dictionary<SubSlotList, SubEquipmentRates>()
        {
            { topList, topRate },
            { middleList, middleRate },
            { bottomList, bottomRate },
        };

        subSlotWithRate.ForEach(t =>
        {
            // 装備の種類の解放状態を設定する。
            t.Key.EnabledSlotRates(unlockedList, t.Value);
        });
    }

    /// <summary>
    /// サブ装備のアニメーションを再生するかチェックし、
    /// 必要があれば再生する
    /// </summary>
    /// <param name="animationTargets">チュートリアド達成報酬で得た場所</param>
    public IEnumerable<Aiming.IteratorTasks.Task> CheckAnimationList(IEnumerable<SubSlotPlace> animationTargets)
    {
        // Starting from an empty sequence lets Concat append each list's tasks. The items in each
        // list's result are only read when the caller enumerates the returned sequence.
        var task = new List<Aiming.IteratorTasks.Task>() as IEnumerable<Aiming.IteratorTasks.Task>;
        foreach (var slotList in SlotLists.Values)
        {
            task = task.Concat(slotList.CreateAnimationTask(animationTargets));
        }

        return task;
    }

    public void DeselectSlot()
    {
        // selectedSlot still holds its reference afterwards, so the next click deselects it again
        // before selecting the new slot.
        if (selectedSlot != null)
        {
            selectedSlot.Deselect();
        }
    }
}
