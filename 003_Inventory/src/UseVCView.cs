/*
 * Confirms detaching the current socket's gem with VL points. The payment selection view fills in
 * the point counts and switches on either the salvage panel or, when points are lacking, the buy
 * panel. Salvage sends the request and raises onExecute. Buying opens the charge window and, once
 * it closes, asks the server for updated VL points. Every path ends by closing this view and
 * reactivating the selection view.
 */
using System;
using UnityEngine;

using SolteRex;

/// <summary>
/// VLポイントを使用して宝玉を分離するためのView
/// </summary>
public class UseVCView : MonoBehaviour
{
    [SerializeField]
    private WindowScaler scaler;

    [SerializeField]
    private UIButton cancelButton;           // キャンセルボタン

    [SerializeField]
    private UIButton executeButton;          // 売却ボタン
    /// <summary>
    /// Raised right after the salvage request is sent.
    /// </summary>
    public Action onExecute;

    [SerializeField]
    private SelectMethodOfPaymentView selectView;

    [SerializeField]
    private UISysFontLabel vcMessage;        // 使用/所持 VLポイント

    /// <summary>
    /// This panel and buyVCView are toggled as a pair by EnabledSalvageView and EnabledBuyVCView.
    /// </summary>
    [SerializeField]
    private GameObject useVCView;               // 売却出来る場合

    [SerializeField]
    private GameObject buyVCView;               // 売却出来ない場合

    [SerializeField]
    private UIButton buyVCCancelButton;

    [SerializeField]
    private UIButton buyVCExecuteButton;

    [SerializeField]
    private ChargeVLPointController chargeVLPointViewPrefab;

    public GemSocket CurrentSocket
    {
        get;
        set;
    }

    private void Start()
    {
        UIClickListener.Get(executeButton.gameObject).onClick += OnExecute;
        UIClickListener.Get(cancelButton.gameObject).onClick += OnClickCancel;
        UIClickListener.Get(buyVCExecuteButton.gameObject).onClick += OnBuyVCRequest;
        UIClickListener.Get(buyVCCancelButton.gameObject).onClick += OnBuyVCCancel;
    }

    private void OnExecute(GameObject go)
    {
        if(CurrentSocket == null)
        {
            return;
        }

        // Sends the item uid and the bonus effect uid of CurrentSocket, with checkFull set to
        // true.
        CGmClCli.Instance.sendGmsvSalvageGem(new GmsvSalvageGem()
        {
            checkFull = true,
            itemUid = CurrentSocket.itemUid,
            bonusEffectUid = CurrentSocket.bonusEffect.m_uid,
        });

        onExecute?.Invoke();
        // Resetting the scaler before hiding makes the window grow from zero again on its next
        // open.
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

    private void OnBuyVCRequest(GameObject go)
    {
        // The charge window is created as a child of this view and opened at a -100 offset.
        ChargeVLPointController chargeVLPointview = chargeVLPointViewPrefab.InstantiateAsChildOf(gameObject);
        chargeVLPointview.OnClose += () =>
        {
            // Runs only when the charge window closes. The point refresh request goes out first,
            // then this view hands back to the selection view.
            CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
            scaler.Initialize();
            scaler.gameObject.SetActive(false);
            gameObject.SetActive(false);
            selectView.gameObject.SetActive(true);
        };
        
        StartCoroutine(chargeVLPointview.OpenWindowAsync(-100.0f));
    }

    private void OnBuyVCCancel(GameObject go)
    {
        scaler.Initialize();
        scaler.gameObject.SetActive(false);
        gameObject.SetActive(false);
        selectView.gameObject.SetActive(true);
    }

    /// <summary>
    /// 所持済みVLポイント、宝玉を売却・分解するために必要なVLポイントのUIを更新
    /// </summary>
    public void UpdatePoints(VLPoint usablePoint, VLPoint requirePoint)
    {
        // Format argument 0 is the required points and argument 1 is the usable points.
        vcMessage.Text = string.Format(GemMessageData.RemainVCAndUseVC, requirePoint, usablePoint);
    }

    /// <summary>
    /// 宝玉を売却・分解できる
    /// </summary>
    public void EnabledSalvageView()
    {
        buyVCView.gameObject.SetActive(false);
        useVCView.gameObject.SetActive(true);
    }

    /// <summary>
    /// 宝玉を売却・分解できない
    /// </summary>
    public void EnabledBuyVCView()
    {
        buyVCView.gameObject.SetActive(true);
        useVCView.gameObject.SetActive(false);
    }
}
