/*
 * A selling dialog for one treasure box stack. Setup fills the labels and asks the server for the
 * sale price, and the sell button sends the sale request. Both requests darken the screen and
 * subscribe a handler that removes itself on the reply and pops the darkening, so a reply pops
 * what its request pushed. The sell button stays disabled from Awake until Setup runs.
 */
using SolteRex;
using System;
using UnityEngine;

public class TreasureBoxSellingWindow : MonoBehaviour
{
    [SerializeField] private UIImageLabelButton sellingButton;
    [SerializeField] private UIImageLabelButton cancelButton;
    [SerializeField] private UISysFontLabel TreasureBoxNameLabel;
    [SerializeField] private UISysFontLabel TreasureBoxNumberLabel;
    [SerializeField] private UIIconSprite TreasureBoxIcon;
    [SerializeField] private UISysFontLabel TreasureBoxPrice; // 売却額
    [SerializeField] private UISysFontLabel overMoneyWarningLabel; // 規定金額を超える場合に表示

    private TreasureBoxId targetID;
    private System.Action onSelling;

    public void Awake()
    {
        sellingButton.enabled = false;
        overMoneyWarningLabel.gameObject.SetActive(false);
        UIClickListener.Get(sellingButton.gameObject).onClick += SellTreasureBox;
        // Both a click and the Android back button on Cancel destroy the window without calling
        // onSelling.
        UIMixedEventListener.Get(cancelButton.gameObject).SetClickOrAndroidback(CancelToSellTreasureBox);
    }

    public void Setup(TreasureBoxId id, TreasureBoxDisplayData displayData, System.Action onSelling)
    {
        sellingButton.enabled = true;
        targetID = id;
        TreasureBoxNameLabel.Text = displayData.NameWithLv;
        TreasureBoxNumberLabel.Text = displayData.NumberText;
        TreasureBoxIcon.SetIcon(e_IconType.TreasureBox, displayData.IconID);
        this.onSelling = onSelling;
        SendCalculateTreasureBoxPriceRequest(id);
    }

    private void OnRecvCalculateTreasureBoxPriceResult(GmsvCalculateTreasureBoxPriceResult result)
    {
        CGmClCli.Instance.OnRecvGmsvCalculateTreasureBoxPriceResult -= OnRecvCalculateTreasureBoxPriceResult;
        // On a failed price reply the price label keeps its old text and the over-limit warning
        // keeps its current state.
        if (!result.success)
        {
            MainScene.Instance.Darken.Pop();
            return;
        }

        TreasureBoxPrice.Text = result.price.ToString();
        uint moneyOverLimit = CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.MONEY_UPPER_LIMIT);
        // Example: with a limit of 1000 and money of 900, a price of 150 gives 1050 > 1000, so the
        // warning shows. At a price of 100 the sum equals the limit and the warning stays hidden.
        bool isOverPlayerMoney = COwnPlayerData.Instance.Money + result.price > moneyOverLimit;
        overMoneyWarningLabel.gameObject.SetActive(isOverPlayerMoney);
        MainScene.Instance.Darken.Pop();
    }

    private void SendCalculateTreasureBoxPriceRequest(TreasureBoxId id)
    {
        CGmClCli.Instance.OnRecvGmsvCalculateTreasureBoxPriceResult += OnRecvCalculateTreasureBoxPriceResult;
        GmsvCalculateTreasureBoxPriceRequest request = new GmsvCalculateTreasureBoxPriceRequest {
            m_TreasureBoxId = id
        };

        // Darken is pushed after the request is sent, and the reply handler pops it on both
        // outcomes.
        CGmClCli.Instance.sendGmsvCalculateTreasureBoxPriceRequest(request);

        MainScene.Instance.Darken.Push();
    }

    private void OnRecvSellTreasureBoxResult(GmsvSellTreasureBoxResult result)
    {
        // The callback, the sound and the close run only for a successful reply.
        CGmClCli.Instance.OnRecvGmsvSellTreasureBoxResult -= OnRecvSellTreasureBoxResult;
        MainScene.Instance.Darken.Pop();

        // On failure the window stays open and the sell button can be pressed again.
        if (!result.success)
        {
            return;
        }

        if (onSelling != null)
        {
            onSelling();
        }

        SoundEffect.Play2dSound(PlaySeType.SucceedSaleItem);
        Destroy(this.gameObject);
    }


    /// <summary>
    /// 宝箱の売却
    /// </summary>
    /// <param name="go"></param>
    private void SellTreasureBox(GameObject go)
    {
        //送る
        CGmClCli.Instance.OnRecvGmsvSellTreasureBoxResult += OnRecvSellTreasureBoxResult;
        // The request carries only the box id, with no count or price.
        CGmClCli.Instance.sendGmsvSellTreasureBoxRequest(new GmsvSellTreasureBoxRequest { m_TreasureBoxId = this.targetID });
        MainScene.Instance.Darken.Push();
    }

    /// <summary>
    /// 宝箱の売却処理をキャンセル
    /// </summary>
    /// <param name="go"></param>
    private void CancelToSellTreasureBox(GameObject go)
    {
        //ウィンドウを閉じるだけ
        Destroy(this.gameObject);
    }
}
