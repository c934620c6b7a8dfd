/*
 * Collects search criteria for the item catalog in two modes: a filter panel with category and
 * mastery pop-up lists plus a keyword field, and an ID panel with a single text field. Each list
 * change or keystroke converts the current inputs and raises OnChangedFilterView or
 * OnChangedIDView, and switching panels raises the matching event at once. RefreshFilterView
 * refills the category list for a box type and the mastery list, then selects "ShowAll" in both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ItemCatalogFilterView : MonoBehaviour
{
	[SerializeField] private GameObject m_FilterView;
	[SerializeField] private GameObject m_IDView;

	[SerializeField] private UIButton m_FilterViewButton;
	[SerializeField] private UIButton m_IDViewButton;

	[SerializeField] private UISysFontPopupList m_CategoryList;
	[SerializeField] private UISysFontPopupList m_MasteryList;

	[SerializeField] private UISysFontInput m_FindKeyword;
	[SerializeField] private UISysFontInput m_FindID;

	/// <summary>
	/// Both events start with an empty handler, so raising them with no subscriber does not throw.
	/// </summary>
	public event Action<SolteRex.e_ItemCategory, SolteRex.e_MasteryType, string> OnChangedFilterView = (category, mastery, keyword) => { };
	public event Action<string> OnChangedIDView = (id) => { };

	void Awake()
	{
		// フィルター、ID切り替えクリック
		UIClickListener.Get(m_FilterViewButton.gameObject).onClick += _ => ShowFilterView();
		UIClickListener.Get(m_IDViewButton.gameObject).onClick += _ => ShowIDView();

		// フィルターの変更時（カテゴリ、習熟度）
		m_CategoryList.onSelectionChange += category => ChangedFilterView();
		m_MasteryList.onSelectionChange += _ => ChangedFilterView();

		// フィルター内キーワードテキスト入力時
		UIEventListener.Get(m_FindKeyword.gameObject).onInput += (_, __) => ChangedFilterView();

		// ID検索テキスト入力時
		UIEventListener.Get(m_FindID.gameObject).onInput += (_, __) => ChangedIDView();
	}

	// Use this for initialization
	void Start()
	{
		this.ShowFilterView();
	}

	/// <summary>
	/// 引数のBoxタイプに合わせてビューを更新
	/// </summary>
	/// <param name="boxType">Box type.</param>
	public void RefreshFilterView(SolteRex.e_ItemBoxType boxType)
	{
		// Clearing both selections first makes ChangedFilterView return early until the new lists
		// are in place.
		m_CategoryList.selection = string.Empty;
		m_MasteryList.selection = string.Empty;

		var list_category = new List<int>();
		var list_mastery = new List<int>();

		// boxTypeからCategoryを抽出
		switch (boxType)
		{
			//武器
			case SolteRex.e_ItemBoxType.BagWeapon:
				// The enum difference plus one counts an inclusive range: ends of 10 and 12 would
				// give 3 values, 10 through 12.
				var num = SolteRex.e_ItemCategory.TwoHandWeapon - SolteRex.e_ItemCategory.OneHandWeapon + 1;
				list_category = Enumerable.Range((int)SolteRex.e_ItemCategory.OneHandWeapon, (int)num).ToList();
				break;
			// 防具、装飾品
			case SolteRex.e_ItemBoxType.BagArmor:
				var numA = SolteRex.e_ItemCategory.Shield - SolteRex.e_ItemCategory.Helm + 1;
				list_category = Enumerable.Range((int)SolteRex.e_ItemCategory.Helm, (int)numA).ToList();
				// Two enum ranges are joined, so values between Shield and Ring are not
				// offered.
				var numB = SolteRex.e_ItemCategory.Wrist - SolteRex.e_ItemCategory.Ring + 1;
				list_category.AddRange(Enumerable.Range((int)SolteRex.e_ItemCategory.Ring, (int)numB));
				break;
			// 宝石
			case SolteRex.e_ItemBoxType.BagGem:
				var numC = SolteRex.e_ItemCategory.GemArmor - SolteRex.e_ItemCategory.GemWeapon + 1;
				list_category = Enumerable.Range((int)SolteRex.e_ItemCategory.GemWeapon, (int)numC).ToList();
				break;
		}

		// Box types with no case above, such as BagAccessory and BagMaterial, leave list_category
		// empty, so only ShowAll is offered.
		var filters_Category = new List<string>();
		filters_Category.Add("ShowAll");
		list_category.ForEach(x => {
			var category = System.Enum.GetName(typeof(SolteRex.e_ItemCategory), x);
			// Integers in a range that have no enum member give no name and are left out.
			if (!string.IsNullOrEmpty(category))
				filters_Category.Add(category);
		});
		m_CategoryList.items = filters_Category;


		// ここからMasteryの抽出
		list_mastery = Enumerable.Range((int)SolteRex.e_MasteryType.Sword, 20).ToList();

		// Mastery choices do not depend on the box type: they are always the 20 consecutive values
		// starting at Sword.
		var filters_Mastery = new List<string>();
		filters_Mastery.Add("ShowAll");
		list_mastery.ForEach(x => {
			filters_Mastery.Add(System.Enum.GetName(typeof(SolteRex.e_MasteryType), x));
		});
		m_MasteryList.items = filters_Mastery;

		// 一番目を選択状態に
		m_CategoryList.selection = filters_Category.First();
		// ShowAll is always first, so both lists end up on the no-filter choice.
		m_MasteryList.selection = filters_Mastery.First();
	}

	// 選択されている中でフィルター内で検索する場合
	private void ShowFilterView()
	{
		m_FilterView.SetActive(true);
		m_IDView.SetActive(false);

		// Re-raising the filter event makes the catalog drop any ID search, since its handler
		// clears the stored ID.
		this.ChangedFilterView();
	}

	// ID記入してIDを検索する場合
	private void ShowIDView()
	{
		m_FilterView.SetActive(false);
		m_IDView.SetActive(true);

		// Raising the event right away switches the catalog to ID search with whatever text the
		// field already holds.
		OnChangedIDView(m_FindID.text);
	}

	// フィルター変更によるサイクル
	private void ChangedFilterView()
	{
		// If either selection is empty, as happens during RefreshFilterView, no event is raised.
		if (string.IsNullOrEmpty(m_CategoryList.selection))
			return;

		// ShowAll becomes None; every other entry is a name produced by GetName, so Enum.Parse
		// turns it back into its value.
		var category = m_CategoryList.selection == "ShowAll" ? SolteRex.e_ItemCategory.None : (SolteRex.e_ItemCategory)Enum.Parse(typeof(SolteRex.e_ItemCategory), m_CategoryList.selection);

		if (string.IsNullOrEmpty(m_MasteryList.selection))
			return;

		var mastery = m_MasteryList.selection == "ShowAll" ? SolteRex.e_MasteryType.None : (SolteRex.e_MasteryType)Enum.Parse(typeof(SolteRex.e_MasteryType), m_MasteryList.selection);

		OnChangedFilterView(category, mastery, m_FindKeyword.text);
	}

	// ID記入によるサイクル
	private void ChangedIDView()
	{
		OnChangedIDView(m_FindID.text);
	}
}
