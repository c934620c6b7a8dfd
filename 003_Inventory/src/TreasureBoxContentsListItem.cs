/*
 * Fills one row of the treasure box contents list with a type label, a name label and a cost
 * label. Each SetData overload handles one kind of content and passes its three strings to
 * SetText. Equipment shows its real cost, while gems and other commodities show a shared hyphen
 * text instead.
 */
using UnityEngine;

using SolteRex;

/// <summary>中身一覧のリスト1項目分</summary>
public class TreasureBoxContentsListItem : MonoBehaviour {

	[SerializeField]
	private UISysFontLabel typeLabel;
	[SerializeField]
	private UISysFontLabel nameLabel;
	[SerializeField]
	private UISysFontLabel costLabel;

	/// <summary>
	/// Shared by all rows and loaded once, by the first Awake that finds them null.
	/// </summary>
	static private string gemTypeText;
	static private string otherTypeText;
	static private string hyphenText;

	void Awake()
	{
		if (gemTypeText == null)
		{
			gemTypeText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27, 7, 4));
		}
		if (otherTypeText == null)
		{
			otherTypeText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27, 7, 5));
		}
		if (hyphenText == null)
		{
			hyphenText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27, 6, 5));
		}
	}

	void Start()
    {
		// ページスクロールにしたことによるalpha8の問題への対処
		this.RemovePanel();
    }

	/// <summary>
	/// 備品のセットアップ
	/// </summary>
	/// <param name="src">The Item Source data.</param>
	public void SetData(ItemSrc src)
	{
		SetText(GetTypeName(src), src.Name, src.Cost.ToString());
	}

	/// <summary>
	/// 宝石のセットアップ
	/// </summary>
	/// <param name="data">The Gem data.</param>
	public void SetData(GemData data)
	{
		SetText(gemTypeText, GemMessageData.GetGemFullName(data.gemKindId, data.level), hyphenText);
	}

	/// <summary>
	/// そのた(基本素材、ゴールド、宝箱)のセットアップ
	/// </summary>
	/// <param name="commodity">The Commodity data.</param>
	public void SetData(t_Commodity commodity)
	{
		var itemName = CommodityName.GetName((e_CommodityCategory)commodity.category, commodity.commodityId, commodity.num);
		// A commodity with no name destroys its own row instead of showing an empty entry.
		if(itemName == string.Empty)
		{
			Destroy(this.gameObject);
			return;
		}

		if (commodity.category == e_CommodityCategory.Equip)
		{
		   var t = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId));
		   // An unknown item ID returns here and leaves the labels as the prefab set them.
		   if (t == null) return;

		   // Material-type equipment gets its item type name but no cost, the same as other
		   // commodities.
		   if (t.IsMaterial)
		   {
			   SetText(GetTypeName(t), itemName, hyphenText);
			   return;
		   }
		}

		SetText(otherTypeText, itemName, hyphenText);
	}

	private void SetText(string type, string name, string cost)
	{
		typeLabel.Text = type;
		nameLabel.Text = name;
		costLabel.Text = cost;
	}

	private string GetTypeName(ItemSrc src)
	{
		var dataLoader = ItemConstSrcDataLoader.Instance;
		if(src.IsWeapon||src.IsShield)
		{
			return dataLoader.FindMasteryName(src.MasteryType);
		}
		else if (src.IsArmor)
		{
			// Armor joins the mastery name and category name with no separator. Weapons and
			// shields use the mastery name alone, and anything else uses the category name.
			return dataLoader.FindMasteryName(src.MasteryType) + dataLoader.FindCategoryName(src.Category);
		}
		return dataLoader.FindCategoryName(src.Category);
	}
}
