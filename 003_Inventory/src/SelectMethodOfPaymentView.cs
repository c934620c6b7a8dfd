/*
 * Lets the player choose VL points or gold for detaching a gem. Gold switches straight to the gold
 * view. VL points first asks the server for the salvage cost and darkens the screen until the
 * reply arrives, then opens the VL point view in either its salvage or buy state. The reply
 * handler is registered in Start and removed in OnDestroy.
 */
using UnityEngine;

using SolteRex;

/// <summary>
/// 宝玉の分離に使用する方法を選択させるView
/// </summary>
public class SelectMethodOfPaymentView : MonoBehaviour
{
    [SerializeField]
    private WindowScaler scaler;

    [SerializeField]
    private UIButton cancelButton;

    [SerializeField]
    private UseVCView useVcView;
    [SerializeField]
    private UIButton useVcButton;

    [SerializeField]
    private UseGoldView useGoldView;
    [SerializeField]
    private UIButton useGoldButton;

    public DarkenStack Darken
    {
        get;
        set;
    }

    private void Start()
    {
        UIClickListener.Get(cancelButton.gameObject).onClick += OnClickCancel;
        UIClickListener.Get(useVcButton.gameObject).onClick += OnClickUseVC;
        UIClickListener.Get(useGoldButton.gameObject).onClick += OnClickUseGold;

        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvInquireSalvageGemResult += OnReceiveInquireSalvageGem;
    }

    private void OnDestroy()
    {
        // Unsubscribing here stops the client singleton from calling back into a destroyed view.
        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvInquireSalvageGemResult -= OnReceiveInquireSalvageGem;
    }

    private void OnClickCancel(GameObject go)
    {
        scaler.Initialize();
        scaler.gameObject.SetActive(false);
        // VLポイントで分解するView、ゴールドで分解するViewは閉じているため、考慮不要
    }

    private void OnClickUseVC(GameObject go)
    {
        // 分離に必要なVLポイントを受信したら、UseVCViewを開く
        CGmClCli.Instance.sendGmsvInquireSalvageGem(null);
        // Paired with the Pop in OnReceiveInquireSalvageGem; Darken must be assigned before this
        // click.
        Darken.Push();
    }

    private void OnClickUseGold(GameObject go)
    {
        gameObject.SetActive(false);
        useGoldView.gameObject.SetActive(true);
        // UpdateGolds reads the gold view's CurrentSocket, so the socket must be set before this
        // click.
        useGoldView.UpdateGolds();
    }

    private void OnReceiveInquireSalvageGem(GmsvInquireSalvageGemResult param)
    {
        gameObject.SetActive(false);
        Debug.Log(param.usablePoint.ToString() + " " + param.requirePoint.ToString());

        // A successful inquiry shows the salvage panel; otherwise the buy-points panel is shown.
        // Both get the returned point counts.
        if (param.success)
        {
            useVcView.UpdatePoints(param.usablePoint, param.requirePoint);
            useVcView.gameObject.SetActive(true);
            useVcView.EnabledSalvageView();
        }
        else
        {
            useVcView.UpdatePoints(param.usablePoint, param.requirePoint);
            useVcView.gameObject.SetActive(true);
            useVcView.EnabledBuyVCView();
        }
        // Removes the darken layer pushed when the inquiry was sent.
        Darken.Pop();
    }
}
