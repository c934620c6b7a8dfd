/*
 * Moves one missile effect in a straight line and removes it when the effect ends or its travel
 * passes a length limit. StartPlay must run once after the component is added. After that, Update
 * places the effect from the elapsed time, and Erase stops it, calls the owner's callback and
 * destroys the object.
 */
using UnityEngine;
using System;
using SolteRex;

/// <summary>
/// ミサイルのエフェクト
/// </summary>
public sealed class MissileEffect : MonoBehaviour
{
	private Action<MissileEffect> onDestroy;
	private float sqrlength;
	private float starttime;
	private Vector3 dir;
	private Vector3 startpos;
	private IEffectPlayer effect;
	
	public void StartPlay(
		Action<MissileEffect> onDestroy,
		EffectId effectId,
		Vector3 basepos,
		Quaternion baserot,
		Vector3 offset,
		Quaternion rot,
		float speed,
		float length,
		e_AttributeKind kind,
		e_EffectOccuredBy occuredBy)
	{
		this.onDestroy = onDestroy;
		starttime = Time.time;
		
		transform.position = basepos;
		transform.Translate(baserot * offset);
		// The rotated offset is snapped to ground height and its y is added back, so y becomes a
		// height above the ground.
		startpos = transform.position.AdjustYPosByGroundHeight();
		startpos.y += offset.y;
		transform.position = startpos;
		
		dir = baserot * rot * Vector3.forward * speed;
		
		effect =
			EffectGenerator.Instance.Play(
				effectId,
				transform.position,
				new EffectPlayDetail(kind, occuredBy, e_EffectOccuredBy.Environment));
		
		if(effect != null)
		{
			effect.EffectObject.transform.rotation = baserot * rot;
		}
		
		// A negative length means no limit. The square is kept so it can be compared with
		// sqrMagnitude; for example, a length of 5 gives 25.
		sqrlength = length >= 0 ? length * length : -1;
	}
	
	/// <summary>
	/// MonoBehaviour.Updateの代替メソッドです
	/// </summary>
	private void Update()
	{
		if(effect == null) { return; }
		var v = dir * (Time.time - starttime);
		
		if(!effect.IsPlaying() || (sqrlength >= 0f && v.sqrMagnitude > sqrlength))
		{
			Erase();
			return;
		}
		
		effect.EffectObject.transform.position = startpos + v;
	}
	
	/// <summary>
	/// エフェクトが終わった時の処理
	/// </summary>
	public void Erase()
	{
		if(effect != null)
		{
			effect.StopPlay();
		}
		
		effect = null;
		
		if(onDestroy != null)
		{
			onDestroy(this);
		}
		
		Destroy(gameObject);
	}
}
