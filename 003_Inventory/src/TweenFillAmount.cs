/*
 * Tweens the fill amount of the UIFilledSprite on this object by lerping from "from" toward "to"
 * with the tween factor.
 */
using UnityEngine;

[RequireComponent( typeof( UIFilledSprite ) )]
[AddComponentMenu( "NGUI/Tween/FillAmount" )]
public class TweenFillAmount : UITweener {
	private UnityEngine.Transform trans;
	private UIFilledSprite sprite;
	public float from = 1.0f;
	public float to = 1.0f;

	public float fillAmount {
		get { return sprite.fillAmount; }
		set { sprite.fillAmount = value; }
	}

	void Awake() {
		sprite = GetComponent<UIFilledSprite>();
	}

	protected override void OnUpdate(float factor, bool isFinished) {
		fillAmount = Mathf.Lerp(from, to, factor);
	}

	public static TweenFillAmount Begin(UIFilledSprite spr, float duration, float fillAmount) {
		TweenFillAmount comp = Begin<TweenFillAmount>(spr.gameObject, duration);
		// Starts from the sprite's current fill; a duration of zero or less jumps straight to the
		// end value and disables the tween.
		comp.from = comp.fillAmount;
		comp.to = fillAmount;

		if (duration <= 0f) {
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
