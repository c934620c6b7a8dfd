/*
 * A banner row for one gacha in the gacha window. Awake hides all three info layouts and the
 * banner, and routes clicks on the row and on the banner to ClickBanner. Setup stores the gacha
 * data and fills in the name. It then turns on one layout, chosen by whether time is left on an
 * event gacha and whether the gacha is paid with tickets. If an image URL exists, it starts a
 * coroutine that loads the banner texture. SetIcon fills in the ticket icon state and the owned
 * ticket count for the chosen layout.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class NewGachaWindowItem : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel gachaNameLabel;

	[SerializeField]
	private UISprite banner;

	[SerializeField]
	private GameObject rightOnlyTimeLimit;

	[SerializeField]
	private UISysFontLabel rightOnlyTimeLimitLabel;

	[SerializeField]
	private GameObject leftOnlyTicketNum;

	[SerializeField]
	private UISysFontLabel leftOnlyTicketNumlabel;

	[SerializeField]
	private UIStateSprite leftOnlyTicketNumIcon;

	[SerializeField]
	private GameObject ticketNumAndTimeLimit;

	[SerializeField]
	private UISysFontLabel timeLimitLabel;

	[SerializeField]
	private UISysFontLabel ticketNumlabel;

	[SerializeField]
	private UIStateSprite ticketNumIcon;

	public GachaForClient Data { get; private set; }

	/// <summary>
	/// Starts with an empty handler, so OnClickBanner can invoke it without a null check.
	/// </summary>
	public event Action<GachaForClient> ClickBanner = delegate(GachaForClient data)
	{
	};

	/// <summary>
	/// Setup only ever activates layouts, so this is the single place where they are hidden.
	/// </summary>
	private void Awake()
	{
		if (null == this.gachaNameLabel)
		{
			Debug.LogError("gachaNameLabel is null");
		}
		if (null == this.banner)
		{
			Debug.LogError("banner is null");
		}
		this.rightOnlyTimeLimit.SetActive(false);
		this.leftOnlyTicketNum.SetActive(false);
		this.ticketNumAndTimeLimit.SetActive(false);
		this.banner.enabled = false;
		UIClickListener.Get(base.gameObject).onClick += new UIClickListener.VoidDelegate(this.OnClickBanner);
		UIClickListener.Get(this.banner.gameObject).onClick += new UIClickListener.VoidDelegate(this.OnClickBanner);
	}

	public void Setup(GachaForClient data)
	{
		this.Data = data;
		this.gachaNameLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GACH, new MessageDataId(data.id.Value));
		// Stays zero for non-event gachas and for event gachas whose end time is not after the
		// server clock.
		TimeSpan span = default(TimeSpan);
		if (NewGachaWindow.IsEventGacha(data))
		{
			DateTime serverClock = MainSystem.Instance.ClockSynchronizer.ServerClock;
			DateTime endTime = NewGachaWindow.GetEndTime(data);
			if (endTime > serverClock)
			{
				span = endTime - serverClock;
			}
		}
		bool flag = false;
		GachaPaymentType gachaPaymentType = NewGachaWindow.GetGachaPaymentType(this.Data);
		if (gachaPaymentType == GachaPaymentType.GoldTicket || gachaPaymentType == GachaPaymentType.SilverTicket || gachaPaymentType == GachaPaymentType.BronzeTicket || gachaPaymentType == GachaPaymentType.EventTicket)
		{
			flag = true;
		}
		// For example, an event gacha ending two hours from now and paid with SilverTicket gets
		// the combined layout. It shows the remaining time, icon state 3 and the SilverGacha
		// count. A zero span with no ticket activates no layout.
		if (!(span == default(TimeSpan)) && flag)
		{
			this.ticketNumAndTimeLimit.SetActive(true);
			this.timeLimitLabel.Text = NewGachaWindow.GetTimeLimitDisplay(span);
			this.SetIcon(this.ticketNumIcon, this.ticketNumlabel);
		}
		else if (!(span == default(TimeSpan)) && !flag)
		{
			this.rightOnlyTimeLimit.SetActive(true);
			this.rightOnlyTimeLimitLabel.Text = NewGachaWindow.GetTimeLimitDisplay(span);
		}
		else if (span == default(TimeSpan) && flag)
		{
			this.leftOnlyTicketNum.SetActive(true);
			this.SetIcon(this.leftOnlyTicketNumIcon, this.leftOnlyTicketNumlabel);
		}
		GachaSrcData gachaSrcData = GachaDataLoader.Instance.Find(data.id);
		// The banner stays disabled from Awake unless GetTexture changes it, loading at the 384 by
		// 128 size passed here.
		if (string.Empty != gachaSrcData.gachaImageUrl)
		{
			base.StartCoroutine(NewGachaWindow.GetTexture(gachaSrcData.gachaImageUrl, this.banner, new Vector3(384f, 128f, 0f)));
		}
	}

	/// <summary>
	/// Returns early, leaving the icon and label untouched, if CountableItems is null or the
	/// payment type is not one of the four ticket types. A missing ticket count shows as 0.
	/// </summary>
	private void SetIcon(UIStateSprite icon, UISysFontLabel label)
	{
		GachaPaymentType myGachaPaymentType = NewGachaWindow.GetGachaPaymentType(this.Data);
		Dictionary<TicketName, ValueWrapper<int>> dictionary = COwnPlayerData.Instance.CountableItems;
		if (dictionary == null)
		{
			return;
		}
		switch (myGachaPaymentType)
		{
		case GachaPaymentType.GoldTicket:
			icon.State = 2;
			label.Text = ((int)dictionary.GetOr(TicketKind.GoldGacha, 0)).ToString("0");
			break;
		case GachaPaymentType.SilverTicket:
			icon.State = 3;
			label.Text = ((int)dictionary.GetOr(TicketKind.SilverGacha, 0)).ToString("0");
			break;
		case GachaPaymentType.BronzeTicket:
			icon.State = 4;
			label.Text = ((int)dictionary.GetOr(TicketKind.BronzeGacha, 0)).ToString("0");
			break;
		case GachaPaymentType.EventTicket:
			icon.State = 5;
			label.Text = ((int)dictionary.GetOr(TicketKind.EventGacha, 0)).ToString("0");
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// Before Setup runs, Data is still null and is passed on as null.
	/// </summary>
	private void OnClickBanner(GameObject g)
	{
		this.ClickBanner(this.Data);
	}
}
