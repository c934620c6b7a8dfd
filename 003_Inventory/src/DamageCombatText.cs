/*
 * Builds a floating damage number out of pooled DamageChar glyphs and animates it. Setup places
 * one glyph per character under normalDamageRoot, plus a smaller attribute number under
 * attributeDamageRoot, then centres the roots, gathers every glyph into childs and hides them at
 * alpha 0. CreateAnimationTask then runs the critical or the normal coroutine, and DisableObject
 * returns the glyphs to the pool and hides both roots.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using SolteRex;

[RequireComponent(typeof(UIPanel))]
public sealed class DamageCombatText : CombatText
{
	[SerializeField]
	Transform normalDamageRoot;

	[SerializeField]
	Transform attributeDamageRoot;

	Transform myTransform;
	e_DamageType damageType;
	bool isCritical;
	/// <summary>
	/// Every DamageChar under this object, rebuilt at the end of each Setup; alpha changes and
	/// recycling act on this list.
	/// </summary>
	List<DamageChar> childs = new List<DamageChar>();
	/// <summary>
	/// Roots filled during the current Setup that are waiting for AdjustPosition to place and
	/// centre them.
	/// </summary>
	List<Transform> dirtyRoot = new List<Transform>();

	void Awake()
	{
		if(null == myTransform)
			myTransform = transform;
	}

	protected override void EnableObject()
	{
		enabled = true;
	}

	protected override void DisableObject()
	{
		recycleAllChilds();
		enabled = false;

		normalDamageRoot.gameObject.SetActive(false);
		attributeDamageRoot.gameObject.SetActive(false);
	}

	public void Initialize()
	{
		InitializeTranfrom(myTransform);
		InitializeTranfrom(normalDamageRoot);
		InitializeTranfrom(attributeDamageRoot);
	}

	public void Setup(CChar target, e_DamageType type, int normalDamage, e_AttributeKind attr, int attrDamage, bool isCritical)
	{
		if(null == target)
			return;

		damageType = type;
		this.isCritical = isCritical;

		myTransform.localScale = Vector3.one;

		float scale = GetScaleByDamageType(target, type);
		// Heal types show a single number, built from attrDamage, on the normal root.
		if(IsHealDamageType(type))
		{
			SetupDamage(target, normalDamageRoot, GetColorByDamageType(target, type), scale, attrDamage.ToString());
		}
		else
		{
			SetupDamage(target, normalDamageRoot, GetColorByDamageType(target, type), scale, normalDamage.ToString());
			// Drawn only when positive, at 80% of the main scale and with a leading '+', so 35
			// becomes '+35'.
			if(0 < attrDamage)
				SetupDamage(target, attributeDamageRoot, GetColorByAttr(attr), scale * 0.8f, '+' + attrDamage.ToString());
		}

		AdjustPosition();	// DamageChar들의 위치(localPosition)를 조정함.
		updateChilds();
		setAllChildsAlpha(0.0f);
	}

	void SetupDamage(CChar target, Transform root, Color color, float scale, string damageStr)
	{
		root.gameObject.SetActive(true);
		root.localScale = Vector2.one * scale;

		CombatTextController ctc = MainScene.Instance.CombatTextController;
		float localPositionX = 0.0f;
		// Each glyph sits at the running sum of the localScale.x of the glyphs before it, so "123"
		// with a glyph scale of 20 lands at x 0, 20 and 40.
		for(int i = 0; i < damageStr.Length; ++i)
		{
			DamageChar damageChar = ctc.DamageCharPool.GetObject(root);
			damageChar.Initialize();
			damageChar.Setup(damageStr[i], color, i);

			Transform damageCharTransform = damageChar.transform;
			damageCharTransform.localPosition = new Vector3(localPositionX, damageCharTransform.localPosition.y, damageCharTransform.localPosition.z);
			localPositionX += damageCharTransform.localScale.x;
		}

		dirtyRoot.Add(root);
	}

	void AdjustPosition()
	{
		// The first pass lays the roots out left to right by their widget widths, measured
		// relative to this transform. The second pass shifts each root left by half the total so
		// the group is centred. Widths 60 and 40 give x 0 and 60 with a total of 100, then -50 and
		// 10.
		float localPositionX = 0.0f;
		for(int i = 0; i < dirtyRoot.Count; ++i)
		{
			Transform rootTransform = dirtyRoot[i];
			rootTransform.localPosition = new Vector3(localPositionX, rootTransform.localPosition.y, rootTransform.localPosition.z);
			localPositionX += NGUIMath.CalculateRelativeWidgetBounds(myTransform, rootTransform).size.x;
		}

		for(int i = 0; i < dirtyRoot.Count; ++i) 
		{
			Transform rootTransform = dirtyRoot[i];
			rootTransform.localPosition = new Vector3(rootTransform.localPosition.x - localPositionX / 2.0f, rootTransform.localPosition.y, rootTransform.localPosition.z);
		}
		dirtyRoot.Clear();
	}

	void updateChilds()
	{
		childs.Clear();
		childs.AddRange(GetComponentsInChildren<DamageChar>(true));
	}

	void setAllChildsAlpha(float alpha)
	{
		for(int i = 0; i < childs.Count; ++i)
		{
			DamageChar damageChar = childs[i];
			if(damageChar != null)
				damageChar.Alpha = alpha;
		}
	}

	void recycleAllChilds()
	{
		CombatTextController ctc = MainScene.Instance.CombatTextController;
		for(int i = 0; i < childs.Count; ++i)
		{
			// The list is not cleared here; the next Setup rebuilds it through updateChilds.
			ctc.DamageCharPool.Recycle(childs[i]);
		}
	}

	public override Aiming.IteratorTasks.Task CreateAnimationTask()
	{
		if(isCritical)
			return new Aiming.IteratorTasks.Task(DoAnimateCritical(this));
		else
			return new Aiming.IteratorTasks.Task(DoAnimateNormal(this));
	}

	static IEnumerator DoAnimateCritical(DamageCombatText text)
	{
		if(null == text)
		{
			yield break;
		}

		float startTime = Time.time;
		text.setAllChildsAlpha(1.0f);
		// Pop phase: the scale is 1 + 0.5 × (1 − sin(90° × t)), so it starts at 1.5, is about 1.15
		// halfway through and ends near 1.
		for(float elapsed = Mathf.Epsilon; elapsed < criticalScaleAnimationDuration; elapsed = Time.time - startTime)
		{
			// Unity's null comparison also stops the coroutine once the component has been
			// destroyed between frames.
			if(null == text)
			{
				yield break;
			}

			float lerp = Mathf.Clamp01(elapsed / criticalScaleAnimationDuration);
			float lerpAngle = Mathf.Lerp(0f, 90f, lerp);
			float sininv = 1f - Mathf.Sin(lerpAngle * Mathf.Deg2Rad);
			float scale = Mathf.Lerp(1f, 1.5f, sininv);
			text.myTransform.localScale = Vector3.one * scale;
			yield return null;
		}

		if(null == text)
		{
			yield break;
		}

		text.myTransform.localScale = Vector3.one;
		startTime = Time.time;
		Vector3 startPos = text.myTransform.localPosition;
		float nextShake = Time.time;
		float range = GetRangeByDamageType(text.damageType);
		// Shake phase: alpha falls linearly towards 0 while the text jumps to a random offset
		// within ±range of its start. nextShake starts at the current time, so the first frame
		// jumps, and it then moves on by one criticalShakeTimeSpan per jump.
		for(float elapsed = Mathf.Epsilon; elapsed < criticalShakeDuration; elapsed = Time.time - startTime)
		{
			if(null == text)
			{
				yield break;
			}

			text.setAllChildsAlpha(1.0f - elapsed / criticalShakeDuration);
			if(nextShake <= Time.time)
			{
				nextShake += criticalShakeTimeSpan;
				text.myTransform.localPosition = startPos + new Vector3(UnityEngine.Random.Range(-range, range), UnityEngine.Random.Range(-range, range), 0f);
			}
			yield return null;
		}
	}

	static IEnumerator DoAnimateNormal(DamageCombatText text)
	{
		if(null == text)
		{
			yield break;
		}

		float startTime = Time.time;
		Vector3 pos = text.myTransform.localPosition;
		float range = GetRangeByDamageType(text.damageType);
		float elapsed = 0f;
		while(elapsed < textDuration)
		{
			if(null == text)
			{
				yield break;
			}

			// Alpha and rise both follow MoveLerp of the normalised time; elapsed is read after
			// the yield, so the first frame draws at time 0.
			float k = MoveLerp(elapsed / textDuration);
			text.setAllChildsAlpha(1.0f - k);
			text.myTransform.localPosition = pos + new Vector3(0f, textMoveDistance * k * range, 0f);
			yield return null;
			elapsed = Time.time - startTime;
		}
	}
}
