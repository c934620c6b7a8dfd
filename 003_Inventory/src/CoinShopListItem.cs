/*
 * One row of the coin shop list. SetUI stores a prize record and fills the icon, name, coin cost,
 * rarity frame, time-left label and trade-button state from it. The handlers wired in Start raise
 * OnClickIcon or OnTrade with that stored record when the user taps. Awake resolves the coin icon,
 * coin label and button that SetUI writes to, so SetUI needs Awake to have run first.
 */
using System;
using SolteRex;
using UnityEngine;

public class CoinShopListItem : MonoBehaviour
{
	/// <summary>
	/// Both events start with an empty delegate, so raising them with no subscribers does nothing.
	/// </summary>
	public event Action<t_Commodity, e_ItemGrade> OnClickIcon = delegate(t_Commodity commodity, e_ItemGrade grade) {};
	public event Action<t_CoinPrizeDataOne,int>	OnTrade = delegate(t_CoinPrizeDataOne data,int tradeCount) {};

	[SerializeField] private GameObject		exchangeButton;//交換ボタン
	[SerializeField] private UISysFontLabel itemNameLabel;	//商品名ラベル
	[SerializeField] private ItemIcon		itemIcon;		//商品画像
	[SerializeField] private GameObject		needCoin;		//コイン
	[SerializeField] private UISysFontLabel limitTime;		//残り〇〇で
	private UIIconSprite	m_coinIcon;
	private UISysFontLabel	m_coinNum;
	private UIImageLabelButton m_button;

	private t_CoinPrizeDataOne PrizeData	{ get; set; }
	private int TradeCount { get; set; }
	private e_ItemGrade ItemGrade { get; set; }

	private void Awake()
	{
		if (null == itemNameLabel)			{ Debug.LogError("itemNameLabel is null"); }
		if (null == itemIcon)				{ Debug.LogError("itemIcon is null"); }
		if (null == needCoin)				{ Debug.LogError("needCoin is null"); }
		// The coin icon and count are the children named "Icon" and "Label" under needCoin.
		m_coinIcon		= needCoin.FindChildAs<UIIconSprite>("Icon");
		m_coinNum		= needCoin.FindChildAs<UISysFontLabel>("Label");
		m_button		= exchangeButton.GetComponent<UIImageLabelButton>();
	}

	private void Start()
	{
		UIClickListener.Get(itemIcon.gameObject).onClick += _ =>
		{
			// Taps before the first SetUI are ignored because PrizeData is still null.
			if (null != PrizeData)
			{
				OnClickIcon(PrizeData.prizeItem, ItemGrade);
			}
		};
		UIClickListener.Get(exchangeButton).onClick += _ =>
		{
			if (null != PrizeData)
			{
				OnTrade(PrizeData, TradeCount);
			}
		};
	}

	public void SetUI(t_CoinPrizeDataOne data, MulId shopIconId, int nowCoin, int trade)
	{
		PrizeData			= data;
		TradeCount			= trade;
		m_coinIcon.SetIcon(e_IconType.Shop, shopIconId);
		m_coinNum.Text		= data.needCoinNum.ToString();
		itemIcon.SetByCommodity(data.prizeItem);
		itemNameLabel.Text	= CommodityName.GetName(data.prizeItem);
		// SetRarity and UpdateTradeButton read PrizeData and TradeCount, so they must come after
		// those are assigned above.
		SetRarity();
		itemIcon.SetCollider(true);
		SetLimitTime(data.endTime);
		UpdateTradeButton(nowCoin);
	}

	private void SetRarity()
	{
		UISlicedSprite frame = itemIcon.FindChildAs<UISlicedSprite>("frame");
		UISlicedSprite framePlus = itemIcon.FindChildAs<UISlicedSprite>("frame_plus");
		ItemSlotFrame normalFrame = new ItemSlotFrame(frame, framePlus);

		// Only Equip prizes get a grade; ItemGrade keeps its previous value for other categories,
		// while the frame shows NONE.
		if (PrizeData.prizeItem.category == e_CommodityCategory.Equip)
		{
			ItemSrc itemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(PrizeData.prizeItem.commodityId));
			itemIcon.ItemSrcId = itemSrc.Id;
			itemIcon.Attribute = itemSrc;
			ItemGrade = ItemRarityUtility.calcItemGrade(itemSrc);
			normalFrame.Grade = ItemGrade;
		}
		else
		{
			normalFrame.Grade = e_ItemGrade.Common;
		}
	}

	private void UpdateTradeButton(int coinNum)
	{
		// The player must hold at least needCoinNum coins, e.g. need 100 and hold 99 leaves the
		// button disabled and skips the limit checks. After that only one limit applies:
		// accountLimit wins when non-zero, else characterLimit, and 0 means no cap. With
		// accountLimit 3 and TradeCount 3 the button is disabled.
		m_button.isEnabled = PrizeData.needCoinNum <= coinNum;
		if (!m_button.isEnabled)
		{
			return;
		}

		if (PrizeData.accountLimit != 0)
		{
			m_button.isEnabled = PrizeData.accountLimit > TradeCount;
		}
		else if (PrizeData.characterLimit != 0)
		{
			m_button.isEnabled = PrizeData.characterLimit > TradeCount;
		}
	}

	private void SetLimitTime(ServerTime end)
	{
		// An end time of 0 means the prize has no deadline, so the label is blanked.
		if (end.Value == 0)
		{
			limitTime.Text = string.Empty;
			return;
		}

		ClockSynchronizer clock = MainSystem.Instance.ClockSynchronizer;
		// Shows only the largest whole unit left: days if at least one, else hours, else minutes
		// plus one, so 0 h 0 min 30 s left reads as 1 minute.
		TimeSpan restTime = clock.GetServerTime(end) - clock.ServerClock;
		if (restTime.Days > 0)
		{
			limitTime.Text = string.Format(Message.Day, restTime.Days);
		}
		else if (restTime.Hours > 0)
		{
			limitTime.Text = string.Format(Message.Hour, restTime.Hours);
		}
		else if (restTime.Minutes >= 0)
		{
			limitTime.Text = string.Format(Message.Minutes, restTime.Minutes + 1);
		}
	}

	/// <summary>
	/// Day, Hour and Minutes are format strings from the SYS2 sheet that take the count as their
	/// argument.
	/// </summary>
	private static class Message
	{
		private static MessageDataSheet _Sheet;
		/// <summary>
		/// The sheet is fetched on first access and then reused; a null result is looked up again
		/// on the next access.
		/// </summary>
		private static MessageDataSheet Sheet { get { _Sheet = _Sheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2); return _Sheet; } }

		public static string Day
		{
			get { return Sheet.GetString(new MessageDataId(23, 1, 12)); }
		}
		public static string Hour
		{
			get { return Sheet.GetString(new MessageDataId(23, 1, 11)); }
		}
		public static string Minutes
		{
			get { return Sheet.GetString(new MessageDataId(23, 1, 10)); }
		}
	}
}
