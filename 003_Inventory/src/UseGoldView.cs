/*
 * Confirms detaching the current socket's gem with gold. UpdateGolds shows held gold, the cost and
 * the remaining estimate, and records whether gold falls short. OnExecute then either sends the
 * detach request and raises onExecute, or shows a shortage dialog. Execute and cancel both close
 * this view and return to the payment selection view.
 */
using System;
using System.Linq;
using UnityEngine;

using SolteRex;

/// <summary>
/// ゴールドを使用して宝玉を分離するためのView
/// </summary>
public class UseGoldView : MonoBehaviour
{
    [SerializeField]
    private WindowScaler scaler;

    [SerializeField]
    private UIButton cancelButton;           // キャンセルボタン

    [SerializeField]
    private UIButton executeButton;          // 売却ボタン
    /// <summary>
    /// Raised only after a detach request is sent, not when gold is short.
    /// </summary>
    public Action onExecute;

    [SerializeField]
    private SelectMethodOfPaymentView selectView;

    [SerializeField]
    private UISysFontLabel remainMoney;      // 所持ゴールド

    [SerializeField]
    private UISysFontLabel useMoney;         // 使用ゴールド

    [SerializeField]
    private UISysFontLabel afterMoney;       // 試算

    /// <summary>
    /// Set by UpdateGolds, so OnExecute depends on UpdateGolds having run for the current socket.
    /// </summary>
    private bool shortOfMoney;

    public GemSocket CurrentSocket
    {
        get;
        set;
    }

    private void Start()
    {
        UIClickListener.Get(executeButton.gameObject).onClick += OnExecute;
        UIClickListener.Get(cancelButton.gameObject).onClick += OnClickCancel;
    }

    private void OnExecute(GameObject go)
    {
        if(CurrentSocket == null)
        {
            return;
        }

        if(!shortOfMoney)
        {
            // Identifies the gem by the socket's item uid and its bonus effect uid.
            CGmClCli.Instance.sendGmsvDetachGem(new GmsvDetachGem()
            {
                itemUid = CurrentSocket.itemUid,
                bonusEffectUid = CurrentSocket.bonusEffect.m_uid,
            });

            onExecute?.Invoke();
        }
        else
        {
            // The dialog is created under the main scene anchor at a Z offset of -100, with one
            // confirm button that closes it.
            CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
            {
                parent = MainScene.Instance.Anchor.gameObject,
                offsetZ = -100f,
                title = GemMessageData.Failed,
                mainText = GemMessageData.ShortOfMoney,
                buttons = new[]
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = GemMessageData.Confirm,
                        onButtonClicked = w => w.CloseDestroyDialogBackground()
                    }
                }.ToList()
            }).Start(new CoroutineRunner(MainScene.Instance.Anchor));
        }
        // Runs after both branches; collapsing the scaler makes the next open animate from zero
        // size again.
        scaler.Initialize();
        scaler.gameObject.SetActive(false);
        gameObject.SetActive(false);
        selectView.gameObject.SetActive(true);
    }

    private void OnClickCancel(GameObject go)
    {
        scaler.Initialize();
        scaler.gameObject.SetActive(false);
        gameObject.SetActive(false);
        selectView.gameObject.SetActive(true);
    }

    /// <summary>
    /// 所持ゴールドと、使用ゴールドを更新
    /// </summary>
    public void UpdateGolds()
    {
        var currentGold = COwnPlayerData.Instance.Money;
        remainMoney.Text = currentGold.ToString();

        // CurrentSocket must be set before this call. If no effect data is found, the method stops
        // after the held-gold label and leaves the cost labels and shortOfMoney from the previous
        // call.
        var magicEffectSrc = MagicEffectLoader.Instance.Find(CurrentSocket.bonusEffect.m_id);
        if(magicEffectSrc == null)
        {
            return;
        }
        var salvageRatePerLevel = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.e_CPF_GOLD_SALVAGE_RATE_PER_LEVEL);

        // 使用ゴールドを計算
        uint useGold = (uint)Math.Max(Math.Ceiling(magicEffectSrc.ConstraintLv * (double)magicEffectSrc.SellRate * salvageRatePerLevel), 0);
        // The cost is ConstraintLv times SellRate times the per-level rate, rounded up. For
        // example, 3 × 1 × 0.5 = 1.5 gives 2 gold.
        useMoney.Text = useGold.ToString();

        // 試算
        var calcOfGold = (int)(currentGold - useGold);
        afterMoney.Text = calcOfGold.ToString();
        
        // A negative estimate turns the label red and makes OnExecute show the shortage dialog
        // instead of sending.
        if (calcOfGold < 0)
        {
            afterMoney.color = Color.red;
            shortOfMoney = true;
        }
        else
        {
            afterMoney.color = Color.white;
            shortOfMoney = false;
        }
    }
}
