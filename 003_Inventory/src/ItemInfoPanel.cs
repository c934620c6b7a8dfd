/*
 * Shows a scrollable description panel for a single item instance: a rarity badge, a name plate,
 * an evolution level icon, an attribute mark and one text label per line of the generated
 * explanation. Awake creates the four decorations from prefabs once, and every later change
 * (setting Item, toggling IsVisible, Start) goes through Refresh. Refresh rebuilds the labels from
 * scratch and scrolls the list back to its start. An absent item or a hidden panel deactivates the
 * whole object.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public sealed class ItemInfoPanel : MonoBehaviour
{
	ItemInstance item;

	public ItemInstance Item
	{
		get { return item; }
		set
		{
			item = value;
			// Every assignment redraws the panel, even when the same item is assigned again.
			Refresh();
		}
	}

	[SerializeField]
	UIPanel itemInfoPanel;

	[SerializeField]
	GameObject itemInfo;

	[SerializeField]
	UIDraggablePanel itemInfoDraggablePanel;

	[SerializeField]
	ItemNamePlate namePlatePrefab;

	[SerializeField]
	RarityIcon rarityIconPrefab;

	[SerializeField]
	AttributeMark attributeMarkPrefab;

	[SerializeField]
	EvoFusion.EvoLevelIcon evoLevelIconPrefab;

	[SerializeField]
	UIGrid itemInfoTextGrid;

	[SerializeField]
	Vector3 rarityIconPosition; // デザイナーが全装備品で統一していないので、外部の情報で制御する

	[SerializeField]
	Vector3 namePlatePosition; // デザイナーが全装備品で統一していないので、外部の情報で制御する

	[SerializeField]
	Vector3 evoLevelIconPosition; // デザイナーが全装備品で統一していないので、外部の情報で制御する

	/// <summary>
	/// Unlike the three inspector positions above, the attribute mark sits at a fixed spot inside
	/// itemInfo.
	/// </summary>
	readonly Vector3 attributeMarkPosition = new Vector3(98, -58, -1);
	Vector3 initLocalPosition = Vector3.zero;

	ItemNamePlate namePlate;
	RarityIcon rarityIcon;
	AttributeMark attributeMark;
	EvoFusion.EvoLevelIcon evoLevelIcon;

	bool isVisible = true;

	public bool IsVisible
	{
		get { return isVisible; }
		set
		{
			isVisible = value;
			// The object is activated here, but Refresh then deactivates it again if there is no
			// Item.
			gameObject.SetActive(value);
			Refresh();
		}
	}

	public Vector3 InitLocalPosition
	{
		get { return initLocalPosition; }
		set
		{
			initLocalPosition = value;
			transform.localPosition = value;
		}
	}

	void Awake()
	{
		//常に装備品用フレーム表示
		rarityIcon = UnityExtensions.Instantiate(rarityIconPrefab);
		rarityIcon.transform.parent = transform;
		rarityIcon.transform.localPosition = rarityIconPosition;

		attributeMark = UnityExtensions.Instantiate(attributeMarkPrefab);
		// Only the attribute mark is parented to itemInfo; the other decorations are children of
		// this panel.
		attributeMark.transform.parent = itemInfo.transform;
		attributeMark.transform.localPosition = attributeMarkPosition;

		namePlate = UnityExtensions.Instantiate(namePlatePrefab);
		namePlate.transform.parent = transform;
		namePlate.transform.localPosition = namePlatePosition;

		evoLevelIcon = UnityExtensions.Instantiate(evoLevelIconPrefab);
		evoLevelIcon.transform.parent = transform;
		evoLevelIcon.transform.localPosition = evoLevelIconPosition;
	}

	void Start()
	{
		Refresh();
	}

	void Refresh()
	{
		// The mark is hidden first so that an empty or hidden panel never keeps the previous
		// item's attribute.
		attributeMark.Hide();

		if (!isVisible || Item == null)
		{
			transform.gameObject.SetActive(false);
			return;
		}
		attributeMark.Display(Item.SrcData);
		transform.gameObject.SetActive(true);

		itemInfoTextGrid.GetComponentsInChildren<UISysFontLabel>().ForEach(child =>
		{
			// Destroy takes effect only at the end of the frame, so each old label is detached
			// first; otherwise the grid would still count it when Reposition runs below.
			child.transform.parent = null;
			Destroy(child.gameObject);
		});

		itemInfoPanel.gameObject.transform.localPosition = initLocalPosition;
		// Springs the draggable contents back to the origin with strength 1000, so a newly shown
		// item starts at the top of its list.
		SpringPanel.Begin(itemInfoDraggablePanel.gameObject, Vector3.zero, 1000);

		ShowInfo(EquipmentExplanationGenerator.GetItemInfoList(Item));
	}

	void ShowInfo(List<string> labelTexts)
	{
		// When no lines are generated, the rarity badge, name plate and level icon keep showing
		// the previous item.
		if (!labelTexts.Any())
		{
			return;
		}

		rarityIcon.Rarity = (e_ItemGrade) item.Grade;
		namePlate.Item = item;

		evoLevelIcon.Item = item;

		labelTexts.IndexedForEach((t, i) =>
		{
			// Each label is named after its index, and the grid sorts its children by name before
			// Reposition lays them out.
			var label = itemInfoTextGrid.gameObject.AddChild<UISysFontLabel>("InfoLabel" + i);
			label.Text = t;
			label.FontSize = 20; // 通常の ItemIconSlot.FontSize より少し大きく指定したかった
			label.pivot = UIWidget.Pivot.TopLeft;
		});

		itemInfoTextGrid.sorted = true;
		itemInfoTextGrid.Reposition();
	}
}
