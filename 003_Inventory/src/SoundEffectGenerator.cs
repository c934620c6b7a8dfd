/*
 * Effect generator for positional sounds. It takes the position from the model's transform, else
 * from the given Transform, else from the Vector3, and returns no player handle.
 */
using UnityEngine;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;

public sealed class SoundEffectGenerator : IEffectGenerator
{
	e_EffectPlayLevel IEffectGenerator.GetEffectPlayLevelLowerBound(EffectId id, EffectPlayDetail playDetail) {
		// Every id gets the same fixed level.
		return e_EffectPlayLevel.Medium;
	}

	public IEffectPlayer Play(EffectId id, EffectPlayPosition position, EffectPlayDetail playDetail) {
		Transform tr = position.CharShape ? position.CharShape.transform : position.Transform;
		Vector3 vec = tr ? tr.position : position.Vector3;

		Garvoria.EffectX.SoundManager.Instance.PlayEffectAt(id, vec);
		return null;
	}
}
