/*
 * Maps character classes to display data and converts elemental attribute kinds into matching
 * character-status entries. The dictionaries give an icon index and a colour per class. The two
 * extension methods turn an attribute into a status by its offset from Fire.
 */
using System.Collections.Generic;
using UnityEngine;

public static class CharStatusExtensions
{
	/// <summary>
	/// Icon index per class; the GM class reuses index 0, the same as Fighter.
	/// </summary>
	public static Dictionary<ValueWrapper<SolteRex.e_Class>,int> classIconNo = new Dictionary<ValueWrapper<SolteRex.e_Class>,int>()
	{
		{SolteRex.e_Class.Fighter,0},
		{SolteRex.e_Class.Berserk,1},
		{SolteRex.e_Class.Knight,2},
		{SolteRex.e_Class.Mage,3},
		{SolteRex.e_Class.Archmage,4},
		{SolteRex.e_Class.Summoner,5},
		{SolteRex.e_Class.Rogue,6},
		{SolteRex.e_Class.Hunter,7},
		{SolteRex.e_Class.Assassin,8},
		{SolteRex.e_Class.CLASS_GM,0},
	};
	/// <summary>
	/// Classes share colours in groups of three: fighter, berserker and knight red; mage,
	/// archmage and summoner blue; rogue, hunter and assassin green. GM uses the red of the first group.
	/// </summary>
	public static Dictionary<ValueWrapper<SolteRex.e_Class>,Color> classColor = new Dictionary<ValueWrapper<SolteRex.e_Class>,Color>()
	{
		{SolteRex.e_Class.Fighter,new Color(1f,0,0,1)},
		{SolteRex.e_Class.Berserk,new Color(1f,0,0,1)},
		{SolteRex.e_Class.Knight,new Color(1f,0,0,1)},

		{SolteRex.e_Class.Mage,new Color(0,0.2f,1,1)},
		{SolteRex.e_Class.Archmage,new Color(0,0.2f,1,1)},
		{SolteRex.e_Class.Summoner,new Color(0,0.2f,1,1)},

		{SolteRex.e_Class.Rogue,new Color(0,1,0,1)},
		{SolteRex.e_Class.Hunter,new Color(0,1,0,1)},
		{SolteRex.e_Class.Assassin,new Color(0,1,0,1)},

		{SolteRex.e_Class.CLASS_GM,new Color(1f,0,0,1)},
	};
	
	/// <summary>
	/// None and SOIL both map to status 0. Any other attribute is measured from Fire, and the same
	/// offset is added to AttrDefSum_Fire, so the attribute one after Fire maps to the status one
	/// after AttrDefSum_Fire. This relies on both enums listing the elements in the same order.
	/// </summary>
	public static SolteRex.e_CharStatus ToCharStatusAttrDefSum(this SolteRex.e_AttributeKind attr)
	{
		if(attr == SolteRex.e_AttributeKind.None) return (SolteRex.e_CharStatus)0;
		if(attr == SolteRex.e_AttributeKind.SOIL) return (SolteRex.e_CharStatus)0;
		else
		{
			int charStatusNumber = (int)attr - (int)SolteRex.e_AttributeKind.Fire;
			return (SolteRex.e_CharStatus)((int)SolteRex.e_CharStatus.AttrDefSum_Fire + charStatusNumber);
		}
	}
	
	/// <summary>
	/// Uses the same offset scheme as ToCharStatusAttrDefSum but counts from the caller-supplied
	/// top entry, so one method serves any status block laid out in attribute order.
	/// </summary>
	public static SolteRex.e_CharStatus ToCharStatusAttrAtk(this SolteRex.e_AttributeKind attr, SolteRex.e_CharStatus top)
	{
		if(attr == SolteRex.e_AttributeKind.None) return (SolteRex.e_CharStatus)0;
		if(attr == SolteRex.e_AttributeKind.SOIL) return (SolteRex.e_CharStatus)0;
		else
		{
			int charStatusNumber = (int)attr - (int)SolteRex.e_AttributeKind.Fire;
			return top + (int)charStatusNumber;
		}
	}
	
}
