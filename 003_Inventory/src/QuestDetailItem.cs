/*
 * Fills the detail panel of one quest: condition, purpose and reward texts plus reward icons. Each
 * text setter writes into a label or into a child named Label, and hides the target when given an
 * empty string. Start sets the money icon, moves the money panel after every table layout pass,
 * and finds the parent scroll panel. A caller sets the texts, reads TextChangedFlag, and calls
 * AdjustObjects to lay out the table and scroll view again.
 */
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(UITable))]
public class QuestDetailItem : MonoBehaviour
{
    #region  フィールド

    /// <summary>条件タイトル</summary>
    [SerializeField]
    public UnityEngine.GameObject m_ConditionTitle;

    /// <summary>条件エリア</summary>
    [SerializeField]
    public UISysFontLabel m_ConditionAreaLabel;

    /// <summary>条件</summary>
    [SerializeField]
    public UISysFontLabel m_ConditionLabel;

    /// <summary>依頼目的タイトル</summary>
    [SerializeField]
    public UnityEngine.GameObject m_PurposeTitle;

    /// <summary>依頼</summary>
    [SerializeField]
    public UISysFontLabel m_PurposeLabel;

    /// <summary>報酬タイトル</summary>
    [SerializeField]
    public UnityEngine.GameObject m_RewardTitle;

    /// <summary>報酬:お金</summary>
    [SerializeField]
    public UnityEngine.GameObject m_RewardMoney;

    /// <summary>報酬:アイテム</summary>
    [SerializeField]
    public UnityEngine.GameObject m_RewardItem;

    #endregion

    #region  イベント

    /// <summary>
    /// Found on the direct parent in Start and may be null, in which case AdjustObjects does
    /// nothing.
    /// </summary>
    private UIDraggablePanel scroll;
    Vector3 localPosition = Vector3.zero;

    void Start()
    {
        // The money slot always shows the same fixed icon, whatever reward is set later.
        ItemSlot itemSlot = m_RewardMoney.FindChildAs<ItemSlot>("ItemSlot");

        itemSlot.Icon.IconId = new MulId(100, 90, 70);

        // Each table layout pass runs Reposition after it, so the money offset is applied on top
        // of the position the table chose.
        GetComponent<UITable>().onReposition += this.Reposition;
        scroll = this.transform.parent.GetComponent<UIDraggablePanel>();
    }

    void Reposition()
    {
        localPosition = m_RewardMoney.transform.localPosition;
        // Moves the money panel 10 units up in local space on each reposition. The table places it
        // first, so the offset does not build up.
        m_RewardMoney.transform.localPosition = new Vector3(localPosition.x, localPosition.y + 10, localPosition.z);
    }

    #endregion

    #region  パブリック メソッド

    /// <summary>テキスト入れ替えフラグ（呼び出し側でScrollViewの調整する必要があるかを見る）</summary>
    public bool TextChangedFlag
    {
        get;
        private set;
    }

    public string ConditionTitleText
    {
        set
        {
            // m_ConditionTitle is a GameObject, so this uses the panel overload, which writes into
            // its child Label. The area and condition setters use the label overload instead.
            this.SetText(this.m_ConditionTitle, value);
        }
    }

    public string ConditionAreaText
    {
        set
        {
            SetText(this.m_ConditionAreaLabel, value);
        }
    }

    public string ConditionText
    {
        set
        {
            SetText(this.m_ConditionLabel, value);
        }
    }

    public string PurposeTitleText
    {
        set
        {
            this.SetText(this.m_PurposeTitle, value);
        }
    }

    public string PurposeText
    {
        set
        {
            this.SetText(this.m_PurposeLabel, value);
        }
    }

    public string RewardTitleText
    {
        set
        {
            this.SetText(this.m_RewardTitle, value);
        }
    }

    public string RewardMoneyText
    {
        set
        {
            this.SetText(this.m_RewardMoney, value);
        }
    }

    public string RewardItemText
    {
        set
        {
            this.SetText(this.m_RewardItem, value);
        }
    }

    public MulId RewardItemImage
    {
        set
        {
            this.SetImage(this.m_RewardItem, value);
        }
    }

    public void SetRewardCommoidty(t_Commodity commodity)
    {
        // Writes the commodity name into the reward item panel. Like the other setters, an empty
        // name hides the panel.
        this.SetText(this.m_RewardItem, CommodityName.GetName(commodity));

        ItemSlot itemSlot = m_RewardItem.FindChildAs<ItemSlot>("ItemSlot");
        // Sets the icon type and the id together, unlike RewardItemImage, which changes only the
        // id.
        itemSlot.Icon.SetIcon(CommodityIcon.GetIconType(commodity), CommodityIcon.GetIconId(commodity));
    }

    #endregion

    #region  プライベート メソッド

    /// <summary>
    /// テキスト変更
    /// </summary>
    /// <param name="label"></param>
    /// <param name="text"></param>
    private void SetText(UISysFontLabel label, string text)
    {
        this.TextChangedFlag = false;
        // Empty text leaves the label's old text in place and only hides the label. The label is
        // refreshed and resized only when the text actually differs.
        if (label.Text != text && text != string.Empty)
        {
            label.Text = text;
            label.OnUpdate();
            label.MakePixelPerfect();
            this.TextChangedFlag = true;
        }
        label.gameObject.SetActive(text != string.Empty);
    }

    /// <summary>
    /// テキスト変更
    /// </summary>
    /// <param name="label"></param>
    /// <param name="text"></param>
    private void SetText(GameObject panel, string text)
    {
        this.TextChangedFlag = false;
        UISysFontLabel label = panel.FindChildAs<UISysFontLabel>("Label");
        // Unlike the label overload, this does not refresh or resize the label. It switches the
        // whole panel, including its title or icon, on or off.
        if (label.Text != text && text != string.Empty)
        {
            label.Text = text;
            this.TextChangedFlag = true;
        }
        panel.gameObject.SetActive(text != string.Empty);
    }

    private void SetImage(GameObject panel, MulId id)
    {
        ItemSlot itemSlot = panel.FindChildAs<ItemSlot>("ItemSlot");

        // The id is assigned only when it differs.
        if (itemSlot.Icon.IconId != id)
        {
            itemSlot.Icon.IconId = id;
        }
    }

    /// <summary>調整</summary>
    public void AdjustObjects()
    {
        // Skipped when this object is inactive or no scroll panel was found on the parent.
        if (!this.gameObject.activeSelf || null == this.scroll)
        {
            return;
        }
            // The scroll position is reset before the table is laid out again, and scrolling and
            // clipping updates are switched on afterward.
            this.scroll.ResetPosition();
            GetComponent<UITable>().Reposition();
            
            this.scroll.enabled = true;
            this.scroll.repositionClipping = true;
    }

    #endregion

}
