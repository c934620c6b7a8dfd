/*
 * Shows the gems of one gem kind as rows in a pooled grid. When cleared, the grid is hidden and
 * the attention label takes its place. SetGems must run before ShowGemGrades, because the lookup
 * reads the stored dictionary. Start must run before the first show, because it installs the grid
 * sort order and records the scroll origin. Rows are created only when more are needed, and extra
 * rows are deactivated rather than destroyed, so each row keeps the select handler it was given
 * when it was created.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public class GemGradeList : MonoBehaviour
{
    [SerializeField] private OrderedGrid grid;
    [SerializeField] private UISysFontLabel attention;
    [SerializeField] private GemGrade gemGradePrefab;

    private SortedDictionary<PriorityGemKindId, List<Gem>> Gems { set; get; }
    private Vector3 defaultPosition;
    /// <summary>
    /// Starts as a no-op so handlers can be appended with += and invoking it never meets null.
    /// </summary>
    private System.Action<GemId, uint> onSelect = (g, n) => { return; };

    public void SetGems(SortedDictionary<PriorityGemKindId, List<Gem>> gems)
    {
        Gems = gems;
    }

    private void Start()
    {
        // Active rows sort before inactive ones, and two active rows are ordered by GemGrade's own
        // comparison; if neither child has a GemGrade the comparer returns 1.
        grid.comparer = (x, y) =>
        {
            var x1 = x.GetComponent<GemGrade>();
            var y1 = y.GetComponent<GemGrade>();
            if (x1 == null && y1 == null)
            {
                return 1;
            }

            if (!x1.gameObject.activeSelf || !y1.gameObject.activeSelf)
            {
                // Example: x active and y inactive gives false.CompareTo(true), which is -1, so x
                // sorts first.
                return y1.gameObject.activeSelf.CompareTo(x1.gameObject.activeSelf);
            }
            return x1.CompareTo(y1);
        };

        // Recorded once so every ShowGemGrades can spring the scroll panel back to its starting
        // place.
        defaultPosition = grid.transform.parent.localPosition;
        grid.gameObject.SetActive(false);
    }

    public void SetSelectEvent(System.Action<GemId, uint> onSelect)
    {
        // Delegates are immutable, so rows created before this call keep the old handler list;
        // only rows instantiated afterwards receive the appended handler.
        this.onSelect += onSelect;
    }

    /// <summary>
    /// Every row is deselected before the grid is hidden, so the next ShowGemGrades starts with no
    /// row selected.
    /// </summary>
    public void Clear(GameObject go)
    {
        if (!attention.gameObject.activeSelf)
        {
            attention.gameObject.SetActive(true);
        }

        if (grid.gameObject.activeSelf)
        {
            var gems = grid.transform.Cast<Transform>().Select(t => t.GetComponent<GemGrade>());

            for (var i = 0; i < gems.Count(); i++)
            {
                gems.ElementAt(i).Set(false);
            }
            grid.gameObject.SetActive(false);
        }
    }

    public void ShowGemGrades(GemKindId kindId)
    {
        if(attention.gameObject.activeSelf)
        {
            attention.gameObject.SetActive(false);
        }

        if(!grid.gameObject.activeSelf)
        {
            grid.gameObject.SetActive(true);
        }

        // Takes the first entry whose key has this kind id; First throws InvalidOperationException
        // when none matches.
        var gems = Gems.First(x => x.Key.KindId == kindId).Value;

        SpringPanel.Begin(grid.transform.parent.gameObject, defaultPosition, 1000);
        // Deferred query: each Count or ElementAt re-reads the grid's current children, so the
        // loop below sees rows parented under the grid in between.
        var gemGrades = grid.transform.Cast<Transform>().Select(t => t.GetComponent<GemGrade>());

        // Example: 7 gems and 4 rows gives diff 3 and three new rows; 3 gems and 4 rows gives a
        // negative diff, nothing is added, and the fourth row is hidden in the loop.
        var diff = gems.Count - gemGrades.Count();
        if (diff > 0)
        {
            for (var i = 0; i < diff; i++)
            {
                var gemGrade = gemGradePrefab.InstantiateAsChildOf(grid.gameObject);
                gemGrade.RemovePanel();
                gemGrade.onSelect += onSelect;
            }
        }

        for (var i = 0; i < gemGrades.Count(); i++)
        {
            if (i >= gems.Count)
            {
                gemGrades.ElementAt(i).gameObject.SetActive(false);
                continue;
            }

            var gemGrade = gemGrades.ElementAt(i);
            gemGrade.gameObject.SetActive(true);
            gemGrade.SetGemGradeData(gems[i].SettingGemData.gemId, gems[i].SettingGemData.level, gems[i].SettingGemData.gemKindId, gems[i].Num);
            // Every shown row starts unselected.
            gemGrade.GetComponent<GemGrade>().Set(false);
        }

        // Needed after activation changes so the comparer moves the active rows ahead of the
        // hidden ones.
        grid.Reposition();
    }
}
