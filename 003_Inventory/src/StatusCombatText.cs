/*
 * Shows a block, resist or critical sprite over a character and animates it. Setup places the
 * sprite at the target's upper-body bone, or at the model root when that bone is null. It picks
 * the sprite, scale and colour by type and by whether the target is an enemy of the own player.
 * Block and resist jitter while fading over half the text duration; critical pops from 1.5 times
 * its scale, then shakes while fading.
 */
using SolteRex;
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public sealed class StatusCombatText : CombatText
{
	public enum StatusType
	{
		Block,
		Resist,
		Critical,
	}

	/// <summary>
	/// Computed once from CombatText.textDuration when the type is first used.
	/// </summary>
	static readonly float statusTextDuration = CombatText.textDuration / 2.0f;
	static readonly float blockOrResistRange = 3.0f;

	const string blockSpriteName = "blck";	
	const string resistSpriteName = "rsst";
	const string criticalSpriteName ="crit";

	[SerializeField]
	GameObject statusSprite;

	UISprite sprite;
	TweenAlpha tweenAlpha;

	Transform myTransform;
	StatusType statusType;
	e_DamageType damageType;
	Vector3 myScale;
	
	static string GetSpriteNameByType(StatusType type)
	{
		switch(type)
		{
		case StatusType.Block:
			return blockSpriteName;
		case StatusType.Resist:
			return resistSpriteName;
		case StatusType.Critical:
			return criticalSpriteName;
		default:
			return string.Empty;
		}
	}

	static float GetScale(CChar target, StatusType type)
	{
		if(null == target)
			return 1.0f;

		// Block and resist are smaller on enemies (0.6 against 0.8) and critical is the other way
		// round; a null target or an unknown type keeps a scale of 1.
		switch(type)
		{
		case StatusType.Block:
			return target.IsEnemyForOwnPlayer() ? 0.6f : 0.8f;
		case StatusType.Resist:
			return target.IsEnemyForOwnPlayer() ? 0.6f : 0.8f;
		case StatusType.Critical:
			return target.IsEnemyForOwnPlayer() ? 0.8f : 0.6f;
		default:
			return 1.0f;
		}
	}

	static Color GetColor(CChar target, StatusType type)
	{
		if(null == target)
			return Color.white;

		// Each type has one colour for enemy targets and another for every other target, read from
		// common parameters.
		switch(type)
		{
		case StatusType.Block:
			return target.IsEnemyForOwnPlayer() ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Block_Sprite) : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Blocked_Sprite);
		case StatusType.Resist:
			return target.IsEnemyForOwnPlayer() ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Resist_Sprite) : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Resisted_Sprite);
		case StatusType.Critical:
			return target.IsEnemyForOwnPlayer() ? CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Critical_Sprite) : CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Have_Critical_Sprite);
		default:
			return Color.white;
		}
	}

	void Awake()
	{
		if(null == myTransform)
			myTransform = transform;
		// sprite and tweenAlpha are both taken from statusSprite, which must carry both
		// components.
		if(null == sprite)
			sprite = statusSprite.GetComponent<UISprite>();
		if(null == tweenAlpha)
			tweenAlpha = statusSprite.GetComponent<TweenAlpha>();
	}

	protected override void EnableObject()
	{
		sprite.enabled = true;
		this.enabled = true;
	}

	protected override void DisableObject()
	{
		sprite.enabled = false;
		this.enabled = false;
	}

	public void Initialize()
	{
		InitializeTranfrom(myTransform);
		InitializeTranfrom(statusSprite.transform);
		// Both alphas are reset so a reused instance starts opaque after an earlier fade left it
		// at 0.
		sprite.alpha = 1.0f;
		tweenAlpha.alpha = 1.0f;
	}

	public void Setup(CChar target, StatusType statusType, e_DamageType damageType)
	{
		if(null == target)
			return;
		this.statusType = statusType;
		this.damageType = damageType;

		myTransform.position = (target.Model.GetTransform(e_CharBone.upperbody) ?? target.Model.transform).position;
		// Kept so the critical animation can scale relative to it and restore it afterwards.
		myScale = Vector3.one * GetScale(target, statusType);
		myTransform.localScale = myScale;
		sprite.spriteName = GetSpriteNameByType(statusType);
		// Resizes the sprite to its atlas size, so it must come after the spriteName change.
		sprite.MakePixelPerfect();
		sprite.color = GetColor(target, statusType);
	}

	public override Aiming.IteratorTasks.Task CreateAnimationTask()
	{
		if(statusType == StatusType.Critical)
			return new Aiming.IteratorTasks.Task(AnimateCritical(this));
		else
			return new Aiming.IteratorTasks.Task(AnimateBlockOrResist(this));
	}

	static IEnumerator AnimateBlockOrResist(StatusCombatText text)
	{
		if(null == text)
		{
			yield break;
		}

		// The fade runs through TweenAlpha on the sprite object, not frame by frame in this loop.
		TweenAlpha.Begin(text.statusSprite, statusTextDuration, 0.0f);

		Vector3 startPos = text.myTransform.localPosition;
		float startTime = Time.time;
		float elapsed = 0.0f;

		while(elapsed < statusTextDuration)
		{
			if(null == text)
			{
				yield break;
			}

			// Each frame jumps to a fresh random offset within ±3 of the start, so the jitter
			// never drifts; the last offset remains when the loop ends.
			text.myTransform.localPosition = startPos + new Vector3(Random.Range(-blockOrResistRange, blockOrResistRange), Random.Range(-blockOrResistRange, blockOrResistRange), 0f);
			yield return null;
			elapsed = Time.time - startTime;
		}
	}

	static IEnumerator AnimateCritical(StatusCombatText text)
	{
		if(null == text)
		{
			yield break;
		}

		float startTime = Time.time;
		for(float elapsed = Mathf.Epsilon; elapsed < criticalScaleAnimationDuration; elapsed = Time.time - startTime)
		{
			if(null == text)
			{
				yield break;
			}

			float lerp = Mathf.Clamp01(elapsed / criticalScaleAnimationDuration);
			float lerpAngle = Mathf.Lerp(0f, 90f, lerp);
			float sininv = 1f - Mathf.Sin(lerpAngle * Mathf.Deg2Rad);
			float scale = Mathf.Lerp(1f, 1.5f, sininv);
			// Uses the same curve from 1.5 to 1 as the damage text, multiplied onto myScale so the
			// type-based size is kept.
			text.myTransform.localScale = text.myScale * scale;
			yield return null;
		}

		if(null == text)
		{
			yield break;
		}

		text.myTransform.localScale = text.myScale;	// 마지막에 원래 크기로 되돌림

		TweenAlpha.Begin(text.statusSprite, criticalShakeDuration, 0.0f);

		float range = GetRangeByDamageType(text.damageType);
		Vector3 startPos = text.myTransform.localPosition;
		float nextShake = Time.time;
		startTime = Time.time;
		// Shakes as in DamageCombatText, jumping every criticalShakeTimeSpan within a ±range
		// chosen by damage type, while TweenAlpha fades the sprite over the same duration.
		for(float elapsed = Mathf.Epsilon; elapsed < criticalShakeDuration; elapsed = Time.time - startTime)
		{
			if(null == text)
			{
				yield break;
			}

			if(nextShake <= Time.time)
			{
				nextShake += criticalShakeTimeSpan;
				text.myTransform.localPosition = startPos + new Vector3(Random.Range(-range, range), Random.Range(-range, range), 0f);
			}
			yield return null;
		}
	}
}
