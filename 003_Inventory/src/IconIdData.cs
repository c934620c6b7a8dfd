/*
 * Static lookup tables that turn player class, magic-effect kind with a weapon flag, and equip
 * slot into fixed icon ids. Each Find method builds the same wrapped key its table was filled
 * with. A key that is not in a table returns the GetOrDefault default.
 */
using System.Collections.Generic;
using SolteRex;

public sealed class IconIdData
{
	/// <summary>
	/// Large class icons. The small versions follow at ids ten higher in smallClassIconIds.
	/// </summary>
	static Dictionary<ValueWrapper<e_Class>, MulId> classIconIds = new Dictionary<ValueWrapper<e_Class>, MulId>
	{
		{ new ValueWrapper<e_Class>(e_Class.Fighter),		new MulId(100,250,20) },
		{ new ValueWrapper<e_Class>(e_Class.Rogue),		new MulId(100,250,21) },
		{ new ValueWrapper<e_Class>(e_Class.Mage),			new MulId(100,250,22) },
	};
	
	static Dictionary<ValueWrapper<e_Class>, MulId> smallClassIconIds = new Dictionary<ValueWrapper<e_Class>, MulId>
	{
		{ new ValueWrapper<e_Class>(e_Class.Fighter),		new MulId(100,250,30) },
		{ new ValueWrapper<e_Class>(e_Class.Rogue),		new MulId(100,250,31) },
		{ new ValueWrapper<e_Class>(e_Class.Mage),			new MulId(100,250,32) },
	};

	/// <summary>
	/// Keyed by makeMagicTypePair, so each kind has a separate weapon entry and non-weapon entry.
	/// Magic uses the same icon either way.
	/// </summary>
	static Dictionary<ValueWrapper<uint>, MulId> magicEffectTypeIconIds = new Dictionary<ValueWrapper<uint>, MulId>
	{
		{new ValueWrapper<uint>(makeMagicTypePair(IconIdData.MagicType.Magic, true)),	new MulId(100,250,40)},
		{new ValueWrapper<uint>(makeMagicTypePair(IconIdData.MagicType.Gem, true)),		new MulId(100,250,41)},
		{new ValueWrapper<uint>(makeMagicTypePair(IconIdData.MagicType.Socket, true)),	new MulId(100,250,43)},
		{new ValueWrapper<uint>(makeMagicTypePair(IconIdData.MagicType.Magic, false)),	new MulId(100,250,40)},
		{new ValueWrapper<uint>(makeMagicTypePair(IconIdData.MagicType.Gem, false)),	new MulId(100,250,42)},
		{new ValueWrapper<uint>(makeMagicTypePair(IconIdData.MagicType.Socket, false)),	new MulId(100,250,44)},
	};

	/// <summary>
	/// Keyed by slot number, one blank icon a slot in slot order (icon n for slot n). Two equip types
	/// with the same slot number would make this initializer throw on the duplicate key.
	/// </summary>
	static Dictionary<ValueWrapper<int>, MulId> blankIconIdsForEquippingSlot = new Dictionary<ValueWrapper<int>, MulId>
	{
		{ new ValueWrapper<int>(e_EquipType.Head.SlotNo()),				new MulId(100,255,0) },
		{ new ValueWrapper<int>(e_EquipType.UBody.SlotNo()),			new MulId(100,255,1) },
		{ new ValueWrapper<int>(e_EquipType.LHand.SlotNo()),			new MulId(100,255,2) },
		{ new ValueWrapper<int>(e_EquipType.RHand.SlotNo()),			new MulId(100,255,3) },
		{ new ValueWrapper<int>(e_EquipType.LBody.SlotNo()),			new MulId(100,255,4) },
		{ new ValueWrapper<int>(e_EquipType.Ring.SlotNo()),				new MulId(100,255,5) },
		{ new ValueWrapper<int>(e_EquipType.Necklace.SlotNo()),			new MulId(100,255,6) },
		{ new ValueWrapper<int>(e_EquipType.Belt.SlotNo()),				new MulId(100,255,7) },
		{ new ValueWrapper<int>(e_EquipType.Wrist.SlotNo()),			new MulId(100,255,8) },
	};

	public static MulId FindClassIconId(e_Class eClass)
	{
		return classIconIds.GetOrDefault(new ValueWrapper<e_Class>(eClass));
	}

	public static MulId FindSmallClassIconId(e_Class eClass)
	{
		return smallClassIconIds.GetOrDefault(new ValueWrapper<e_Class>(eClass));
	}

	enum MagicType
	{
		Magic,
		Socket,
		Gem,
	}

	/// <summary>
	/// Shifts the kind left one bit and puts the weapon flag in bit 0. For example, Gem is 2, so
	/// Gem with a weapon gives 2&lt;&lt;1|1, which is 5, and without a weapon gives 4. All six
	/// pairs come out distinct.
	/// </summary>
	static uint makeMagicTypePair(MagicType type, bool isWeapon)
	{
		uint m = (uint)type << 1;
		uint i = isWeapon ? 1u : 0u;
		return m | i;
	}

	public static MulId FindSlotTypeIconId(EquipmentSlot slot, bool isWeapon)
	{
		return magicEffectTypeIconIds.GetOrDefault(new ValueWrapper<uint>(makeMagicTypePair(MagicType.Magic, isWeapon)));
	}

	public static MulId FindBlankIconId(e_EquipType type)
	{
		// Looks up by the slot number rather than the equip type, matching the table's keys.
		return blankIconIdsForEquippingSlot.GetOrDefault(new ValueWrapper<int>(type.SlotNo()));
	}
}
