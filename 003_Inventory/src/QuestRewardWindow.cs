/*
 * Setup fills the quest name, money and item labels for one reward. The close button raises
 * onClick with this window and then destroys it.
 */
using System;
using SolteRex;
using UnityEngine;

/// <summary>
/// クエスト報酬の結果。閉じると onClick を呼んで消える。
/// </summary>
public class QuestRewardWindow : MonoBehaviour
{
    [SerializeField]
    private UISysFontLabel m_QuestNameLabel;
    [SerializeField]
    private UISysFontLabel m_MoneyLabel;
    [SerializeField]
    private UISysFontLabel m_ItemLabel;
    [SerializeField]
    private GameObject m_CloseButton;

    /// <summary>閉じたとき</summary>
    public event Action<QuestRewardWindow> onClick = delegate { };

    public QuestNo QuestNo { get; private set; }

    private void Awake()
    {
        UIClickListener.Get(m_CloseButton).onClick += Close;
    }

    /// <summary>報酬のお金と一つめのアイテム(無ければ null)を出す</summary>
    public void Setup(QuestNo questNo, uint money, t_Commodity commodity)
    {
        QuestNo = questNo;
        m_QuestNameLabel.Text = QuestDataLoader.Instance.QuestName(questNo);
        // Zero money leaves the label blank. Any other amount is named as the money commodity.
        m_MoneyLabel.Text = money == 0 ? string.Empty : CommodityName.GetName(e_CommodityCategory.Money, 0, (int)money);
        m_ItemLabel.Text = commodity == null ? string.Empty : CommodityName.GetName(commodity);
    }

    private void Close(GameObject obj)
    {
        // Listeners run before Destroy, so they can still read QuestNo and the labels.
        onClick(this);
        Destroy(gameObject);
    }
}
