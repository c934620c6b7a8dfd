/*
 * Holds, as a value type, the attribute of an effect and who used it and who was hit by it;
 * EffectQualitySetting reads the two sides to pick a play level, and DefaultSetting marks both as
 * Environment with no attribute.
 */
using SolteRex;
using UnityEngine;

public struct EffectPlayDetail
{
	public e_AttributeKind AttributeKind;
	public e_EffectOccuredBy UseCharacter;
	public e_EffectOccuredBy HitCharacter;

	public EffectPlayDetail(e_AttributeKind attributeKind, e_EffectOccuredBy useCharacter = e_EffectOccuredBy.Environment, e_EffectOccuredBy hitCharacter = e_EffectOccuredBy.Environment)
	{
		AttributeKind = attributeKind;
		UseCharacter = useCharacter;
		HitCharacter = hitCharacter;
	}

	public static EffectPlayDetail DefaultSetting = new EffectPlayDetail(
		e_AttributeKind.None,
		e_EffectOccuredBy.Environment,
		e_EffectOccuredBy.Environment
		);
}
