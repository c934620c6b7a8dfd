/*
 * Rewrites one effect-play-level field inside a packed quality bit word, with the field chosen by
 * appearance type and occurrence. DebugChangeEffectPlayLevelData passes this object to the
 * generator, renderer or loader that matches the effect's generator type, and logs an error for
 * attribute effects or unknown ids.
 */
using UnityEngine;
using SolteRex;

public class DebugEffectQualitySettingBitsData
{
	public enum e_EffectAppearanceType
	{
		USECHARACTER,
		HITCHARACTER,
	}


	private e_EffectAppearanceType appear;
	private e_EffectOccuredBy occuredBy;
	private e_EffectPlayLevel level;
	
	public DebugEffectQualitySettingBitsData(e_EffectAppearanceType effectAppearanceType,e_EffectOccuredBy effectOccuredBy,e_EffectPlayLevel effectPlayLevel)
	{
		appear = effectAppearanceType;
		occuredBy = effectOccuredBy;
		level = effectPlayLevel;
	}

	public void DebugChangeEffectPlayLevelData(EffectId id)
	{
		var generator = EffectGenerator.Instance.GetGenerator(id);
		if(generator is ModelEffectGenerator)
		{
			ModelEffectGenerator modelEffectGenerator = (ModelEffectGenerator)generator;
			modelEffectGenerator.DebugChangeEffectPlayLevel(id, this);
		}
		else if(generator is BillboardEffectGenerator)
		{
			BillboardEffectGenerator kakushiEffectGenerator = (BillboardEffectGenerator)generator;
			kakushiEffectGenerator.Renderer.DebugChangeEffectPlayLevel(id, this);
		}
		else if(generator is ParticleEffectGenerator)
		{
			ParticleEffectLoader.Instance.DebugChangeEffectPlayLevel(id, this);
		}
		else if(generator is AttributeEffectGenerator)
		{
			Debug.LogError("Unsupported AttributeEffect");
		}
		else
		{
			Debug.LogError("Not Found Generator");
		}
	}

	public EffectPlayQualitySetting DebugReturnSettingEffectQuality(EffectPlayQualitySetting srcEffect)
	{
		var setting = srcEffect;
		// Clears the target field first so the OR below cannot merge with the old level.
		setting.effectPlaySettingBits &= CalcCancelBits();
		setting.effectPlaySettingBits |= CalcSettingLevelBits();
		return setting;
	}

	private int CalcShiftBits()
	{
		// Fields are ordered by appearance, then by occurrence, and each is
		// BitLengthForEffectPlayLevel wide. For example, with a width of 2 and 4 occurrence
		// values, HITCHARACTER (1) with occurrence 1 shifts by (1 × 4 + 1) × 2 = 10.
		return (((int)appear * EffectPlayQualitySetting.OccurCharacterNumber) + (int)occuredBy) * EffectPlayQualitySetting.BitLengthForEffectPlayLevel;
	}

	private uint CalcSettingLevelBits()
	{
		return ((uint)(int)level << CalcShiftBits());
	}

	private uint CalcCancelBits()
	{
		return ~((uint)EffectPlayQualitySetting.BitMaskForEffectPlayLevel << CalcShiftBits());
	}

}
