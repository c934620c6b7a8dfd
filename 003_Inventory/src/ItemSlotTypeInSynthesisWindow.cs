/// <summary>
/// Role of a slot in the synthesis window.
/// </summary>
public enum ItemSlotTypeInSynthesisWindow
{
	InventoryItem,
	BaseItem,
	MaterialItem,
}
