/*
 * Pairs an ItemInstance built from item data with a settable Effectively flag.
 */
using SolteRex;

public sealed class DressingEquipment
{
	public DressingEquipment(t_ItemData itemData, bool effectively)
	{
		Item = new ItemInstance (itemData);
		Effectively = effectively;

	}

	public ItemInstance Item{ get; private set; }

	public bool Effectively { get; set; }
}
