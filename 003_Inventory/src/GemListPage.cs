/*
 * Pages through the gem kinds of the selected category, five per page, using a fixed set of
 * GemKindName slots found under gemsParent. New data, a category switch or a page move each
 * filters the dictionary by the category of each entry's first gem. It then sets the pager's page
 * count and fills slots with kind id and icon, hiding unused slots. When the category has no gems,
 * it shows the none label instead. Awake collects the slots, so SetSelectEvent works only after
 * it, and ChangeCategory and MovePage read the dictionary stored by SetGems. A selected category
 * button has its collider disabled, so only the other button stays clickable.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using System;

public class GemListPage : MonoBehaviour
{
    private static readonly int MaxGemOfPage = 5;

    [SerializeField]
    private GameObject gemsParent;
    [SerializeField]
    private Pager pager;
    [SerializeField]
    private RadioButton weaponCategoryButton;
    [SerializeField]
    private RadioButton armorCategoryButton;
    [SerializeField]
    private UISysFontLabel noneLabel;

    /// <summary>
    /// Collected once in Awake, including inactive children, so hidden slots can be reused.
    /// </summary>
    private List<GemKindName> gemKinds;
    private GemCategory currentCategory;
    private SortedDictionary<PriorityGemKindId, List<Gem>> gems;

    public Action onMovePage;

    public void SetSelectEvent(Action<GemKindId> onSelect)
    {
        for (var i = 0; i < gemKinds.Count(); i++)
        {
            gemKinds[i].onSelect += onSelect;
        }
    }

    public void SetChangeCategoryEvent(UIEventListener.VoidDelegate onChangeCategory)
    {
        UIEventListener.Get(weaponCategoryButton.gameObject).onClick += onChangeCategory;
        UIEventListener.Get(armorCategoryButton.gameObject).onClick += onChangeCategory;
    }

    public void SetGems(SortedDictionary<PriorityGemKindId, List<Gem>> gems)
    {
        this.gems = gems;

        // Category comes from the first gem of each list, so every list must be non-empty or First
        // throws.
        var currentGems = gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory);
        if(!currentGems.Any())
        {
            ShowNonePage();
            return;
        }

        // Example: 12 kinds gives 12 / 5 = 2.4, rounded up to 3 pages; the floor of 1 keeps the
        // pager valid.
        pager.Max = Mathf.Max((int)Math.Ceiling(currentGems.Count() / (float)MaxGemOfPage), 1);
        // Draws the first five entries here without moving the pager.
        RefreshPage(currentGems.Take(MaxGemOfPage).ToList());
    }

    void Awake()
    {
        gemKinds = gemsParent.GetComponentsInChildren<GemKindName>(true).ToList();
    }

    void Start()
    {
        if (weaponCategoryButton != null)
        {
            UIClickListener.Get(weaponCategoryButton.gameObject).onClick += (g) =>
            {
                ChangeCategory(GemCategory.WeaponGem);
                // Disabling the clicked button's collider blocks a repeat click, and LabelColor
                // marks it as selected.
                g.GetComponent<Collider>().enabled = false;
                g.GetComponent<LabelColor>().enabled = true;

                armorCategoryButton.gameObject.GetComponent<Collider>().enabled = true;
                armorCategoryButton.gameObject.GetComponent<LabelColor>().enabled = false;
            };
        }

        if (armorCategoryButton != null)
        {
            UIClickListener.Get(armorCategoryButton.gameObject).onClick += (g) =>
            {
                ChangeCategory(GemCategory.ArmorGem);
                g.GetComponent<Collider>().enabled = false;
                g.GetComponent<LabelColor>().enabled = true;

                weaponCategoryButton.gameObject.GetComponent<Collider>().enabled = true;
                weaponCategoryButton.gameObject.GetComponent<LabelColor>().enabled = false;
            };
        }

        if (pager != null)
        {
            pager.OnMoveBack += MovePage;
            pager.OnMoveNext += MovePage;
        }
    }

    private void ChangeCategory(GemCategory category)
    {
        // Selecting the same category again keeps the current page and slot selection.
        if (currentCategory == category)
        {
            return;
        }

        currentCategory = category;

        for (var i = 0; i < gemKinds.Count; i++)
        {
            // Each slot is given the new category and deselected before the slots are refilled.
            gemKinds[i].SetCategory(currentCategory);
            gemKinds[i].Set(false);
        }

        var currentGems = gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory);
        pager.Max = Mathf.Max((int)Math.Ceiling(currentGems.Count() / (float)MaxGemOfPage), 1);
        // Example: on page 3, a category with 6 kinds has Max 2, so the pager jumps to page 2.
        if (pager.Now > pager.Max)
        {
            pager.Jump(pager.Max);
        }

        // Example: page 2 skips 5 entries; page 1 skips none.
        var skip = pager.Now == 1 ? 0 : (pager.Now - 1) * MaxGemOfPage;
        if (!currentGems.Any())
        {
            ShowNonePage();
            return;
        }

        RefreshPage(currentGems.Skip(skip).Take(MaxGemOfPage).ToList());
    }

    private void MovePage(int page)
    {
        // Page numbers start at 1, so page 3 skips the first 10 entries.
        var skip = page == 1 ? 0 : (page - 1) * MaxGemOfPage;
        foreach (var gemKind in gemKinds)
        {
            gemKind.Set(false);
        }

        // Lets the window clear the grade list and profile before the new page is drawn.
        if (onMovePage != null)
        {
            onMovePage();
        }

        var currentGems = gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory);
        if(!currentGems.Any())
        {
            ShowNonePage();
            return;
        }

        RefreshPage(gems.Where(x => x.Value.First().SettingGemKindData.category == currentCategory).Skip(skip).Take(MaxGemOfPage).ToList());
    }

    private void RefreshPage(IEnumerable<KeyValuePair<PriorityGemKindId, List<Gem>>> showables)
    {
        if(noneLabel.gameObject.activeSelf)
        {
            noneLabel.gameObject.SetActive(false);
        }

        for (var i = 0; i < gemKinds.Count(); i++)
        {
            // Slots past the number of entries on this page are hidden.
            if (i >= showables.Count())
            {
                gemKinds[i].gameObject.SetActive(false);
                continue;
            }

            if (!gemKinds[i].gameObject.activeSelf)
            {
                gemKinds[i].gameObject.SetActive(true);
            }

            var gemKind = gemKinds[i];
            var gradePacket = showables.ElementAt(i);
            // The slot's icon comes from the kind data of the first gem in the list.
            gemKind.SetGemKindData(gradePacket.Key.KindId, new MulId(gradePacket.Value[0].SettingGemKindData.iconId.Value));
        }
    }

    private void ShowNonePage()
    {
        for (var i = 0; i < gemKinds.Count; i++)
        {
            gemKinds[i].gameObject.SetActive(false);
        }

        noneLabel.gameObject.SetActive(true);

        // Categories other than weapon and armor leave the label's text as it was.
        if(currentCategory == GemCategory.WeaponGem)
        {
            noneLabel.Text = GemMessageData.NoneWeaponGem;
        }
        else if(currentCategory == GemCategory.ArmorGem)
        {
            noneLabel.Text = GemMessageData.NoneArmorGem;
        }
    }

    /// <summary>
    /// Resets to the weapon category and page 1 without refilling the slots; the next SetGems draws
    /// them.
    /// </summary>
    public void Clear()
    {
        currentCategory = GemCategory.WeaponGem;
        weaponCategoryButton.Set(true);
        weaponCategoryButton.gameObject.GetComponent<BoxCollider>().enabled = false;
        armorCategoryButton.gameObject.GetComponent<BoxCollider>().enabled = true;

        pager.Jump(1);

        foreach (var gemKind in gemKinds)
        {
            gemKind.SetCategory(currentCategory);
            gemKind.Set(false);
        }
    }
}
