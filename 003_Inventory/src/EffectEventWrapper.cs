/*
 * Plays an effect on each transform, enumerated recursively from this one, whose name starts with
 * "E" followed by the effect id, or on this object when none match. It uses the parent player's
 * detail, or the default when there is no parent. DoPlayOnce lets each id play only once per
 * component.
 */
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using System;
using SolteRex;

public class EffectEventWrapper : MonoBehaviour
{
	HashSet<EffectId> playedEffects = new HashSet<EffectId>();

	public IEffectPlayer parentEffect;

	public void DoPlayEffect(EffectId id)
	{
		string prefix = "E" + id.ToString();

		var detail = parentEffect == null ? EffectPlayDetail.DefaultSetting : parentEffect.PlayDetail;
		bool played = false;

		foreach(var bone in this.transform.EnumRecursively(t => t).Where(x => x.name.StartsWith(prefix)).Distinct())
		{
			EffectGenerator.Instance.Play(id, bone, detail);
			played = true;
		}

		if(!played)
			EffectGenerator.Instance.Play(id, this.transform, detail);
	}

	public void DoPlayOnce(EffectId id)
	{
		// Nothing in this class clears playedEffects, so repeats stay suppressed for the
		// component's lifetime.
		if(!playedEffects.Contains(id))
		{
			playedEffects.Add(id);
			DoPlayEffect(id);
		}
	}
}
