/*
 * Plays model effects from a table of sources keyed by effect id, and makes each one a ModelEffect
 * child of the shared model-effect root. The returned wrapper destroys the GameObject when the
 * effect stops. An id that is missing from the table reports EffectOff as its play level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SolteRex;

/// <summary>
/// モデルエフェクトを生成する人
/// </summary>
public sealed class ModelEffectGenerator : IEffectGenerator
{
	public Dictionary<EffectId, ModelEffectSrc> _effects;
	
	e_EffectPlayLevel IEffectGenerator.GetEffectPlayLevelLowerBound(EffectId id, EffectPlayDetail playDetail)
	{
		var effect = _effects.GetOrDefault(id);
		
		if(effect == null)
		{
			return e_EffectPlayLevel.EffectOff;
		}
		
		return EffectQualitySetting.GetEffectPlayLevel(effect.QualitySetting, playDetail);
	}
	
	private ModelEffect.Wrapper GenerateEffect(
		EffectId id,
		CharShape shape,
		Transform tr,
		Vector3 pos,
		EffectPlayDetail playDetail)
	{
		return new ModelEffect.Wrapper(
			EffectRootObject.ModelEffect.AddChild<ModelEffect>(id.ToString()),
			e => UnityEngine.Object.Destroy(e.gameObject),
			_effects[id],
			shape,
			tr,
			pos,
			playDetail);
	}
	
	/// <summary>
	/// エフェクトの再生をします
	/// </summary>
	public IEffectPlayer Play(
		EffectId id,
		EffectPlayPosition position,
		EffectPlayDetail playDetail)
	{
		// When the debug invisible-effect level is set to Generator, no effect is created and
		// callers get null.
		if(CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.Generator)
		{
			return null;
		}
		
		return GenerateEffect(id, position.CharShape, position.Transform, position.Vector3, playDetail);
	}
	
	public void DebugChangeEffectPlayLevel(EffectId id, DebugEffectQualitySettingBitsData setting)
	{
		var effect = _effects.GetOrDefault(id);
		
		if(effect == null)
		{
			return;
		}
		
		var s = effect.QualitySetting;
		s = setting.DebugReturnSettingEffectQuality(s);
	}
}
