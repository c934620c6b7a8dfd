/*
 * Keeps a singleton registry that maps effect ids to the generator that plays them. Play first
 * asks the generator for the lowest play level the effect needs and compares it with the display
 * level, which is lowered to the raid-map setting on raid maps when that is smaller. Only then
 * does it let the generator play. Unknown ids log a warning and fall back to a generator that
 * plays nothing.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public sealed class EffectGenerator : MonoBehaviour
{
	public class NullEffectGenerator : IEffectGenerator
	{
		#region IEffectGenerator implementation

		e_EffectPlayLevel IEffectGenerator.GetEffectPlayLevelLowerBound (EffectId id, EffectPlayDetail playDetail)
		{
			return e_EffectPlayLevel.EffectOff;
		}

		public IEffectPlayer Play (EffectId id, EffectPlayPosition position, EffectPlayDetail playDetail)
		{
			return null;
		}

		#endregion
	}

	public static EffectId AdjustEffectIdByModelScale<T>(IDictionary<EffectId, T> idTable, EffectId id, CharShape shape)
	{
		if(shape == null)
			return id;

		// サイズ補正
		uint modelSizeLevel = (uint)(shape.RawShape.m_collisionSize - 1f + 0.5f);	// キャラサイズをエフェクトのサイズに補正加算
		if(modelSizeLevel > 2)
			modelSizeLevel = 2;
		// サイズ毎に変えるエフェクトは前提として、各サイズのものが所定のディレクトリにある
		var newId = new EffectId(id.Upper, id.Middle, id.Lower - (((id.Lower / 1000) % 10) - modelSizeLevel) * 1000);

		return idTable.ContainsKey(newId) ? newId : id;
	}

	readonly Dictionary<EffectId, IEffectGenerator> generators = new Dictionary<EffectId, IEffectGenerator>();


	public static EffectGenerator Instance { get; private set; }

	void Awake()
	{
		// A second instance throws instead of replacing the first; OnDestroy clears the slot.
		if(Instance != null)
			throw new DuplicatedSingletonInstanceException();

		Instance = this;
	}

	void OnDestroy()
	{
		Instance = null;
	}

	public void AddGenerator(IEnumerable<EffectId> ids, IEffectGenerator gen)
	{
		// A later registration overwrites an earlier one for the same id.
		foreach(var id in ids)
			generators[id] = gen;
	}

	public IEffectGenerator GetGenerator(EffectId id)
	{
		IEffectGenerator generator;
		if(generators.TryGetValue(id, out generator))
			return generator;
		
		Debug.LogWarning(string.Format("effect {0} is not found", id));
		return new NullEffectGenerator();
	}

	bool CheckSkillEffectLevelIsPlayable(EffectId id, EffectPlayDetail playDetail)
	{
		var lowerbound = GetGenerator(id).GetEffectPlayLevelLowerBound(id, playDetail);
		// EffectOff never plays and Always always plays. Otherwise the effect plays only when its
		// lower bound is strictly below the play level, compared by enum value.
		if(lowerbound == e_EffectPlayLevel.EffectOff ) return false;
		if(lowerbound == e_EffectPlayLevel.Always) return true;
		var raidLevel = (e_EffectPlayLevel)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.RAIDMAP_EFFECT_DISPLAY_LEVEL);
		var displayLevel = EffectLevelSettingManager.Instance.DisplayLevel;
		var playLevel = MainScene.IsRaidMap() && raidLevel < displayLevel ? raidLevel : displayLevel;
		return lowerbound < playLevel;
	}

	public IEffectPlayer Play(EffectId id, EffectPlayPosition position)
	{
		return Play(id, position, EffectPlayDetail.DefaultSetting);
	}

	public IEffectPlayer Play(EffectId id, EffectPlayPosition position, EffectPlayDetail detail)
	{
		if(!CheckSkillEffectLevelIsPlayable(id, detail))
		{
			return null;
		}
		var gen = GetGenerator(id);
		return gen.Play(id, position, detail);
	}
}
