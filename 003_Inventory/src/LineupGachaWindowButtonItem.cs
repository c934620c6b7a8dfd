/*
 * Drives one purchase button in a gacha lineup window. Setup reduces a price list to a single
 * price, writes the button caption and currency icon, then shows either a discount panel or a
 * draw-limit panel and reports whether it showed one. Awake hides the discount panel, resets
 * wordState to 0 and wires the click handler, so Setup must run after Awake for its red state to
 * stick. When a daily limit is used up, Setup sets isCountDownDaily, and Update then rewrites the
 * reset countdown every frame from server time. A click forwards the whole price list, not the
 * chosen price, through PaymentButtonClick.
 */
using SolteRex;
using System;
using System.Linq;
using UnityEngine;


public class LineupGachaWindowButtonItem : MonoBehaviour
{
    [SerializeField] GameObject word;
    [SerializeField] GameObject limitWord;
    [SerializeField] UIImageLabelButton button;
    [SerializeField] UIStateSprite wordState;
    [SerializeField] UISysFontLabel beforePriceLabel;
    [SerializeField] UISysFontLabel afterPriceLabel;
    [SerializeField] UISysFontLabel countLabel;
    [SerializeField] UISysFontLabel limitLabel;
    [SerializeField] UISysFontLabel limitCountLabel;
    [SerializeField] UIStateSprite beforePriceIcon;
    [SerializeField] UIStateSprite afterPriceIcon;
    [SerializeField] UIStateSprite buttonPriceIcon;

    /// <summary>
    /// Set by Setup when a daily limit is exhausted; while true, Update recomputes the countdown
    /// each frame, and Update clears it once the reset time has passed.
    /// </summary>
    bool isCountDownDaily = false;

    public enum ButtonType
    {
        Orange,
        Red,
        Toggle,
    }

    /// <summary>
    /// Each value's integer is written to a UIStateSprite State, so this order (VLPoint as 0
    /// through EventTicket as 5) must match the state order of the price icon sprites.
    /// </summary>
    enum PaymentType
    {
        VLPoint,
        GreetingPoint,
        GoldTicket,
        SilverTicket,
        BronzeTicket,
        EventTicket
    }

    /// <summary>
    /// Starts with an empty handler so the invoke in OnPaymentButtonClick never hits a null
    /// delegate, even with no subscribers.
    /// </summary>
    event Action<GachaPriceListForClient> paymentButtonClick = priceList => { };
    public event Action<GachaPriceListForClient> PaymentButtonClick
    {
        add { paymentButtonClick += value; }
        remove { paymentButtonClick -= value; }
    }

    public GachaId GachaId{get;private set;}

    public string GachaName{get;private set;}

    public GachaPriceForClient Price{get;private set;}
    public GachaPriceListForClient PriceList{get;private set;}

    public UIImageLabelButton Button { get { return button; } }

    /// <summary>
    /// Applied to all four button sprites only for ButtonType.Red; the other types keep the
    /// button's existing sprites.
    /// </summary>
    private static readonly string normalSpriteName = "but_gacha_red";
    private static readonly string pressSpriteName = "but_gacha_red_push";

    void Awake()
    {
        if (null == word)
        {
            Debug.LogError("word is null");
        }
        if (null == limitWord)
        {
            Debug.LogError("limitWord is null");
        }
        if (null == button)
        {
            Debug.LogError("button is null");
        }
        if (null == wordState)
        {
            Debug.LogError("wordState is null");
        }
        if (null == beforePriceLabel)
        {
            Debug.LogError("beforePriceLabel is null");
        }
        if (null == afterPriceLabel)
        {
            Debug.LogError("afterPriceLabel is null");
        }
        if (null == countLabel)
        {
            Debug.LogError("countLabel is null");
        }
        if (null == limitLabel)
        {
            Debug.LogError("limitLabel is null");
        }
        if (null == limitCountLabel)
        {
            Debug.LogError("limitCountLabel is null");
        }
        if (null == beforePriceIcon)
        {
            Debug.LogError("beforePriceIcon is null");
        }
        if (null == afterPriceIcon)
        {
            Debug.LogError("afterPriceIcon is null");
        }
        if (null == buttonPriceIcon)
        {
            Debug.LogError("buttonPriceIcon is null");
        }

        // Default word state; Setup switches it to 1 for the red button type.
        wordState.State = 0;
        word.SetActive(false);

        UIClickListener.Get(button.gameObject).onClick += OnPaymentButtonClick;
    }

    /// <summary>
    /// Returns true when it shows the discount panel or the draw-limit panel, and false when the
    /// chosen price has neither a remaining discount nor a draw limit.
    /// </summary>
    public bool Setup(GachaPriceListForClient priceList, ButtonType type)
    {
        if (type == ButtonType.Red)
        {
            button.normalSprite = normalSpriteName;
            button.hoverSprite = normalSpriteName;
            button.pressedSprite = pressSpriteName;
            button.disableSprite = pressSpriteName;

            wordState.State = 1;
        }
        PriceList = priceList;

        // Aggregate without a seed starts from the first entry, even one with no discount left,
        // and throws on an empty list. A later entry with discounts left replaces the current
        // choice if it ends sooner or, failing that, costs less after discount. Example: with B
        // (ending at T2, 80 after discount) as the current choice, C (ending at T1 before T2, 90)
        // replaces it because ending sooner is checked before price.
        Price = PriceList.prices.Aggregate(
            (acc, p) =>
                p.remainingDiscountCount != 0 ?           // 残り割引可能回数があるなら
                    (p.endsAt < acc.endsAt ?              // 今Accカウントしているものより早く無くなるか
                        p     // 無くなるのが早いのでここで確定する
                        : p.afterDiscountAmount < acc.afterDiscountAmount ?    // 早く無くならないなら価格を比べる
                            p : acc)    // 今の所想定価格が安いので更新
                : acc
        );

        // The caption shows the discounted amount while discounts remain and the list price
        // otherwise; PriceList.count fills the second placeholder.
        var price = Price.amount.ToString();
        if (Price.remainingDiscountCount > 0)
        {
            price = Price.afterDiscountAmount.ToString();
        }
        button.label.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.LineupGachaWindowButton), price, PriceList.count);

        ButtonPriceIconUpdate();

        // The label is refreshed before TextWidthPixels is read, so the width used below matches
        // the caption just set.
        button.label.OnUpdate();
        // Places the icon just left of the centred caption, offset by half the icon's x scale plus
        // half the text width. Example: x scale 40 and text width 120 give x = -(20 + 60) = -80; y
        // and z are kept.
        var buttonPriceX = buttonPriceIcon.gameObject.transform.localScale.x / 2.0f;
        var centerButtonWordX = button.label.TextWidthPixels / 2;
        buttonPriceIcon.gameObject.transform.localPosition = new Vector3(-(buttonPriceX + centerButtonWordX), buttonPriceIcon.gameObject.transform.localPosition.y, buttonPriceIcon.gameObject.transform.localPosition.z);

        // A remaining discount takes priority: the limit panel is left untouched in that case,
        // even when a draw limit also exists.
        if (Price.remainingDiscountCount > 0)
        {
            word.SetActive(true);
            afterPriceLabel.Text = Price.afterDiscountAmount.ToString();
            beforePriceLabel.Text = Price.amount.ToString();
            countLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.LineupGachaWindowWord), Price.remainingDiscountCount);

            WordPriceIconUpdate();
            return true;
        }
        // A limit of zero means no draw limit, so neither panel is shown and Setup returns false.
        if (Price.drawLimit.drawLimitNum > 0u)
        {
            limitWord.SetActive(true);
            // Reset types other than Daily and None still show limitWord but leave both limit
            // labels unchanged.
            if (Price.drawLimit.drawLimitResetType == GachaDrawLimitResetType.Daily)
            {
                // Remaining draws are the limit minus those used, e.g. a limit of 3 with 1 drawn
                // shows 2.
                var count = Price.drawLimit.drawLimitNum - Price.drawLimit.drawCount;
                limitCountLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitCount), count);
                if (Price.drawLimit.drawCount == Price.drawLimit.drawLimitNum) 
                {
                    isCountDownDaily = true;
                    var countDown = GetCountDownToResetTime();
                    // Under an hour the minutes component is shown plus one, so 4 min 30 s left
                    // shows 5 and 20 s left shows 1 rather than 0; otherwise only the hours
                    // component is shown.
                    if (countDown.Hours == 0)
                    {
                        limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetTimeMinutes), countDown.Minutes + 1);
                    }
                    else
                    {
                        limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetTimeHour), countDown.Hours);
                    }
                }
                else
                {
                    limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetDaily), Price.drawLimit.drawLimitNum);
                }
            }
            else if (Price.drawLimit.drawLimitResetType == GachaDrawLimitResetType.None)
            {
                limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetNone), Price.drawLimit.drawLimitNum);
                // An exhausted limit without reset replaces the remaining count with the end
                // message.
                if (Price.drawLimit.drawCount == Price.drawLimit.drawLimitNum)
                {
                    limitCountLabel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitEnd);
                }
                else
                {
                    var count = Price.drawLimit.drawLimitNum - Price.drawLimit.drawCount;
                    limitCountLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitCount), count);
                }
            }
            WordPriceIconUpdate();
            return true;
        }
        return false;
    }

    private void WordPriceIconUpdate()
    {
        // Tutorial leaves both icons as they are; an unmapped payment type only logs an error and
        // changes nothing.
        switch (Price.paymentType)
        {
            case GachaPaymentType.VLPoint:
                {
                beforePriceIcon.State = (int)PaymentType.VLPoint;
                afterPriceIcon.State = (int)PaymentType.VLPoint;
                break;
                }
            case GachaPaymentType.GreetingPoint:
                {
                beforePriceIcon.State = (int)PaymentType.GreetingPoint;
                afterPriceIcon.State = (int)PaymentType.GreetingPoint;
                break;
                }
            case GachaPaymentType.GoldTicket:
                {
                beforePriceIcon.State = (int)PaymentType.GoldTicket;
                afterPriceIcon.State = (int)PaymentType.GoldTicket;
                break;
                }
            case GachaPaymentType.SilverTicket:
                {
                beforePriceIcon.State = (int)PaymentType.SilverTicket;
                afterPriceIcon.State = (int)PaymentType.SilverTicket;
                break;
                }
            case GachaPaymentType.BronzeTicket:
                {
                beforePriceIcon.State = (int)PaymentType.BronzeTicket;
                afterPriceIcon.State = (int)PaymentType.BronzeTicket;
                break;
                }
            case GachaPaymentType.EventTicket:
                {
                beforePriceIcon.State = (int)PaymentType.EventTicket;
                afterPriceIcon.State = (int)PaymentType.EventTicket;
                break;
                }
            case GachaPaymentType.Tutorial:
                break;
            default:
                {
                Debug.LogError("error pr.paymentType : " + Price.paymentType);
                return;
                }

        }
    }

    private void ButtonPriceIconUpdate()
    {
        // Same mapping as WordPriceIconUpdate, applied to the caption icon; it runs on every
        // Setup, whichever panel ends up shown.
        switch (Price.paymentType)
        {
            case GachaPaymentType.VLPoint:
                {
                buttonPriceIcon.State = (int)PaymentType.VLPoint;
                break;
                }
            case GachaPaymentType.GreetingPoint:
                {
                buttonPriceIcon.State = (int)PaymentType.GreetingPoint;
                break;
                }
            case GachaPaymentType.GoldTicket:
                {
                buttonPriceIcon.State = (int)PaymentType.GoldTicket;
                break;
                }
            case GachaPaymentType.SilverTicket:
                {
                buttonPriceIcon.State = (int)PaymentType.SilverTicket;
                break;
                }
            case GachaPaymentType.BronzeTicket:
                {
                buttonPriceIcon.State = (int)PaymentType.BronzeTicket;
                break;
                }
            case GachaPaymentType.EventTicket:
                {
                buttonPriceIcon.State = (int)PaymentType.EventTicket;
                break;
                }
            case GachaPaymentType.Tutorial:
                break;
            default:
                {
                Debug.LogError("error pr.paymentType : " + Price.paymentType);
                return;
                }

        }
    }

    void Update()
    {
        if (isCountDownDaily)
        {
            // countDown is read once for the labels; the negative check below takes a second,
            // slightly later reading.
            var countDown = GetCountDownToResetTime();
            if (GetCountDownToResetTime().Ticks < 0)
            {
                // Clearing the flag stops further rewrites, and the label keeps this last value:
                // the minutes of a negative span without the plus one, e.g. 0 just after the
                // reset.
                isCountDownDaily = false;
                limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetTimeMinutes), countDown.Minutes);

                return;
            }
            // Same rounding as in Setup, so the label does not jump when Update takes over from
            // it.
            if (countDown.Hours == 0)
            {
                limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetTimeMinutes), countDown.Minutes + 1);
            }
            else
            {
                limitLabel.Text = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.DrawLimitResetTimeHour), countDown.Hours);
            }
        }
    }

    void OnPaymentButtonClick(GameObject g)
    {
        // Subscribers get the full list, so they must choose a price themselves if they need the
        // one shown.
        paymentButtonClick(PriceList);
    }

    /// <summary>
    /// Negative once the reset time has passed; both the converted reset time and the current time
    /// come from the server clock synchronizer.
    /// </summary>
    TimeSpan GetCountDownToResetTime()
    {
        var clockSync = MainSystem.Instance.ClockSynchronizer;
        var resetTime = clockSync.GetServerTime(Price.drawLimit.resetDateTime);
        var now = clockSync.ServerClock;
        return resetTime - now;
    }
}
