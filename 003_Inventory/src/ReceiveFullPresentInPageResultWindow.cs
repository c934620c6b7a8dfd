/*
 * A scrollable window that shows an error or limit message above one row per received commodity.
 * It is destroyed by its close button or the Android back key.
 */
using UnityEngine;
using SolteRex;

public class ReceiveFullPresentInPageResultWindow : MonoBehaviour {

    [SerializeField]
    private UISysFontLabel m_ErrorLabel = null;
    [SerializeField]
    private UIButton m_CloseButton = null;
    [SerializeField]
    private UIDraggablePanel m_ScrollList = null;
    [SerializeField]
    private GameObject m_ItemListPrefab = null;

    private void Awake()
    {
        m_ErrorLabel.Text = string.Empty;
        UIMixedEventListener.Get(m_CloseButton.gameObject).SetClickOrAndroidback((GameObject _) =>
        {
            Destroy(gameObject);
        });
    }

    /// <summary>
    /// Adds one row per commodity under the Grid child and sets each row's ItemName label. The grid
    /// is repositioned after each row is added. If a commodity's name is empty, it logs and returns
    /// immediately, so earlier rows stay and the scroll list is not reset.
    /// </summary>
    public void Setup(string error, t_Commodity[] commodities)
    {
        m_ErrorLabel.Text = error;

        var grid = m_ScrollList.FindChildAs<UIGrid>("Grid");
        foreach (var commodity in commodities)
        {
            var itemName = CommodityName.GetName(commodity);
            if (itemName == string.Empty)
            {
                Debug.LogError("ReceiveFullPresentInPageResultWindow.SetupError:"+ commodity + "is null");
                return;
            }

            var listItem = m_ItemListPrefab.InstantiateAsChildOf(grid.gameObject);
            listItem.RemovePanel();
            var labelName = listItem.FindChildAs<UISysFontLabel>("ItemName");
            labelName.Text = itemName;
            grid.Reposition();
        }
        m_ScrollList.ResetPosition();
    }
}
