/*
 * Binds the UI child named "<type name>Slot" under the parent to an equip type, gives its ItemSlot
 * the type's slot number and shows that type's blank icon as the fallback sprite.
 */
using SolteRex;
using UnityEngine;

public sealed class EquippingItemSlot
{
	public EquippingItemSlot(GameObject parent, e_EquipType type)
	{
		var slotName = type.Name() + "Slot";
		EquipType    = type;
		SlotGameObject = parent.FindChildObject(slotName);
		Slot           = parent.FindChildAs<ItemSlot>(slotName);
		Slot.SlotNo    = type.SlotNo();
		SetDefaultIcon();
	}

	public e_EquipType EquipType        { get; private set; }
	public GameObject SlotGameObject { get; private set; }
	public ItemSlot Slot            { get; private set; }

	public void SetDefaultIcon()
	{
		var texture      = Slot.FindChildAs<UIIconSprite>("icon");
		var iconId       = IconIdData.FindBlankIconId(EquipType);
		texture.FallbackAtlas     = IconDataLoader.Instance.GetAtlas(e_IconType.Item, iconId);
		texture.FallbackSpriteName = iconId.ToString();
		// Dragging is disabled whenever the slot is reset to its blank icon.
		Slot.isDraggable = false;
	}
}
