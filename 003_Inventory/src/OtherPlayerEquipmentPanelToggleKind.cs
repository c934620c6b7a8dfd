/// <summary>
/// Panels switched by the toggle buttons of the other player's equipment view.
/// </summary>
public enum OtherPlayerEquipmentPanelToggleKind
{
    Equipment,
    SubEquip,
    Dressing,
}
