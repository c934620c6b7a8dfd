/*
 * Shows a browsable list of item definitions and lets a selected one be spawned through a debug
 * command. Tab clicks set a box type and hand it to the filter view, which rebuilds its choices
 * and reports category, mastery and keyword, or an ID, back through two events. Each report stores
 * the criteria and rebuilds the list by a coroutine that adds matching entries one per frame.
 * Clicking an entry marks it selected, turning a page clears the selection, and the drop button
 * sends a creation command for the selected item.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// アイテムカタログ
/// </summary>
public class ItemCatalog : MonoBehaviour
{
	[SerializeField] private UIButton m_DropButton;

	[SerializeField] private UIPageScrollList m_ScrollList;

	[SerializeField] private GameObject m_WeaponTab;
	[SerializeField] private GameObject m_DebugWeaponTab;

	[SerializeField] private GameObject m_ArmorTab;
	[SerializeField] private GameObject m_DebugArmorTab;

	[SerializeField] private GameObject m_AccesaryTab;

	[SerializeField] private GameObject m_MaterialTab;
	[SerializeField] private GameObject m_GemTab;

	[SerializeField] private ItemCatalogFilterView m_FilterView;
	[SerializeField] private ItemCatalogListItem m_ItemCatalogListItemPrefab;
	[SerializeField] private UISysFontLabel m_HitNum;

	[SerializeField] private UIButton m_FrontButton;
	[SerializeField] private UIButton m_LastButton;

	/// <summary>
	/// Until a tab is clicked this holds the enum's default value, which Start hands to the filter
	/// view.
	/// </summary>
	private SolteRex.e_ItemBoxType m_CurrentBox;

	/// <summary>
	/// None on either of these fields means that filter is not applied.
	/// </summary>
	private SolteRex.e_ItemCategory m_CurrentItemCategory = SolteRex.e_ItemCategory.None;
	private SolteRex.e_MasteryType m_CurrentMasteryType = SolteRex.e_MasteryType.None;

	private string m_SearchKeyWord = string.Empty;
	/// <summary>
	/// When non-empty, this exact ID match replaces the category, mastery and keyword checks in
	/// DoCreateCatalog.
	/// </summary>
	private string m_SearchId = string.Empty;

	private ItemSrc m_SelectedItem;
	private ItemCatalogListItem m_SelectedListItem;

	private List<ItemSrc> ItemSrcList;
	/// <summary>
	/// Debug tabs set this to true and the normal tabs set it to false; both kinds then select the
	/// same box types.
	/// </summary>
	private bool isDebugItem;

	void Awake()
	{
		// ドロップ放出ボタン
		UIClickListener.Get(m_DropButton.gameObject).onClick += _ => onClickDropButton();

		// 右ツールバー
		UIClickListener.Get(m_WeaponTab).onClick += _ => {
			this.isDebugItem = false;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagWeapon);
		};
		UIClickListener.Get(m_ArmorTab).onClick += _ => {
			this.isDebugItem = false;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagArmor);
		};
		UIClickListener.Get(m_AccesaryTab).onClick += _ => {
			this.isDebugItem = false;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagAccessory);
		};
		UIClickListener.Get(m_MaterialTab).onClick += _ => {
			this.isDebugItem = false;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagMaterial);
		};
		UIClickListener.Get(m_DebugArmorTab).onClick += _ => {
			this.isDebugItem = true;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagArmor);
		};
		UIClickListener.Get(m_GemTab).onClick += _ => {
			this.isDebugItem = false;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagGem);
		};
		UIClickListener.Get(m_DebugWeaponTab).onClick += _ => {
			this.isDebugItem = true;
			this.ChangeBoxType(SolteRex.e_ItemBoxType.BagWeapon);
		};

		// ページ送りボタン、ページ戻しボタン
		UIClickListener.Get(m_FrontButton.gameObject).onClick += _ => m_ScrollList.ToFirstPage();
		UIClickListener.Get(m_LastButton.gameObject).onClick += _ => m_ScrollList.ToLastPage();

		// ItemSrcをリストに格納
		this.ItemSrcList = ItemSrcDataLoader.Instance.Table.Values.ToList();

		// フィルタービュー内の変更によるアイテムビュー更新
		m_FilterView.OnChangedFilterView += this.OnChangedFilterView;
		m_FilterView.OnChangedIDView += this.OnChangedIDView;

		// アイテムビュー内のページ移動による、選択アイテムの選択無効化
		m_ScrollList.OnChangedPage += _ => this.SelectListItem(null);
	}

	// Use this for initialization
	void Start()
	{
		this.ChangeBoxType(m_CurrentBox);
	}

	private void onClickDropButton()
	{
		// With nothing selected there is no ID to send.
		if (m_SelectedItem == null)
			return;

		// The command text is the word createitem, a space and the selected item's ID in string
		// form.
		var sendCommand = new SolteRex.GmsvSendDebugCommand
		{
			m_MessageBody = "createitem " + m_SelectedItem.Id.ToString()
		};

		CGmClCli.Instance.sendGmsvSendDebugCommand(sendCommand);
	}

	// アイテムビュー生成
	IEnumerator DoCreateCatalog()
	{
		// Yields only after adding an entry, so skipped items cost no frame; 300 matches fill the
		// list over 300 frames.
		foreach (var itemSrc in ItemSrcList)
		{
			// Entries whose ID upper part is 0xFF, or whose icon ID is 0 or 0xFFFF, are never
			// listed, whatever the filters say.
			if (itemSrc.Id.Upper == 0XFF)
				continue;

			if (itemSrc.IconId.Value == 0 || itemSrc.IconId.Value == 0xFFFF)
				continue;

			// ID search compares the whole ID string, so a partial ID matches nothing.
			if (!string.IsNullOrEmpty(m_SearchId))
			{
				if (itemSrc.Id.ToString() != m_SearchId)
					continue;
			}
			else
			{
				if (m_CurrentItemCategory != SolteRex.e_ItemCategory.None && itemSrc.Category != m_CurrentItemCategory)
					continue;

				if (m_CurrentMasteryType != SolteRex.e_MasteryType.None && itemSrc.MasteryType != m_CurrentMasteryType)
					continue;

				if (!string.IsNullOrEmpty(m_SearchKeyWord))
				{
					// A keyword hits if it occurs in the name as typed, or in the ID text after
					// upper-casing the keyword; for example "a1" matches an ID text containing
					// "A1". The name check is case-sensitive.
					if (itemSrc.Name.IndexOf(m_SearchKeyWord) < 0
						&& itemSrc.Id.ToString().IndexOf(m_SearchKeyWord.ToUpper()) < 0)
						continue;
				}
			}

			// ここまで来たらItemCatalogListItemを生成
			var item = m_ScrollList.AddChild<ItemCatalogListItem>(m_ItemCatalogListItemPrefab.gameObject);

			item.Setup(itemSrc);

			// アイテムアイコンボタン内の処理
			UIClickListener.Get(item.gameObject).onClick = _ => {
				this.OnClickItem(item);
				this.SelectListItem(item);
			};

			yield return null;
		}
	}

	// フィルタービュー内での変更時のイベント（カテゴリ、習熟度、キーワード）
	private void OnChangedFilterView(SolteRex.e_ItemCategory category, SolteRex.e_MasteryType mastery, string keyword)
	{
		m_CurrentItemCategory = category;
		m_CurrentMasteryType = mastery;
		m_SearchKeyWord = keyword;
		// Clearing the ID here lets the filter criteria take effect again after switching back
		// from ID search.
		m_SearchId = string.Empty;

		this.CreateCatalog();
	}

	// フィルタービュー内での変更時のイベント（ID）
	private void OnChangedIDView(string id)
	{
		// Category, mastery and keyword are kept, so they apply again once the ID text is empty.
		m_SearchId = id;

		this.CreateCatalog();
	}

	private void CreateCatalog()
	{
		// Stops a rebuild still in progress so two coroutines never add items at once. This also
		// stops any other coroutine on this component. The previous entries are dropped, so only
		// the new matches are listed.
		this.StopAllCoroutines();
		m_ScrollList.Clear();
		this.StartCoroutine(this.DoCreateCatalog());
	}

	private void ChangeBoxType(SolteRex.e_ItemBoxType eBoxType)
	{
		m_CurrentBox = eBoxType;
		// Only the filter view is refreshed here; the list is rebuilt when the filter view raises
		// one of its events.
		m_FilterView.RefreshFilterView(m_CurrentBox);
	}

	private void SetHitNum(int num)
	{
		m_HitNum.Text = num.ToString() + "Hit";
	}

	private void OnClickItem(ItemCatalogListItem item)
	{
	}

	// 選択カタログアイテムを黄色で表示
	private void SelectListItem(ItemCatalogListItem item)
	{
		// Only one entry is highlighted at a time: the earlier one is reset before the new one is
		// marked.
		if (m_SelectedListItem != null)
		{
			m_SelectedListItem.SelectItem = false;
		}

		if (item != null)
		{
			item.SelectItem = true;
			// The item and its list entry always change together, so passing null clears both.
			m_SelectedItem = item.itemSrc;
		}
		else
		{
			m_SelectedItem = null;
		}

		m_SelectedListItem = item;
	}
}
