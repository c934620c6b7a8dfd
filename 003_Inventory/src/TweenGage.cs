/*
 * Drives a filled sprite's fill amount, either at once or as an animation advanced once per
 * Update, and raises Finished when the fill reaches 1.
 */
using Aiming.IteratorTasks;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent (typeof(UIFilledSprite))]
public class TweenGage : MonoBehaviour
{
	private const float speed = 0.01f;
	private const float max = 1.0f;

	private UIFilledSprite spriteGage;
	private Task currentAnimation;

	public event Action Finished = () => {};

	void Awake ()
	{
		spriteGage = gameObject.GetComponent<UIFilledSprite> ();
	}

	void Update()
	{
		if (currentAnimation == null)
			return;

		if (!currentAnimation.MoveNext ())
			currentAnimation = null;
	}

	public void SetGage(float val)
	{
		// Drops any running animation so that Update cannot overwrite the value just set.
		currentAnimation = null;
		spriteGage.fillAmount = val;
		if (max <= spriteGage.fillAmount && Finished != null)
			Finished ();
	}

	public void StartAnimationGage(float val)
	{
		currentAnimation = GageAnimationAsync (val);
	}

	public void ResetGage()
	{
		currentAnimation = null;
		spriteGage.fillAmount = 0.0f;
	}

	private Task GageAnimationAsync(float val)
	{
		return new Task (GageAnimation (val));
	}
	
	private IEnumerator GageAnimation(float val)
	{
		// Adds 0.01 per frame, so going from 0 to 1 takes about 100 frames; a target below the
		// current fill snaps down immediately.
		while (val > spriteGage.fillAmount)
		{
			spriteGage.fillAmount += speed;
			yield return null;
		}
		spriteGage.fillAmount = val;
		
		if (max <= spriteGage.fillAmount)
		{
			if (Finished != null)
				Finished ();
			// Cleared after firing, so later full fills raise nothing unless handlers are added
			// again.
			Finished = null;
		}
	}
}
