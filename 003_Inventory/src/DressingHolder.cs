/*
 * Holds the current dressing equipment for each equip type and replaces the whole set whenever
 * SetDressings receives new data. SetDressings first saves the old right- and left-hand entries
 * and then rebuilds the dictionary. It passes the new dictionary to onUpdateWithDressings,
 * compares the old and new hands to decide whether to raise one of the two "uneffectively"
 * callbacks, and raises onUpdate last. The lookups by type or unique id, and the lists of values
 * and keys, all read this one dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public sealed class DressingHolder
{
	/// <summary>
	/// SetDressings replaces this with a new instance rather than clearing it, so a dictionary
	/// returned earlier by GetDictionary keeps the old contents.
	/// </summary>
	Dictionary<ValueWrapper<e_EquipType>, DressingEquipment> dressings = new Dictionary<ValueWrapper<e_EquipType>, DressingEquipment>();

	/// <summary>
	/// The callbacks start as empty lambdas, so the code can invoke them without a null check.
	/// </summary>
	public System.Action onUpdate = () => { };
	public System.Action<Dictionary<ValueWrapper<e_EquipType>, DressingEquipment >> onUpdateWithDressings = (equipments) => { };

	public System.Action onChangeUneffectivelyForNormalEquip = () => { };
	public System.Action onChangeUneffectivelyForDressingEquip = () => { };

	public void SetDressings(List<DressingData> dressingData)
	{
		// The hands are saved before the dictionary is replaced, because afterwards only the new
		// entries remain; null stands for an empty hand.
		var prevRightHand = dressings.GetOr(e_EquipType.RHand, null);
		var prevLeftHand  = dressings.GetOr(e_EquipType.LHand, null);

		dressings = new Dictionary<ValueWrapper<e_EquipType>, DressingEquipment>();
		dressingData.ForEach(x =>
		                     {
			x.itemData.confirmed = true;
			// Add, unlike the indexer, throws when two entries map to the same key.
			dressings.Add(x.type, new DressingEquipment(x.itemData, x.effectively));
		});

		// Listeners get the new dictionary before the hand comparison and before onUpdate.
		onUpdateWithDressings(dressings);

		var newRightHand = dressings.GetOr(e_EquipType.RHand, null);
		var newLeftHand  = dressings.GetOr(e_EquipType.LHand, null);

		CheckToChangeUneffectively(prevRightHand, prevLeftHand, newRightHand, newLeftHand);

		onUpdate();
	}

	public Dictionary<ValueWrapper<e_EquipType>, DressingEquipment> GetDictionary() {
		return dressings;
	}

	public DressingEquipment GetEquipment(e_EquipType type)
	{
		return dressings.GetOr(type, null);
	}

	public DressingEquipment GetEquipment(UInt64 itemUID)
	{
		// Find yields null when nothing matches; unlike Exist, this does not skip entries whose
		// Item is null.
		return GetDressingEquipments().Find(e => ( e.Item.UniqueId == itemUID ));
	}

	public bool Exist(UInt64 uid)
	{
		return dressings.Values.Any(x => ( x.Item != null && x.Item.UniqueId == uid ));
	}

	public List<DressingEquipment> GetDressingEquipments()
	{
		return dressings.Values.ToList();
	}

	public List<ValueWrapper<e_EquipType>> GetDressingEquipTypes()
	{
		return dressings.Keys.ToList();
	}

	/// <summary>
	/// Returns on the first branch that matches, so a call raises at most one callback, and nothing
	/// fires when both new hands are empty or a hand was removed. A hand that is newly filled, or
	/// filled with a different item that is not effective, raises the dressing callback. The same
	/// item whose Effectively turned false raises the normal callback; for example, old right item
	/// 5 effective and new right item 5 not effective.
	/// </summary>
	void CheckToChangeUneffectively(DressingEquipment oldRightHand, DressingEquipment oldLeftHand, DressingEquipment newRightHand, DressingEquipment newLeftHand)
	{
		if (newRightHand == null && newLeftHand == null) return;

		if (oldRightHand != null && newRightHand == null ||
		    oldLeftHand != null && newLeftHand == null) return;

		if (oldRightHand == null && newRightHand != null) {
			if (newRightHand.Effectively == false) {
				onChangeUneffectivelyForDressingEquip();
				return;
			}
		} else if (oldLeftHand == null && newLeftHand != null) {
			if (newLeftHand.Effectively == false) {
				onChangeUneffectivelyForDressingEquip();
				return;
			}
		} else if (oldRightHand != null && newRightHand != null
		           && oldRightHand.Item.UniqueId != newRightHand.Item.UniqueId) {
			if (oldRightHand.Effectively != newRightHand.Effectively
			    && newRightHand.Effectively == false) {
				onChangeUneffectivelyForDressingEquip();
				return;
			}
		} else if (oldLeftHand != null && newLeftHand != null
		           && oldLeftHand.Item.UniqueId != newLeftHand.Item.UniqueId) {
			if (oldLeftHand.Effectively != newLeftHand.Effectively
			    && newLeftHand.Effectively == false) {
				onChangeUneffectivelyForDressingEquip();
				return;
			}
		} else if (oldRightHand != null && newRightHand != null
		           && oldRightHand.Item.UniqueId == newRightHand.Item.UniqueId
		           && oldRightHand.Effectively != newRightHand.Effectively
		           && newRightHand.Effectively == false) {
			onChangeUneffectivelyForNormalEquip();
			return;
		} else if (oldLeftHand != null && newLeftHand != null
		           && oldLeftHand.Item.UniqueId == newLeftHand.Item.UniqueId
		           && oldLeftHand.Effectively  != newLeftHand.Effectively
		           && newLeftHand.Effectively == false) {
			onChangeUneffectivelyForNormalEquip();
			return;
		}
	}
}
