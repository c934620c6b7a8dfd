/*
 * Flashes a sprite on damage: Awake stores the sprite's authored colour and hides it, and
 * OnDamaged restores that colour and tweens alpha to 0 over duration.
 */
using UnityEngine;

public class DisplayDamageEffect : MonoBehaviour
{
	[SerializeField]
	private UISlicedSprite _sprite;
	[SerializeField]
	private float duration = 0.5f;
	private Color _targetColor;

	public void Awake()
	{
		_targetColor = _sprite.color;
		_sprite.color = Color.clear;
	}

	public void OnDamaged()
	{
		_sprite.color = _targetColor;
		TweenAlpha.Begin(_sprite.gameObject, duration, 0.0f);
	}
}
