/*
 * Shows the contents of one treasure box in a paged list with three tabs: equipment, gems and
 * other commodities. SetUp darkens the screen, subscribes to the contents result and sends the
 * request. The result handler splits the items into three sorted lists, opens the first non-empty
 * tab, then unsubscribes and removes the darkening. A selection window switches tabs through
 * SelectContentsType.
 */
using UnityEngine;
using SolteRex;
using System.Collections.Generic;
using System.Linq;

/// <summary>宝箱の中身一覧</summary>
public class TreasureBoxContentsListWindow : MonoBehaviour
{
	/// <summary>閉じるボタンの押下時、ユーザーがさらに登録出来るコールバック</summary>
	public UIEventListener.VoidDelegate OnClose;

	[SerializeField]
	private GameObject closeButton;

	[SerializeField]
	private OpenWindowButton choiceButton;

	/// <summary>
	/// Looked up under the choice button in Start, so SetContentsList must not run before Start.
	/// </summary>
	private UISysFontLabel choiceButtonLabel;

	/// <summary>中身一覧の応答待ち中か</summary>
	private bool waitingContentsResult;

	[SerializeField]
	private UISysFontLabel noContentsLabel;

	[SerializeField]
	private UIPageScrollList pagescroll;

	[SerializeField]
	private TreasureBoxContentsListItem listItemPrefab;

	List<ItemSrc> equipmentList = new List<ItemSrc>();
	List<GemData> gemList = new List<GemData>();
	List<t_Commodity> commodityList = new List<t_Commodity>();
	
	[SerializeField]
	private UISysFontLabel titleLabel;

	public enum ContentsType
	{
		None,
		Equipment,
		Gem,
		Commodity
	}

	// メッセージデータID
	static readonly MessageDataId titleMessageId = new MessageDataId(27, 6, 1);
	/// <summary>
	/// None has no entry here, so only the other three types may reach SetContentsList.
	/// </summary>
	static readonly Dictionary<ContentsType, MessageDataId> contentsMessage = new Dictionary<ContentsType, MessageDataId>
	{
		{ContentsType.Equipment, new MessageDataId(27, 7, 3)},
		{ContentsType.Gem, new MessageDataId(27, 7, 4)},
		{ContentsType.Commodity, new MessageDataId(27, 7, 5)}
	};
	
	/// <summary>選択されているコンテンツ</summary>
	private ContentsType _selectContentsType;
	public ContentsType SelectContentsType
	{
		get { return _selectContentsType; }
		// Setting the property rebuilds the list rather than only storing the value.
		set { SetContentsList(value); }
	}

	void Start()
	{
		UIMixedEventListener.Get(this.closeButton).SetClickOrAndroidback((_) => this.Close());
		choiceButton.OpenWindow += OpenContentsChoiceWindow;
		choiceButtonLabel = this.choiceButton.FindChildAs<UISysFontLabel>("label");
		this.pagescroll.IsPageLoop = true;
	}

	private void Close()
	{
		if (OnClose != null)
		{
			OnClose(gameObject);
		}
		Destroy(gameObject);
	}

	void OnDestroy()
	{
		// Keeps the Darken Push and Pop calls balanced and removes the handler when the window
		// closes before the result arrives.
		if (waitingContentsResult)
		{
			waitingContentsResult = false;
			CGmClCli.Instance.OnRecvGmsvTreasureBoxContentsResult -= RecvGmsvTreasureBoxContentsResult;
			MainScene.Instance.Darken.Pop();
		}
	}

	public void SetUp(TreasureBoxId boxId, string boxName)
	{
		titleLabel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, titleMessageId), boxName);
		MainScene.Instance.Darken.Push();
		CGmClCli.Instance.OnRecvGmsvTreasureBoxContentsResult += RecvGmsvTreasureBoxContentsResult;
		waitingContentsResult = true;
		var info = new GmsvTreasureBoxContentsRequest() {
			m_boxId = boxId
		};
		CGmClCli.Instance.sendGmsvTreasureBoxContentsRequest(info);
	}

	void RecvGmsvTreasureBoxContentsResult(GmsvTreasureBoxContentsResult result)
	{
		result.m_contentsItems.ForEach(x => {
			if (x.category == e_CommodityCategory.Equip)
			{
				var itm = ItemSrcDataLoader.Instance.Find(new ItemSrcId(x.commodityId));
				// Items whose ID is not in the item data are dropped; returning from the lambda
				// only skips this element.
				if (itm == null) return;

				if (itm.IsMaterial)
				{
					commodityList.Add(x);
				}
				else
				{
					equipmentList.Add(itm);
				}
			}
			else if(x.category == e_CommodityCategory.Gem)
			{
				var gemSource = GemSourceLoader.Instance.Sources.FirstOrDefault(g => x.commodityId == g.Key.Value);
				// When no gem source matches, FirstOrDefault returns the default pair, whose null
				// Value means the gem is dropped.
				if (gemSource.Value == null) return;
				gemList.Add(gemSource.Value.gem);
			}
			else
			{
				commodityList.Add(x);
			}
		});

		SortEquipmentContents();
		SortGemContents();
		SortCommodityContents();

		ContentsType initialTab = ContentsType.Equipment;
		// Equipment is chosen first, then gems. Commodities are shown when both are empty, even if
		// that list is empty too.
		if (equipmentList.Any())
		{
			initialTab = ContentsType.Equipment;
		}
		else if (gemList.Any())
		{
			initialTab = ContentsType.Gem;
		}
		else
		{
			initialTab = ContentsType.Commodity;
		}
		SetContentsList(initialTab);

		CGmClCli.Instance.OnRecvGmsvTreasureBoxContentsResult -= RecvGmsvTreasureBoxContentsResult;
		waitingContentsResult = false;
		MainScene.Instance.Darken.Pop();
	}

	private void SetContentsList(ContentsType type)
	{
		// Every tab switch goes back to the first page and clears the old rows before adding new
		// ones.
		this.pagescroll.ToFirstPage();
		_selectContentsType = type;
		choiceButtonLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, contentsMessage[_selectContentsType]);
		this.pagescroll.Clear();

		if (type == ContentsType.Equipment)
		{
			noContentsLabel.enabled = !equipmentList.Any();
			for (int i = 0; i < equipmentList.Count; i++)
			{
				GenerateListItemOne(i).SetData(equipmentList[i]);
			}
		}
		else if (type == ContentsType.Gem)
		{
			noContentsLabel.enabled = !gemList.Any();
			for (int i = 0; i < gemList.Count; i++)
			{
				GenerateListItemOne(i).SetData(gemList[i]);
			}
		}
		else
		{
			noContentsLabel.enabled = !commodityList.Any();
			for (int i = 0; i < commodityList.Count; i++)
			{
				GenerateListItemOne(i).SetData(commodityList[i]);
			}
		}
	}

	private TreasureBoxContentsListItem GenerateListItemOne(int no)
	{
		var item = this.pagescroll.AddChild<TreasureBoxContentsListItem>(listItemPrefab.gameObject);
		if (null == item) return null;
		// Names are zero-padded to two digits: index 3 gives 03_item, and index 12 gives 12_item.
		item.name = string.Format("{0:00}_item", no);
		return item;
	}

	// 絞込選択を開く
	private void OpenContentsChoiceWindow(GameObject obj)
	{
		obj.transform.parent = this.transform;
		obj.transform.localPosition = Vector3.back * 30;
		obj.GetComponent<TreasureBoxContentsSelectWindow>().SetData(this);
	}

	/// <summary>防具、武器をソートする</summary>
	private void SortEquipmentContents()
	{
		// Chained OrderBy calls are stable, so the last call becomes the main key and earlier
		// calls break ties. Here costs run from high to low, and equal costs are ordered by
		// ascending ID.
		var w = equipmentList
			.OrderBy(x => (int)x.Id.Value)
			.OrderByDescending(x => x.Cost)
		;

		var weapon = w
			.Where(x => x.IsWeapon)
			.OrderBy(x => x.MasteryType)
		;
		// Armor sorts by category, then by mastery type, then by the cost and ID order above.
		// Weapons sort by mastery type, then by that same order. All weapons come before all
		// armor.
		var armor = w
			.Where(x => !x.IsWeapon)
			.OrderBy(x => x.MasteryType)
			.OrderBy(x => x.Category)
		;

		equipmentList = weapon.Concat(armor).ToList();
	}

	/// <summary>宝石をソートする</summary>
	private void SortGemContents()
	{
		// Gem kind is the main key and level, from high to low, breaks ties. For example, kind 1
		// level 5 comes before kind 1 level 2, and both come before kind 2.
		gemList = gemList
			.OrderByDescending(x => x.level)
			.OrderBy(x => x.gemKindId)
			.ToList();
	}

	/// <summary>その他アイテムをソートする</summary>
	private void SortCommodityContents()
	{
		// Sorted by category, with larger amounts first within each category.
		commodityList = commodityList
			.OrderByDescending(x => x.num)
			.OrderBy(x => x.category)
			.ToList();
	}
}
