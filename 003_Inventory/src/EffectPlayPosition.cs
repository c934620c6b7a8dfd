/*
 * Describes where an effect plays: each constructor sets one of a transform, a character shape or
 * a point, leaving the others null or zero, and the implicit conversions let callers pass any of
 * the three straight to EffectGenerator.Play.
 */
using UnityEngine;

public class EffectPlayPosition
{
	public Transform Transform;	// エフェクトをつける場所
	public CharShape CharShape;
	public Vector3 Vector3 = Vector3.zero;
	
	public EffectPlayPosition(Transform transform)
	{
		Transform = transform;
	}
	
	public EffectPlayPosition(Vector3 vector3)
	{
		Vector3 = vector3;
	}
	
	public EffectPlayPosition(CharShape charShape)
	{
		this.CharShape = charShape;
	}
	
	public static implicit operator EffectPlayPosition(Transform transform)
	{
		return new EffectPlayPosition(transform);
	}
	
	public static implicit operator EffectPlayPosition(Vector3 vector3)
	{
		return new EffectPlayPosition(vector3);
	}
	
	public static implicit operator EffectPlayPosition(CharShape charShape)
	{
		return new EffectPlayPosition(charShape);
	}
}
