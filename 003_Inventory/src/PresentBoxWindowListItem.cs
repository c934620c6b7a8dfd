/*
 * One row of the present list. It shows a present's title, icon and name, with the name colored by
 * grade, and it forwards detail clicks with the whole PresentData and open clicks with that
 * present's uid.
 */
using UnityEngine;

using SolteRex;

public class PresentBoxWindowListItem : MonoBehaviour
{
    [SerializeField]
    private UIButton detailButton;
    [SerializeField]
    private UIButton openButton;
    [SerializeField]
    private UISysFontLabel title;
    [SerializeField]
    private UISysFontLabel presentName;
    [SerializeField]
    private UISysFontLabel m_TimeLimit;
    [SerializeField]
    private ItemIcon itemIcon;

    public PresentData Data { get; private set; }
    /// <summary>
    /// Both actions start as no-op delegates, so the triggers can invoke them without a null check.
    /// </summary>
    private System.Action<PresentData> onClickDetailButtonAction = _ => {};
    private System.Action<PresentUID> onClickOpenButtonAction = _ => { };

    /// <summary>
    /// The custom add and remove accessors forward subscriptions to the private delegates.
    /// </summary>
    public event System.Action<PresentData> OnClickDetailButton
    {
        add { onClickDetailButtonAction += value; }
        remove { onClickDetailButtonAction -= value; }
    }

    public event System.Action<PresentUID> OnClickOpenButton
    {
        add { onClickOpenButtonAction += value; }
        remove { onClickOpenButtonAction -= value; }
    }

    private void TriggerOnClickDetailButtonAction(GameObject go)
    {
        onClickDetailButtonAction(Data);
    }

    private void TriggerOnClickOpenButtonEvent(GameObject go)
    {
        // This reads Data, so it relies on Setup having been called since the last Clear.
        onClickOpenButtonAction(Data.presentUID);
    }

    void Awake ()
    {
        UIClickListener.Get(detailButton.gameObject).onClick += TriggerOnClickDetailButtonAction;
        UIClickListener.Get(openButton.gameObject).onClick += TriggerOnClickOpenButtonEvent;
    }

    /// <summary>
    /// Setup stores data in Data, which the click triggers later read.
    /// </summary>
    public void Setup (PresentData data)
    {
        Data = data;
        title.Text = data.title;
        itemIcon.SetByCommodity(data.commodity);
        presentName.Text = CommodityName.GetName(data.commodity);
        presentName.color = ItemRarityUtility.itemGradeColor (data.commodity.grade);
    }

    public void Clear ()
    {
        Data = null;
    }
}
