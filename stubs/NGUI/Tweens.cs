// Stands in for the UI kit's tweens (NGUI 2.x API): they move their values over the engine's Time in Update and raise onFinished.
using System;
using UnityEngine;

namespace AnimationOrTween
{
	public enum Direction { Reverse = -1, Forward = 1 }
}

public abstract class UITweener : IgnoreTimeScale
{
	/// <summary>
	/// NGUI's Method has more curves, among them EaseIn and EaseInOut; this stub has only Linear
	/// and EaseOut.
	/// </summary>
	public enum Method { Linear, EaseOut }
	/// <summary>
	/// NGUI's Style also has Loop, which starts each pass again from the beginning; this stub has
	/// only Once and PingPong.
	/// </summary>
	public enum Style { Once, PingPong }
	public delegate void OnFinished(UITweener tween);

	public Method method;
	public Style style;
	public float duration = 1f, delay;
	public bool ignoreTimeScale = true; // held only: the engine's time has no scale
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;
	float mFactor, mWait;
	bool mReverse, mStarted;

	public AnimationOrTween.Direction direction { get { return mReverse ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; } }

	void Update()
	{
		if (!mStarted) { mStarted = true; mWait = delay; }
		if (mWait > 0f) { mWait -= Time.deltaTime; return; }
		mFactor += (duration > 0f ? Time.deltaTime / duration : 1f) * (mReverse ? -1f : 1f);
		if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mReverse = true; }
			else if (mFactor < 0f) { mFactor = -mFactor; mReverse = false; }
		}
		bool done = style == Style.Once && (mReverse ? mFactor <= 0f : mFactor >= 1f);
		if (done) mFactor = mReverse ? 0f : 1f;
		Sample(mFactor, done);
		if (!done) return;
		if (onFinished != null) onFinished(this);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		// Stops unless a handler has sent it on again.
		if (mFactor == (mReverse ? 0f : 1f)) enabled = false;
	}

	public void Sample(float factor, bool isFinished)
	{
		float v = Mathf.Clamp01(factor);
		if (method == Method.EaseOut) v = Mathf.Sin(v * Mathf.PI * 0.5f);
		OnUpdate(v, isFinished);
	}
	protected abstract void OnUpdate(float factor, bool isFinished);

	public void Play(bool forward) { mReverse = !forward; enabled = true; }
	public void Toggle() { mReverse = mFactor > 0f; enabled = true; }
	public void Reset() { mStarted = false; mFactor = mReverse ? 1f : 0f; Sample(mFactor, false); }

	// The tween on go (added if missing), set to run once forward from the start.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		var comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mStarted = false;
		comp.mReverse = false;
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.onFinished = null;
		comp.enabled = true;
		return comp;
	}
	// Begin, then setup (from/to); a duration of 0 or less jumps to the end.
	internal static T Begin<T>(GameObject go, float duration, Action<T> setup) where T : UITweener
	{
		var comp = Begin<T>(go, duration);
		setup(comp);
		if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
		return comp;
	}
}

// Fades the first widget on or under its object.
public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;
	UIWidget mWidget;

	public float alpha
	{
		get { if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>(); return mWidget != null ? mWidget.alpha : 1f; }
		set { if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>(); if (mWidget != null) mWidget.alpha = value; }
	}
	protected override void OnUpdate(float factor, bool isFinished) { alpha = Mathf.Lerp(from, to, factor); }
	public static TweenAlpha Begin(GameObject go, float duration, float alpha) { return Begin<TweenAlpha>(go, duration, c => { c.from = c.alpha; c.to = alpha; }); }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	public Vector3 position { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override void OnUpdate(float factor, bool isFinished) { position = from + (to - from) * factor; }
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos) { return Begin<TweenPosition>(go, duration, c => { c.from = c.position; c.to = pos; }); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	public Vector3 scale { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float factor, bool isFinished) { scale = from + (to - from) * factor; }
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale) { return Begin<TweenScale>(go, duration, c => { c.from = c.scale; c.to = scale; }); }
}

// Tints the widget on its object.
public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;

	public Color color
	{
		get { var w = GetComponent<UIWidget>(); return w != null ? w.color : Color.black; }
		set { var w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
	}
	protected override void OnUpdate(float factor, bool isFinished)
	{
		color = new Color(Mathf.Lerp(from.r, to.r, factor), Mathf.Lerp(from.g, to.g, factor), Mathf.Lerp(from.b, to.b, factor), Mathf.Lerp(from.a, to.a, factor));
	}
	public static TweenColor Begin(GameObject go, float duration, Color color) { return Begin<TweenColor>(go, duration, c => { c.from = c.color; c.to = color; }); }
}
