/*
 * A window for one treasure box stack that opens one box or a batch and hands selling off to a
 * selling button. Setup must run first to fill BoxId, BoxNum and the labels. Each open click
 * darkens the screen, subscribes a one-shot reply handler and sends an open request. The reply
 * shows a result window, and only when that window closes is BoxNum reduced, the labels and
 * selling button refreshed, and this window closed once no boxes remain. A lazily created tutorial
 * helper exposes some buttons to tutorial code.
 */
using System;
using SolteRex;
using UnityEngine;

internal class TreasureBoxOperateWindow : Window
{
    private const int MULTI_OPENTREASUREBOX_MAX = 10; // 一度に開ける数
    private TreasureBoxOperateTutorial tutorial;

    public string BoxName { get; private set; }
    public TreasureBoxId BoxId { get; private set; }
    public uint BoxNum { get; private set; }

    [SerializeField]
    private OpenTreasureBoxResultWindow ResultWindow = null;

    [SerializeField]
    private UISysFontLabel TreasureBoxName = null;

    [SerializeField]
    private UISysFontLabel TreasureBoxNum = null;

    [SerializeField]
    private UIIconSprite TreasureBoxIcon = null;

    [SerializeField]
    private UIButton CloseButton = null;

    [SerializeField]
    private UIImageLabelButton OpenOneBoxButton = null;

    [SerializeField]
    private UIImageLabelButton OpenMultiBoxButton = null;

    [SerializeField]
    private OpenTreasureBoxSellingWindowButton openTreasureBoxSellingWindowButton = null;

    [SerializeField]
    private UIImageButton SettingButton = null;

    private void Awake()
    {
        UIClickListener.Get(OpenOneBoxButton.gameObject).onClick += (x) => OpenTreasureBox(true);
        UIClickListener.Get(OpenMultiBoxButton.gameObject).onClick += (x) => OpenTreasureBox(false);

        UIMixedEventListener.Get(CloseButton.gameObject).SetClickOrAndroidback((_) =>
        {
            this.Close();
        });
    }

    public void Setup(TreasureBoxId boxId, TreasureBoxDisplayData displayData) // WindowOpenButtonで開く前にopenWindowのデータにアクセスしたいので呼んでます
    {
        BoxId = boxId;
        BoxNum = displayData.Number;
        BoxName = displayData.NameWithLv;
        TreasureBoxIcon.SetIcon(e_IconType.TreasureBox, displayData.IconID);
        TreasureBoxName.Text = displayData.NameWithLv;
        TreasureBoxNum.Text = displayData.NumberText;
        // The selling button gets a callback that closes this window, so a completed sale also
        // dismisses it.
        openTreasureBoxSellingWindowButton.Setup(boxId, displayData, () => this.Close());
    }

    /// <summary>
    /// 宝箱開封
    /// </summary>
    /// <param name="isOne"></param>
    private void OpenTreasureBox(bool isOne)
    {
        // リクエスト送る
        MainScene.Instance.Darken.Push();
        // The handler is added for each request and removed inside the handler itself, so it runs
        // once per reply, and the Darken pushed here is popped there.
        CGmClCli.Instance.OnRecvGmsvGetTreasureBoxInItem += RecvGmsvGetTreasureBoxInItem;

        // A batch opens at most ten boxes: with BoxNum 25 the request asks for 10, and with BoxNum
        // 3 it asks for 3.
        uint opennum = isOne ? 1 : (uint)Math.Min(BoxNum, MULTI_OPENTREASUREBOX_MAX);

        CGmClCli.Instance.sendGmsvOpenTreasureBoxRequest(new GmsvOpenTreasureBoxRequest
        {
            m_TreasureBoxId = BoxId,
            m_Num = opennum,
        });
    }

    /// <summary>
    /// 開封結果受信
    /// </summary>
    /// <param name="param"></param>
    private void RecvGmsvGetTreasureBoxInItem(GmsvGetTreasureBoxInItem param)
    {
        // けっかひょうじ
        var resultWindow = UnityExtensions.InstantiateAsChildOf(
            ResultWindow,
            MainScene.Instance.Anchor.gameObject
        );

        resultWindow.transform.localPosition += Vector3.back * 75f;
        // お楽しみメッセージを表示
        string message = MessageDataLoader.Instance.GetString(
            MessageDataSheetNames.SYS2,
            new MessageDataId(27, 3, 1));
        resultWindow.Setup(message, param.m_CreatedItemData);
        resultWindow.OnCloseWindow += () => {
            // BoxNum is reduced by the count the reply reports as opened, not by the count
            // requested, and only when the result window closes.
            BoxNum -= param.m_OpenNum;
            TreasureBoxDisplayData displayData = TreasureBoxDisplayData.GenerateTreasureBoxDisplayData(BoxId, BoxNum);
            TreasureBoxNum.Text = displayData.NumberText;
            openTreasureBoxSellingWindowButton.Setup(BoxId, displayData, () => this.Close());
            // BoxNum is unsigned, so this is true only at zero.
            if (BoxNum <= 0) {
                this.Close();
            }
        };

        // Unsubscribing and popping Darken happen right after the result window is set up, not
        // when it closes.
        CGmClCli.Instance.OnRecvGmsvGetTreasureBoxInItem -= RecvGmsvGetTreasureBoxInItem;
        MainScene.Instance.Darken.Pop();
    }

    public TreasureBoxOperateTutorial Tutorial
    {
        get
        {
            if (tutorial == null)
            {
                tutorial = new TreasureBoxOperateTutorial(this);
            }
            return tutorial;
        }
    }

    public class TreasureBoxOperateTutorial
    {
        private TreasureBoxOperateWindow parent;

        public TreasureBoxOperateTutorial(TreasureBoxOperateWindow parent)
        {
            this.parent = parent;
        }
        /// <summary>
        /// Toggles the settings, batch-open and selling buttons. The single-open and close buttons
        /// are left as they are, and the getters below expose them instead.
        /// </summary>
        public void SetButtonEnabled(bool enabled)
        {
            parent.SettingButton.isEnabled = enabled;
            parent.OpenMultiBoxButton.isEnabled = enabled;
            parent.openTreasureBoxSellingWindowButton.GetComponent<UIImageLabelButton>().isEnabled = enabled;
        }

        public GameObject GetOpenOneButton()
        {
            return parent.OpenOneBoxButton.gameObject;
        }

        public GameObject GetCloseButton()
        {
            return parent.CloseButton.gameObject;
        }
    }
}
