/*
 * Shows a confirmation dialog for trading coins for a prize. It displays the item name, an
 * optional remaining-trade-limit line, and three rows for price, coins held and coins left after
 * the trade, each with a coin icon and a number. InstantiateShowAsync clones this prefab, starts
 * its opening animation and runs Setup on the clone, then yields the clone. Setup must build the
 * three ValueComponents before the properties are assigned, because each setter writes into them.
 * The caller wires the exposed buttons and the OnSubmit delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class CoinShopConfirmDialog : MonoBehaviour {
	[SerializeField]
	private UISysFontLabel mainTextLabel;
	[SerializeField]
	private GameObject submitButton;
	[SerializeField]
	private GameObject cancelButton;
	[SerializeField]
	private GameObject valuePriceRoot;
	[SerializeField]
	private GameObject valueHaveRoot;
	[SerializeField]
	private GameObject valueAfterRoot;

	private ValueComponents priceComponents;
	private ValueComponents haveComponents;
	private ValueComponents afterComponents;

	/// <summary>
	/// Defaults to an empty lambda, so it can be invoked without a null check.
	/// </summary>
	public Action<IEnumerable<GachaPrize>> OnSubmit = prizes => {};

	/// <summary>
	/// This is called on the prefab; Setup runs on the cloned window, not on this. The task
	/// completes when both the open animation and the setup task have finished.
	/// </summary>
	public Task<CoinShopConfirmDialog> InstantiateShowAsync(GameObject parent, t_CoinPrizeDataOne data, string itemName, int haveValue, int tradeCount) {
		var window = this.InstantiateAsChildOf (parent);
		return Task.WhenAllTask(
			window.OpenDialogAsync(offsetZ: -50f),
			Task.Empty().OnComplete(_ => window.Setup(data,itemName, haveValue, tradeCount))
		).Select(() => window);
	}

	void Setup(t_CoinPrizeDataOne data, string itemName, int haveValue, int tradeCount) {
		this.priceComponents = new ValueComponents (valuePriceRoot);
		this.haveComponents = new ValueComponents (valueHaveRoot);
		this.afterComponents = new ValueComponents (valueAfterRoot);

		mainTextLabel.Text = string.Format (CoinShopUseMessage.GetMessage(CoinShopUseMessage.MessageID.Trade), itemName);

		// A nonzero account limit wins over the character limit, and zero means no limit of that
		// kind. Example: accountLimit 5 with tradeCount 2 shows 3.
		if (data.accountLimit != 0) {
			SetTradeLimitLabel (CoinShopUseMessage.MessageID.AccountLimit, (int)data.accountLimit - tradeCount);
		} else if (data.characterLimit != 0) {
			SetTradeLimitLabel (CoinShopUseMessage.MessageID.CharacterLimit, (int)data.characterLimit - tradeCount);
		}

		// When no source matches, FirstOrDefault yields a default pair whose Value is null, and
		// the icon stays MulId.Zero.
		var coinSource = CoinSourceLoader.Instance.Sources.FirstOrDefault(x => data.coinId == x.Key);
		if (coinSource.Value != null) {
			this.CoinIconId = new MulId (coinSource.Value.iconId.Value);
		}
		this.Price = (int)data.needCoinNum;
		this.HaveValue = haveValue;
		// There is no clamping: holding 100 with a price of 150 shows -50.
		this.AfterValue = haveValue - Price;
	}

	void SetTradeLimitLabel(CoinShopUseMessage.MessageID messageId, int limit){
		// With font size 24 the gap is 18. The main text moves up 18, and the limit line is placed
		// 18 below the main text's original y.
		float space = mainTextLabel.FontSize * 0.75f;
		var pos = mainTextLabel.transform.localPosition;
		mainTextLabel.transform.localPosition = new Vector3 (pos.x, pos.y + space, pos.z);

		var tradeLimitLabel = transform.FindChildAs<UISysFontLabel> ("tradeLimitText");
		tradeLimitLabel.transform.localPosition = new Vector3 (pos.x, pos.y - space, pos.z);
		tradeLimitLabel.Text = string.Format (CoinShopUseMessage.GetMessage (messageId), limit);

		tradeLimitLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.e_CommonParameter_Color_BackItem);
	}

	private MulId _CoinIconId = MulId.Zero;
	public MulId CoinIconId {
		get{ return _CoinIconId; }
		set {
			// Icons change only on a different value, so assigning MulId.Zero never touches them.
			if (this._CoinIconId != value) {
				this._CoinIconId = value;
				priceComponents.PaymentTypeIcon.SetIcon (e_IconType.Shop, value);
				haveComponents.PaymentTypeIcon.SetIcon (e_IconType.Shop, value);
				afterComponents.PaymentTypeIcon.SetIcon (e_IconType.Shop, value);
			}
		}
	}

	/// <summary>
	/// The nullable backing field makes the first assignment always write the label, even for 0.
	/// Until then, the getter reports 0.
	/// </summary>
	private int? _Price;
	public int Price {
		get{ return this._Price == null ? 0 : this._Price.Value; }
		set{ 
			if (this._Price == null || this._Price != value) {
				this._Price = value;
				this.priceComponents.Value.Text = value.ToString ();
			}
		}
	}

	private int? _HaveValue;
	public int HaveValue {
		get{ return this._HaveValue == null ? 0 : this._HaveValue.Value; }
		set{ 
			if (this._HaveValue == null || this._HaveValue != value) {
				this._HaveValue = value;
				this.haveComponents.Value.Text = value.ToString ();
			}
		}
	}

	private int? _AfterValue;
	public int AfterValue {
		get{ return this._AfterValue == null ? 0 : this._AfterValue.Value; }
		set{ 
			if (this._AfterValue == null || this._AfterValue != value) {
				this._AfterValue = value;
				this.afterComponents.Value.Text = value.ToString ();
			}
		}
	}

	public GameObject SubmitButton { get { return submitButton; } }
	public GameObject CancelButton { get { return cancelButton; } }

	/// <summary>
	/// Each row root must have children named "Icon" and "Value".
	/// </summary>
	private class ValueComponents {
		public UIIconSprite PaymentTypeIcon { get; private set; }
		public UISysFontLabel Value { get; private set; }

		public ValueComponents(GameObject root) {
			this.PaymentTypeIcon = root.FindChildAs<UIIconSprite> ("Icon");
			this.Value = root.FindChildAs<UISysFontLabel> ("Value");
		}
	}
}
