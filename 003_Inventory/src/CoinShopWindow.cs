/*
 * Coin exchange window. Start requests the guild shop list; the list reply shows the coin tabs,
 * sets the shown balance and icon, and builds one CoinShopListItem per prize. Tapping a row's icon
 * opens an item detail window, and tapping trade opens a confirm dialog whose OK sends a trade
 * request and subscribes for its result. The result shows a dialog whose OK requests the list
 * again. A DarkenStack is pushed on each request and popped on each reply to block repeated taps,
 * and its timeout destroys the window.
 */
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class CoinShopWindow : Window
{
	[SerializeField] private UISprite closeButton;
	[SerializeField] private UIPageScrollList pagescroll;
	[SerializeField] private UIGrid tabsRoot;
	[SerializeField] private CoinShopListItem shopItemPrefab;
	[SerializeField] private CoinShopConfirmDialog m_confirmDialogPrefab;
	[SerializeField] private ItemDetailWindow _itemDetail;
	[SerializeField] private SuspendForLoadScreen waiter;
	private DarkenStack darken;

	private UIIconSprite m_coinIcon;
	private UISysFontLabel m_coinNumLabel;
	private int _nowCoinNum;
	/// <summary>
	/// Setting the value also refreshes the label, which is only resolved in Start; an earlier set
	/// would hit a null label.
	/// </summary>
	private int NowCoinNum
	{
		get
		{
			return _nowCoinNum;
		}
		set
		{
			_nowCoinNum = value;
			m_coinNumLabel.Text = _nowCoinNum.ToString();
		}
	}

	private e_CoinType	CoinType	{ get; set; }
	private MulId		ShopIconId	{ get; set; }
	private string		TradeItemName	{ get; set; }

	private void Awake()
	{
		// Subscribes in Awake, before Start sends the first request. The trade-result handler is
		// added per trade instead and removed in its own handler and in OnDestroy.
		if (CGmClCli.Instance != null)
		{
			CGmClCli.Instance.OnRecvGmsvCoinShopListResult += OnRecvGmsvCoinShopListResult;
		}
	}

	protected override void OnDestroy()
	{
		if (CGmClCli.Instance != null)
		{
			CGmClCli.Instance.OnRecvGmsvCoinShopListResult -= OnRecvGmsvCoinShopListResult;
			CGmClCli.Instance.OnRecvGmsvTradePrizeResult -= OnRecvGmsvTradePrizeResult;
		}
		base.OnDestroy();
	}

	private void Start()
	{
		darken = new DarkenStack(waiter);
		darken.OnTimeout += _ =>
		{
			MainSystem.Instance.AnyActionByTimeouted(() =>
			{
				Destroy(gameObject);
			});
		};

		UIMixedEventListener.Get(closeButton.gameObject).SetClickOrAndroidback(_ => Close());

		// When WindowOpen returns false, Start stops here: no list is requested and the coin
		// widgets stay unresolved.
		if (!WindowOpen())
		{
			return;
		}

		OnEnableGuildTab();
		Transform nowCoins = transform.FindChild("nowCoins");
		m_coinIcon    = nowCoins.FindChildAs<UIIconSprite>("Icon");
		m_coinNumLabel  = nowCoins.FindChildAs<UISysFontLabel>("Label");

		// Tabs stay hidden until the first list reply turns them on.
		tabsRoot.gameObject.SetActive(false);

		pagescroll.IsPageLoop = true;
	}

	private void OnEnableGuildTab()
	{
		pagescroll.ToFirstPage();
		SendRequestCoinShopList(e_CoinType.Guild);
	}

	private void OnEnableRaidTab()
	{
		pagescroll.ToFirstPage();
		SendRequestCoinShopList(e_CoinType.Raid);
	}

	private void OnEnableEventTab()
	{
		pagescroll.ToFirstPage();
		SendRequestCoinShopList(e_CoinType.Event);
	}

	private void SendRequestCoinShopList(e_CoinType type)
	{
		//連打対策ここから
		darken.Push();

		GmsvRequestCoinShopList requestData = new GmsvRequestCoinShopList();
		{
			requestData.type			= type;
		}
		CGmClCli.Instance.sendGmsvRequestCoinShopList(requestData);
		// CoinType tells ShowTab which tab's balance and icon belong to the shop on screen, and
		// lets the result dialog request the same list again.
		CoinType = type;
	}

	private void OnClickItemSlot(t_Commodity commodity, e_ItemGrade grade)
	{
		ItemDetailWindow wind = _itemDetail.InstantiateAsChildOf(MainScene.Instance.Anchor);
		wind.transform.localPosition = transform.localPosition + Vector3.back * 50;
		wind.SetUI(commodity, grade);
	}

	private void SetShopItem(List<CoinPrizeDataCli> list)
	{
		// Each reply rebuilds every row from scratch; if AddChild returns null, the remaining
		// prizes are not added.
		pagescroll.Clear();

		for (int i = 0; i < list.Count; i++)
		{
			CoinShopListItem item = pagescroll.AddChild<CoinShopListItem>(shopItemPrefab.gameObject);
			if (null == item)
			{
				return;
			}
			// Uses ShopIconId and NowCoinNum, which ShowTab sets first for the current CoinType.
			item.SetUI(list[i].prize, ShopIconId, NowCoinNum, (int)list[i].nowTradeCount);
			item.name = string.Format("{0}_item", i);
			item.OnClickIcon += (x,y) => OnClickItemSlot(x,y);
			item.OnTrade += (x,y) => sendGmsvRequestTradePrize(x,y);
		}
	}

	private void OnRecvGmsvCoinShopListResult(GmsvCoinShopListResult result)
	{
		if (!tabsRoot.gameObject.activeSelf)
		{
			tabsRoot.gameObject.SetActive(true);
		}

		// Order matters: the three ShowTab calls must run before the coin icon and rows read
		// ShopIconId and NowCoinNum.
		ShowTab(e_CoinType.Guild, result.guildCoin);
		ShowTab(e_CoinType.Raid, result.raidCoin);
		ShowTab(e_CoinType.Event, result.eventCoin);
		m_coinIcon.SetIcon(e_IconType.Shop, ShopIconId);
		SetShopItem(result.dataList.ToList());
		// Balances the Push made in SendRequestCoinShopList.
		darken.Pop();
	}

	private void ShowTab(e_CoinType type, CoinNum coin)
	{
		// The tab object's name is the enum's number, an underscore and its name, e.g. if Raid
		// were 1 this looks for "1_Raid".
		string name				= (int)type + "_" + type.ToString();
		GameObject welcameTab	= tabsRoot.FindChildObject(name);
		KeyValuePair<CoinId, CoinSource> soruce = CoinSourceLoader.Instance.Sources.FirstOrDefault(x => (uint)coin.id == x.Key.Value);
		// A coin id of 0, or one with no CoinSourceLoader entry, hides the tab and leaves the
		// balance and shop icon untouched.
		if (coin.id.Value == 0 || soruce.Value == null)
		{
			welcameTab.SetActive(false);
			return;
		}

		welcameTab.SetActive(true);
		UIIconSprite icon		= welcameTab.FindChildAs<UIIconSprite>("icon");
		MulId iconId = new MulId(soruce.Value.iconId.Value);
		icon.SetIcon(e_IconType.Shop, iconId);
		if (type == CoinType)
		{
			//ショップ表示コインの場合
			NowCoinNum		= (int)coin.num;
			ShopIconId		= iconId;
		}
		tabsRoot.Reposition();
	}

	private void sendGmsvRequestTradePrize(t_CoinPrizeDataOne data, int tradeCount)
	{
		TradeItemName  = CommodityName.GetName(data.prizeItem);

		// The dialog is created asynchronously, so its buttons are wired only once it has
		// completed.
		m_confirmDialogPrefab.InstantiateShowAsync(gameObject, data, TradeItemName, NowCoinNum, tradeCount)
		.OnComplete(t =>
		{
			CoinShopConfirmDialog wind = t.Result;
			//OKボタン
			UIClickListener.Get(wind.SubmitButton).onClick += _ =>
			{
				darken.Push();
				// The result handler is subscribed only when OK is pressed, so a cancelled dialog
				// leaves no listener behind.
				CGmClCli.Instance.OnRecvGmsvTradePrizeResult += OnRecvGmsvTradePrizeResult;

				GmsvRequestTradePrize requestData = new GmsvRequestTradePrize();
				{
					requestData.prizeId				= data.prizeId;
				}
				CGmClCli.Instance.sendGmsvRequestTradePrize(requestData);
				(wind as CoinShopConfirmDialog).CloseDestroyDialogBackground();
			};

			//キャンセルボタン
			UIClickListener.Get(wind.CancelButton).onClick += _ =>
			{
				(wind as CoinShopConfirmDialog).CloseDestroyDialogBackground();
			};
		}).Start(new CoroutineRunner(this));
	}

	private void OnRecvGmsvTradePrizeResult(GmsvTradePrizeResult param)
	{
		string resultText;
		if (param.result == e_CoinPrizeTradeResult.Success)
		{
			// Both branches format the result text with TradeItemName, but only success clears it.
			resultText = string.Format(CoinShopUseMessage.GetMessage(param.result), TradeItemName);
			TradeItemName = string.Empty;
		}
		else
		{
			resultText = string.Format(CoinShopUseMessage.GetMessage(param.result), TradeItemName);
		}

		// The result dialog opens only after the darken layer has finished popping; its OK reloads
		// the same coin type so the balance and trade counts refresh.
		darken.PopAsync().OnComplete(t =>
		{
			MessageDataSheet dataSheet	= MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
			BasicDialog resultWind = BasicDialog.Instantiate(300f);
			resultWind.Setup
			(
				dataSheet.GetString(new MessageDataId(1, 0, 10)),	// [交換完了]
				resultText,
				dataSheet.GetString(new MessageDataId(1, 0, 3)),	// OK

				//OKボタン
				go =>
				{
					SendRequestCoinShopList(CoinType);
					resultWind.Close();
				},
				SysFont.Alignment.MIDDLE_LEFT
			);
		}).Start(new CoroutineRunner(this));

		// Unsubscribes right away instead of waiting for the dialog, so the handler runs once per
		// trade request.
		CGmClCli.Instance.OnRecvGmsvTradePrizeResult -= OnRecvGmsvTradePrizeResult;
	}
}
