/*
 * Shows another player's status: Awake creates the stat UI and makes the close button destroy the
 * panel, and Setup totals the stats from a seed, hands them to the basic info panel and resets the
 * scroll position.
 */
using UnityEngine;

public sealed class OtherPlayerStatusInfoPanel : MonoBehaviour
{
    [SerializeField]
    private BasicStatusInfoPanel _basicStatusInfoPanel = default;

    private void Awake()
    {
        _basicStatusInfoPanel.CreateStatusStreamspecificInfoOneUI();

        UIMixedEventListener.Get(this.gameObject.FindChildObject("CloseButton/CloseButton"))
            .SetClickOrAndroidback((_) =>
            {
                Destroy(this.gameObject);
            });
    }

    public void Setup(string targetName, PlayerStatusSeed statusSeed, EquippingItems equippingData)
    {
        PlayerStatus status = PlayerStatusCalculator.TotalStatus(statusSeed);
        _basicStatusInfoPanel.ShowBasicInfomation(targetName, statusSeed, status, equippingData);

        this.gameObject.GetComponentInChildren<UIDraggablePanel>().ResetPosition();
    }
}
