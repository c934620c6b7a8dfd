/*
 * Shows a gacha purchase confirmation dialog and a purchase history window. GachaConfirmDialog is
 * cloned under a parent, opened, and filled with localized text plus price, held and
 * after-purchase amounts. Submitting sends a draw request through the CGmClCli singleton and
 * pushes a darken overlay. The server's draw-result events pop the overlay, then either open an
 * error window or close the dialog and pass the prizes to OnSubmit. GachaRecordWindow waits for
 * payment records and hands them to GachaRecordList, which fills grid rows through the grid's
 * OnEnter callback; each row is made of GachaRecordColumn cells.
 */
#pragma warning disable 0219

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using Garvoria;
using SolteRex;

using Aiming.IteratorTasks;

public sealed class GachaConfirmDialog : MonoBehaviour
{
	/// <summary>
	/// Defaults to a no-op so it can be invoked without a null check; it receives the prizes after
	/// a successful draw, once the close animation has finished and just before the dialog is
	/// destroyed.
	/// </summary>
	public Action<IEnumerable<GachaPrize>> OnSubmit = prizes => { };
	[SerializeField] private UISysFontLabel titleLable;
	[SerializeField] private UISysFontLabel mainTextLabel;
	[SerializeField] private GameObject submitButton;
	[SerializeField] private GameObject cancelButton;
	[SerializeField] private GameObject valuePriceRoot;
	[SerializeField] private GameObject valueHaveRoot;
	[SerializeField] private GameObject valueAfterRoot;
	[SerializeField] private SuspendForLoadScreen waiter;
	/// <summary>
	/// Built over the waiter in Setup; pushed when the draw request is sent and popped by whichever
	/// result handler runs.
	/// </summary>
	private DarkenStack darken;
	private ValueComponents priceComponents;
	private ValueComponents haveComponents;
	private ValueComponents afterComponents;

	/// <summary>
	/// Invoked right after the draw request is sent and before the darken overlay is pushed.
	/// </summary>
	public Action onRequestDraw = () => {};

	/// <summary>
	/// Read by the PaymentType setter; a payment type missing from this table makes that lookup
	/// throw KeyNotFoundException. VLPoint and Tutorial share the same icon.
	/// </summary>
	public static readonly Dictionary<ValueWrapper<GachaPaymentType>, string> paymentTypeToPaymentIconSpriteName = new Dictionary<ValueWrapper<GachaPaymentType>, string>
	{
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.GreetingPoint, "icon_greeting" },
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.VLPoint, "icon_money" },
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.Tutorial, "icon_money" },
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.GoldTicket, "icon_ticket_gold" },
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.SilverTicket, "icon_ticket_silver" },
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.BronzeTicket, "icon_ticket_bronze" },
		{ (ValueWrapper<GachaPaymentType>)GachaPaymentType.EventTicket, "icon_ticket_event" },
	};

	private static class Message
	{
		private static MessageDataSheet _Sheet;
		/// <summary>
		/// The sheet is fetched on first use and cached; if the lookup returns null, it is tried
		/// again on the next access.
		/// </summary>
		private static MessageDataSheet Sheet { get { _Sheet = (_Sheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM)); return _Sheet; } }

		public static string Submit { get { return Sheet.GetString(new MessageDataId(1, 0, 3)); } }
		public static string Cancel { get { return Sheet.GetString(new MessageDataId(1, 0, 2)); } }

		public static string Title { get { return Sheet.GetString(new MessageDataId(160, 0, 20)); } }
		public static string MainText { get { return Sheet.GetString(new MessageDataId(160, 0, 30)); } }
		public static string Price { get { return Sheet.GetString(new MessageDataId(160, 0, 40)); } }
		public static string Have { get { return Sheet.GetString(new MessageDataId(160, 0, 50)); } }
		public static string After { get { return Sheet.GetString(new MessageDataId(160, 0, 60)); } }
	}

	/// <summary>
	/// Set in Setup to the listener on cancelButton, whose click-or-Android-back handler closes the
	/// dialog.
	/// </summary>
	public UIMixedEventListener ConfirmButtonListener { get; private set; }

	/// <summary>
	/// Called on a template; it clones the template as a child of parent, then runs the clone's
	/// open animation and its Setup together. The task's result is the clone, not this.
	/// </summary>
	public Task<GachaConfirmDialog> InstantiateShowAsync(
		GameObject parent,
		GachaId gachaId,
		GachaPriceId priceId,
		GachaPriceForClient price,
		string gachaName,
		int haveValue
	) {
		var d = this.InstantiateAsChildOf(parent);
		return Task.WhenAllTask(
			d.OpenDialogAsync(offsetZ: -50),
			Task.Empty().OnComplete(_ => d.Setup(gachaId, priceId, price, gachaName, haveValue))
		).Select(() => d);
	}

	private void Setup(
		GachaId gachaId,
		GachaPriceId priceId,
		GachaPriceForClient price,
		string gachaName,
		int haveValue
	) {
		// If the darken overlay times out while waiting for a draw result, the game returns to the
		// title.
		darken = new DarkenStack(waiter);
		darken.OnTimeout += _ => MainSystem.Instance.ReturnTitleByTimeouted();

		// The value rows must exist before the setters below run, since each setter writes to its
		// row.
		priceComponents = new ValueComponents(valuePriceRoot);
		haveComponents = new ValueComponents(valueHaveRoot);
		afterComponents = new ValueComponents(valueAfterRoot);

		this.titleLable.Text = Message.Title;
		// MainText is a format string that takes the gacha name as {0}.
		this.mainTextLabel.Text = string.Format(Message.MainText, gachaName);
		priceComponents.Label.Text = Message.Price;
		haveComponents.Label.Text = Message.Have;
		afterComponents.Label.Text = Message.After;

		submitButton.FindChildAs<UISysFontLabel>("Label").Text = Message.Submit;
		cancelButton.FindChildAs<UISysFontLabel>("Label").Text = Message.Cancel;

		this.PaymentType = price.paymentType;
		// With a discount left, the discounted amount is charged. For example, amount 300,
		// afterDiscountAmount 150 and remainingDiscountCount 1 give 150; a count of 0 gives 300.
		this.Price = (price.remainingDiscountCount == 0 ? price.amount : price.afterDiscountAmount);
		this.HaveValue = haveValue;
		// For example, haveValue 500 and price 150 give 350; a price above haveValue yields a
		// negative number.
		this.AfterValue = haveValue - (int)this.Price;

		UIClickListener.Get(submitButton).onClick += _ =>
			{
				// Each click sends one request carrying the ids and the price object that were
				// passed into Setup.
				CGmClCli.Instance.sendGmsvRequestGachaDraw(new GmsvRequestGachaDraw
				{
					gachaId = gachaId,
					gachaPriceId = priceId,
					price = price
				});

				this.onRequestDraw();
				darken.Push();
			}
		;
		UIClickListener.Get(cancelButton).onClick += _ =>
			this.CloseDestroyDialogBackground()
		;

		this.ConfirmButtonListener = UIMixedEventListener.Get(cancelButton);
		this.ConfirmButtonListener.SetClickOrAndroidback(
			_ => this.CloseDestroyDialogBackground()
		);

		// These handlers run for results on the shared client; OnDestroy removes them in reverse
		// order so a destroyed dialog is no longer called.
		CGmClCli.Instance.OnRecvGmsvGachaDrawResult += this.OnRecvGmsvGachaDrawResult;
		CGmClCli.Instance.OnRecvGmsvGachaTutorialDrawResult += this.OnRecvGachaTutorialDrawResult;
	}

	private void OnDestroy()
	{
		CGmClCli.Instance.OnRecvGmsvGachaTutorialDrawResult -= this.OnRecvGachaTutorialDrawResult;
		CGmClCli.Instance.OnRecvGmsvGachaDrawResult -= this.OnRecvGmsvGachaDrawResult;
	}


	/// <summary>
	/// Collects the Icon, Label and Value children of one value row.
	/// </summary>
	private class ValueComponents
	{
		public ValueComponents(GameObject root)
		{
			this.PaymentTypeIcon = root.FindChildAs<UISprite>("Icon");
			this.Label = root.FindChildAs<UISysFontLabel>("Label");
			this.Value = root.FindChildAs<UISysFontLabel>("Value");
		}

		public UISprite PaymentTypeIcon { get; private set; }
		public UISysFontLabel Label { get; private set; }
		public UISysFontLabel Value { get; private set; }
	}


	// Starts at the VL point payment, whose icons the prefab holds (the setter sets icons only on a change).
	private GachaPaymentType _PaymentType = GachaPaymentType.VLPoint;
	/// <summary>
	/// Null means "never set", so the first assignment updates the label even when the value is 0.
	/// </summary>
	private uint? _Price;
	private int? _HaveValue;
	private int? _AfterValue;


	public GachaPaymentType PaymentType
	{
		get { return this._PaymentType; }
		set
		{
			if(this._PaymentType != value)
			{
				this._PaymentType = value;
				// All three rows show the same payment icon.
				this.priceComponents.PaymentTypeIcon.spriteName = paymentTypeToPaymentIconSpriteName[(ValueWrapper<GachaPaymentType>)value];
				this.haveComponents.PaymentTypeIcon.spriteName = paymentTypeToPaymentIconSpriteName[(ValueWrapper<GachaPaymentType>)value];
				this.afterComponents.PaymentTypeIcon.spriteName = paymentTypeToPaymentIconSpriteName[(ValueWrapper<GachaPaymentType>)value];
			}
		}
	}

	public uint Price
	{
		get { return this._Price ?? 0; }
		set
		{
			if(this._Price != value || this._Price == null)
			{
				this._Price = value;
				this.priceComponents.Value.Text = value.ToString();
			}
		}
	}

	public int HaveValue
	{
		get { return this._HaveValue ?? 0; }
		set
		{
			if(this._HaveValue != value || this._HaveValue == null)
			{
				this._HaveValue = value;
				this.haveComponents.Value.Text = value.ToString();
			}
		}
	}

	public int AfterValue
	{
		get { return this._AfterValue ?? 0; }
		set
		{
			if(this._AfterValue != value || this._AfterValue == null)
			{
				this._AfterValue = value;
				this.afterComponents.Value.Text = value.ToString();
			}
		}
	}

	public GameObject SubmitButton { get { return this.submitButton; } }

	public GameObject CancelButton { get { return this.cancelButton; } }
	
	/// <summary>
	/// Once the overlay is popped, a failed validation or an empty prize list shows an error window
	/// and leaves this dialog open. OutOfSeason gets its own time-limit window and returns early.
	/// Other cases get a generic title with ToDisplayName text, so Success with no prizes falls to
	/// ToDisplayName's default branch.
	/// </summary>
	private void OnRecvGmsvGachaDrawResult(GmsvGachaDrawResult param)
	{
		this.darken.PopAsync().OnComplete(t =>
		{
			if (param.validation != GachaValidation.Success || param.prizes.Any() == false)
			{
				if (param.validation == GachaValidation.OutOfSeason)
				{
					CommonWindow.BasicDialogCreateParam param2 = new CommonWindow.BasicDialogCreateParam
					{
						parent = MainScene.Instance.Anchor.gameObject,
						offsetZ = -500f,
						title = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitOverTitle),
						mainText = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitOverMessage),
						buttons = new CommonWindow.ButtonCreateParam[]
						{
							new CommonWindow.ButtonCreateParam
							{
								text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitOverButton),
								onButtonClicked = window =>
								{
									window.CloseDestroyDialogBackground();
								}
							}
						}.ToList()
					};
					CommonWindow.CreateAsync(param2).Start(new CoroutineRunner(MainScene.Instance));
					return;
				}
				
				MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

				CommonWindow.BasicDialogCreateParam param3 = new CommonWindow.BasicDialogCreateParam
					{
						parent = MainScene.Instance.Anchor.gameObject,
						offsetZ = -500f,
						title = sheet.GetString(new MessageDataId(160, 0, 0)),
						mainText = param.validation.ToDisplayName(),
						buttons = new CommonWindow.ButtonCreateParam[]
						{
							new CommonWindow.ButtonCreateParam
							{
								text = sheet.GetString(new MessageDataId(1, 0, 3)),
								onButtonClicked = window =>
								{
									window.CloseDestroyDialogBackground();
								}
							}
						}.ToList()
					};
					CommonWindow.CreateAsync(param3).Start(new CoroutineRunner(MainScene.Instance));
			}
			else
			{
				// On success the close animation runs first, then the prizes are passed on, then
				// the object is destroyed, which also unsubscribes through OnDestroy.
				this.CloseDialogAsync()
					.OnComplete(__ =>
					{
						this.OnSubmit(param.prizes);
						Destroy(this.gameObject);
					})
					.Start(new CoroutineRunner(MainScene.Instance));
			}
		})
		.Start(new CoroutineRunner(MainScene.Instance));
	}

	/// <summary>
	/// The tutorial result carries only a success flag. On failure the error window is parented to
	/// this dialog's gameObject, so destroying the dialog also destroys that window.
	/// </summary>
	private void OnRecvGachaTutorialDrawResult(GmsvGachaTutorialDrawResult param)
	{
		this.darken.PopAsync().OnComplete(t =>
		{
			if (!param.success)
			{
				MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
				CommonWindow.BasicDialogCreateParam param2 = new CommonWindow.BasicDialogCreateParam
				{
					parent = this.gameObject,
					offsetZ = -500f,
					title = sheet.GetString(new MessageDataId(160, 0, 0)),
					mainText = sheet.GetString(new MessageDataId(160, 0, 7)),
					buttons = new CommonWindow.ButtonCreateParam[]
					{
						new CommonWindow.ButtonCreateParam
						{
							text = sheet.GetString(new MessageDataId(1, 0, 3)),
							onButtonClicked = window =>
							{
								window.CloseDestroyDialogBackground();
							}
						}
					}.ToList()
				};
				CommonWindow.CreateAsync(param2).Start(new CoroutineRunner(MainScene.Instance));
			}
			else
			{
				this.CloseDialogAsync()
					.OnComplete(__ =>
					{
						this.OnSubmit(param.prizes);
						Destroy(this.gameObject);
					}
				)
				.Start(new CoroutineRunner(MainScene.Instance));
			}
		})
		.Start(new CoroutineRunner(MainScene.Instance));
	}

}


internal static class GachaWindowExtension
{
	/// <summary>
	/// Maps a draw failure to its display text; inventoryOverflow and VLPointShortage share one
	/// message.
	/// </summary>
	public static string ToDisplayName(this GachaValidation type)
	{
		// The sheet is looked up on every call.
		var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
		switch(type)
		{
		case GachaValidation.stockNotFound:
			return sheet.GetString(new MessageDataId(160, 0, 1));
		case GachaValidation.inventoryOverflow:
			return sheet.GetString(new MessageDataId(160, 0, 2));
		case GachaValidation.VLPointShortage:
			return sheet.GetString(new MessageDataId(160, 0, 2));
		case GachaValidation.DrawLimit:
			return sheet.GetString(new MessageDataId(160, 0, 3));
		case GachaValidation.PriceNotFound:
			return sheet.GetString(new MessageDataId(160, 0, 4));
		case GachaValidation.OutOfSeason:
			return sheet.GetString(new MessageDataId(160, 0, 5));
		case GachaValidation.playerFlagError:
			return sheet.GetString(new MessageDataId(160, 0, 6));
		case GachaValidation.tutorialComplete:
			return sheet.GetString(new MessageDataId(160, 0, 7));
		// Any value without a case, Success included, logs a warning and returns the literal
		// "unknown".
		default:
			Debug.LogWarning("GachaValidation ToDisplayName is unknown");
			return "unknown";
		}
	}
}


/// <summary>
/// ガチャ購入履歴ウィンドウの中の各列を表す
/// </summary>
public class GachaRecordColumn : MonoBehaviour
{
	[SerializeField] private UISprite background;
	[SerializeField] private UISysFontLabel text;

	private void Start()
	{
		this.gameObject.RemovePanel();
	}

	/// <summary>
	/// Both properties are write-only and pass straight through to the serialized background sprite
	/// and label.
	/// </summary>
	public Color Color
	{
		set
		{
			this.background.color = value;
		}
	}
	public string Text
	{
		set
		{
			this.text.Text = value;
		}
	}
}


/// <summary>
/// ガチャ購入履歴ウィンドウの中身
/// </summary>
public class GachaRecordList : MonoBehaviour
{
	/// <summary>
	/// Maps an item grade to the short label shown before the item name.
	/// </summary>
	private static class ItemRarityText
	{
		//[0:C, 1:UC, 2:UC+, 3:R, 4:R+, 5:SR, 6:SR+, 7:UR, 8:UR+, 9:GR, 10:GR+]
		private static readonly Dictionary<e_ItemGrade, string> rarityTexts = new Dictionary<e_ItemGrade, string>()
		{
			{ e_ItemGrade.Common, "C" },
			{ e_ItemGrade.UnCommon, "UC" },
			{ e_ItemGrade.UnCommonPlus, "UC+" },
			{ e_ItemGrade.Rare, "R" },
			{ e_ItemGrade.RarePlus, "R+" },
			{ e_ItemGrade.SuperRare, "SR" },
			{ e_ItemGrade.SuperRarePlus, "SR+" },
			{ e_ItemGrade.UltraRare, "UR" },
			{ e_ItemGrade.UltraRarePlus, "UR+" },
			{ e_ItemGrade.GodRare, "GR" },
			{ e_ItemGrade.GodRarePlus, "GR+" },
		};
		public static Dictionary<e_ItemGrade, string> RarityTexts { get { return rarityTexts; } }
	}

	public enum Theme
	{
		Dark,
		Light
	}

	[SerializeField] private UIGridLightWeight grid;
	private GachaPaymentRecordForClient[] records;

	public Theme firstTheme;
	public Color darkColor = Color.black;
	public Color lightColor = Color.white;

	public void Start()
	{
		this.gameObject.RemovePanel();
	}


	/// <summary>
	/// The records must be stored before CreateGridItem, because the grid calls OnEnterGridItem
	/// with row indexes into this array. Each call adds another OnEnter handler.
	/// </summary>
	public void SetRecords(GachaPaymentRecordForClient[] records)
	{
		this.records = records;

		this.grid.OnEnter += this.OnEnterGridItem;
		this.grid.CreateGridItem(records.Length);
	}

	private void OnEnterGridItem(int index, GameObject item)
	{
		// Gacha names and the tutorial label come from the GACH sheet, not the SYSM sheet used by
		// the dialog.
		MessageDataSheet dataSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GACH);

		var record = this.records[index];
		var dateTime = item.FindChildAs<GachaRecordColumn>("DateTime");
		// The payment time is converted through the clock synchronizer before being formatted as
		// year/month/day and 24-hour time.
		DateTime serverDateTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(record.paymentDateTime);
		dateTime.Text = serverDateTime.ToString("yyyy/MM/dd HH:mm:ss");
		var gahyaKind = item.FindChildAs<GachaRecordColumn>("GachaKind");
		// Tutorial payments show one fixed message; all other payments look up a message keyed by
		// the gacha id's value.
		gahyaKind.Text = record.paymentType == GachaPaymentType.Tutorial ? dataSheet.GetString(new MessageDataId(3, 1, 1)) : dataSheet.GetString(new MessageDataId(record.gachaId.Value));
		var content = item.FindChildAs<GachaRecordColumn>("Content");
		string itemName = CommodityName.GetName(record.commodity);
		string rarityText = string.Empty;

		// A grade missing from the table yields the default pair with a null Value, and
		// string.Format then writes an empty string, leaving just a leading space before the name.
		var pair = ItemRarityText.RarityTexts.FirstOrDefault(x => x.Key == record.commodity.grade);

		rarityText = pair.Value;

		content.Text = string.Format("{0} {1}", rarityText, itemName);

		// Odd indexes get lightColor and even ones darkColor; for example, rows 0, 1 and 2 are
		// dark, light and dark.
		dateTime.Color = gahyaKind.Color = content.Color = (index % 2 != 0) ? this.lightColor : this.darkColor;

		item.RemovePanel();
	}
}

/// <summary>
/// ガチャ購入履歴ウィンドウ
/// </summary>
public class GachaRecordWindow : MonoBehaviour
{
	/// <summary>
	/// Defaults to a no-op; it runs once, after the records have been handed to the list.
	/// </summary>
	public Action darkenRemover = () => { };

	[SerializeField] private GachaRecordList recordList;
	[SerializeField] private GameObject closeButton;

	private void Awake()
	{
		// The handler is registered only when the client singleton exists at Awake, and OnDestroy
		// applies the same check before unregistering.
		if (CGmClCli.Instance != null)
		{
			CGmClCli.Instance.OnRecvGmsvGachaPaymentRecords += this.RecvGachaPaymentRecords;
		}
	}

	void Start()
	{
		// Either the close button or the Android back key destroys the whole window.
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Destroy(gameObject));
	}

	private void OnDestroy()
	{
		if (CGmClCli.Instance != null)
		{
			CGmClCli.Instance.OnRecvGmsvGachaPaymentRecords -= this.RecvGachaPaymentRecords;
		}
		Destroy(this.gameObject);
	}

	/// <summary>
	/// The list is filled before the darkening is removed, so the rows are created by the time the
	/// screen is revealed.
	/// </summary>
	public void RecvGachaPaymentRecords(GmsvGachaPaymentRecords param)
	{
		this.recordList.SetRecords(param.paymentRecords);
		this.darkenRemover();
	}
}
