/*
 * Reads per-character play levels out of a packed quality word and combines them. The low part
 * holds levels by using character, and the part shifted down by OnDamagedSettingBitsOffset holds
 * levels by hit character. EffectOff on either side wins, Always defers to the other side, and
 * otherwise the larger enum value is returned.
 */
using SolteRex;
using UnityEngine;

public static class EffectQualitySetting
{
	static e_EffectPlayLevel GetEffectQualityValue(uint setting, e_EffectOccuredBy character)
	{
		// Each character owns a field BitLengthForEffectPlayLevel wide at index (int)character;
		// shifting it down and masking yields that level.
		uint level = ((setting >> (((int)character) * EffectPlayQualitySetting.BitLengthForEffectPlayLevel)) & EffectPlayQualitySetting.BitMaskForEffectPlayLevel);
		return (e_EffectPlayLevel)level;
	}
	
	static EffectPlayDetail DebugChangePlayerSetting(EffectPlayDetail playDetail)
	{
		if(playDetail.UseCharacter == e_EffectOccuredBy.OwnPlayer)
			playDetail.UseCharacter = CDebugCommandMgr.EffectPlayerSetting;
		if(playDetail.HitCharacter == e_EffectOccuredBy.OwnPlayer)
			playDetail.HitCharacter = CDebugCommandMgr.EffectPlayerSetting;

		return playDetail;
	}
	
	public static e_EffectPlayLevel GetEffectPlayLevel(EffectPlayQualitySetting qualitySetting, EffectPlayDetail playDetail)
	{
		var effectPlaySettingBits = qualitySetting.effectPlaySettingBits;
		var onDamagedSettingBits = qualitySetting.effectPlaySettingBits >> EffectPlayQualitySetting.OnDamagedSettingBitsOffset;

		// With the debug flag set, OwnPlayer on either side is treated as
		// CDebugCommandMgr.EffectPlayerSetting.
		if(CDebugCommandMgr.DebugEffectPlayerSettingFlag)
			playDetail = DebugChangePlayerSetting(playDetail);

		e_EffectPlayLevel useType = GetEffectQualityValue(effectPlaySettingBits, playDetail.UseCharacter);
		e_EffectPlayLevel hitType = GetEffectQualityValue(onDamagedSettingBits, playDetail.HitCharacter);

		if(useType == e_EffectPlayLevel.EffectOff || hitType == e_EffectPlayLevel.EffectOff)
			return e_EffectPlayLevel.EffectOff;
		
		if(useType == e_EffectPlayLevel.Always)
			return hitType;
		if(hitType == e_EffectPlayLevel.Always)
			return useType;

		return useType <= hitType ? hitType : useType; //優先度の減少順
	}
}
