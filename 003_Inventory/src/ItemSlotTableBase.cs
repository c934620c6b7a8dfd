/// <summary>
/// Closes IItemSlotTableBase over ItemSlot without adding any members.
/// </summary>
public class ItemSlotTableBase : IItemSlotTableBase<ItemSlot>
{
}
