/*
 * Parses text into the appearance, occurrence and play-level enums. Each method first tries the
 * enum's own member names and accepts only values the enum defines. It then falls back to
 * lower-case aliases, and logs an error and returns false when neither matches.
 */
using UnityEngine;
using System;
using SolteRex;


public static class EffectEnumParser
{
	private static bool TryParse<E>(string str, out E result) where E : struct
	{
		// Enum.IsDefined rejects a parsed result that is not a named member, such as a number
		// outside the enum.
		return StringParser.TryParseEnum<E>(str, out result, true) && Enum.IsDefined(typeof(E), result);
	}

	public static bool TryParseEffectApperanceType(string str, out DebugEffectQualitySettingBitsData.e_EffectAppearanceType type)
	{
		if(TryParse<DebugEffectQualitySettingBitsData.e_EffectAppearanceType>(str, out type))
			return true;

		// Aliases are compared after ToLower, so "Use" and "USE" both match.
		var strLower = str.ToLower();
		if(strLower == "use")
		{
			type = DebugEffectQualitySettingBitsData.e_EffectAppearanceType.USECHARACTER;
			return true;
		}
		else if(strLower == "hit")
		{
			type = DebugEffectQualitySettingBitsData.e_EffectAppearanceType.HITCHARACTER;
			return true;
		}

		Debug.LogError("Error:TryParseEffectApperanceType str:" + str);
		return false;
	}

	public static bool TryParseEffectOccuredBy(string str, out e_EffectOccuredBy occuredBy)
	{
		if(TryParse<e_EffectOccuredBy>(str, out occuredBy))
			return true;

		var strLower = str.ToLower();
		// More than one alias can map to the same value, as with enemy and npc here.
		if(strLower == "enemy" || strLower == "npc")
		{
			occuredBy = e_EffectOccuredBy.Enemy;
			return true;
		}
		else if(strLower == "player")
		{
			occuredBy = e_EffectOccuredBy.OwnPlayer;
			return true;
		}
		else if(strLower == "party")
		{
			occuredBy = e_EffectOccuredBy.PartyPlayer;
			return true;
		}
		else if(strLower == "environment" || strLower == "env" || strLower == "other")
		{
			occuredBy = e_EffectOccuredBy.Environment;
			return true;
		}

		Debug.LogError("Error:TryParseEffectOccuredBy str:" + str);
		return false;
	}
	
	public static bool TryParseEffectPlayLevel(string str, out e_EffectPlayLevel level)
	{
		if(TryParse<e_EffectPlayLevel>(str, out level))
			return true;

		var strLower = str.ToLower();
		if(strLower == "on")
		{
			level = e_EffectPlayLevel.Always;
			return true;
		}
		else if(strLower == "off")
		{
			level = e_EffectPlayLevel.EffectOff;
			return true;
		}

		Debug.LogError("Error:TryParseEffectLevel str:" + str);
		return false;
	}
}
