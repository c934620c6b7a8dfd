// Stands in for the UI kit's input side (NGUI 2.x API): camera, root, buttons, listeners, checkbox, slider, scroll bar. Events arrive as messages (SendMessage "OnClick", "OnPress"…).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always, BasedOnDelta }
	public class MouseOrTouch
	{
		public Vector2 pos, delta, totalDelta;
		public ClickNotification clickNotification = ClickNotification.Always;
	}

	public static MouseOrTouch currentTouch;
	public static int currentTouchID = -1;
	public static UICamera current;
	public static Camera currentCamera;
	public KeyCode submitKey0 = KeyCode.Return, submitKey1 = KeyCode.None;
	static GameObject mSelected;

	// Moving the selection tells the old object OnSelect(false) and the new one OnSelect(true).
	public static GameObject selectedObject
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			if (mSelected != null) mSelected.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
			mSelected = value;
			if (mSelected != null) mSelected.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
		}
	}
	// There is no pointer, so nothing is ever hovered.
	public static bool IsHighlighted(GameObject go) { return false; }
	// The first event camera on the given layer (disabled ones count).
	public static UICamera FindCameraForLayer(int layer)
	{
		foreach (var c in FindObjectsOfType<UICamera>()) if (c.gameObject.layer == layer) return c;
		return null;
	}

	void Awake()
	{
		if (current != null) return;
		current = this;
		currentCamera = GetComponent<Camera>();
	}
	void OnDestroy()
	{
		if (current != this) return;
		current = null;
		currentCamera = null;
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;
	public int activeHeight { get { return manualHeight; } }
	// UI units per screen pixel.
	public float pixelSizeAdjustment { get { return Screen.height > 0 ? (float)activeHeight / Screen.height : 1f; } }
}

// Anchors nothing: nothing is drawn, so positions stay as set.
public class UIAnchor : MonoBehaviour { }

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go, GameObject draggedObject);
	public delegate void StringDelegate(GameObject go, string text);

	public VoidDelegate onClick, onDoubleClick, onSubmit;
	public BoolDelegate onPress;
	public VectorDelegate onDrag;
	public ObjectDelegate onDrop;
	public StringDelegate onInput;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
	void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
	void OnInput(string text) { if (onInput != null) onInput(gameObject, text); }

	public static UIEventListener Get(GameObject go)
	{
		var l = go.GetComponent<UIEventListener>();
		return l != null ? l : go.AddComponent<UIEventListener>();
	}
}

// Tints the tween target's widget on hover and press.
public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = Color.white, pressed = Color.gray;
	public float duration = 0.2f;
	Color mColor;
	bool mInit;

	public Color defaultColor { get { Init(); return mColor; } set { Init(); mColor = value; } }
	internal GameObject target { get { Init(); return tweenTarget; } }
	void Init()
	{
		if (mInit) return;
		mInit = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		var w = tweenTarget.GetComponent<UIWidget>();
		mColor = w != null ? w.color : Color.white;
	}
	protected virtual void OnEnable() { if (UICamera.IsHighlighted(gameObject)) OnHover(true); }
	protected virtual void OnHover(bool isOver) { if (enabled) TweenColor.Begin(target, duration, isOver ? hover : defaultColor); }
	protected virtual void OnPress(bool isPressed)
	{
		if (enabled) TweenColor.Begin(target, duration, isPressed ? pressed : UICamera.IsHighlighted(gameObject) ? hover : defaultColor);
	}
}

// Enabled while its collider is.
public class UIButton : UIButtonColor
{
	public Color disabledColor = Color.gray;

	public virtual bool isEnabled
	{
		get { var c = GetComponent<Collider>(); return c != null && c.enabled; }
		set
		{
			var c = GetComponent<Collider>();
			if (c == null || c.enabled == value) return;
			c.enabled = value;
			UpdateColor(value, false);
		}
	}
	protected override void OnEnable() { if (isEnabled) base.OnEnable(); else UpdateColor(false, true); }
	protected override void OnHover(bool isOver) { if (isEnabled) base.OnHover(isOver); }
	protected override void OnPress(bool isPressed) { if (isEnabled) base.OnPress(isPressed); }
	public void UpdateColor(bool shouldBeEnabled, bool immediate)
	{
		var c = shouldBeEnabled ? defaultColor : disabledColor;
		var tc = TweenColor.Begin(target, duration, c);
		if (immediate) { tc.color = c; tc.enabled = false; }
	}
}

// Swaps the target sprite by state; enabled while its collider is.
public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite, hoverSprite, pressedSprite, disableSprite;

	public virtual bool isEnabled
	{
		get { var c = GetComponent<Collider>(); return c != null && c.enabled; }
		set
		{
			var c = GetComponent<Collider>();
			if (c == null || c.enabled == value) return;
			c.enabled = value;
			UpdateImage();
		}
	}
	void UpdateImage() { SetSprite(isEnabled ? UICamera.IsHighlighted(gameObject) ? hoverSprite : normalSprite : disableSprite); }
	void SetSprite(string name) { if (target != null && !string.IsNullOrEmpty(name)) target.spriteName = name; }
	protected virtual void OnEnable() { UpdateImage(); }
	protected virtual void OnHover(bool isOver) { if (isEnabled) SetSprite(isOver ? hoverSprite : normalSprite); }
	protected virtual void OnPress(bool pressed) { if (isEnabled) { if (pressed) SetSprite(pressedSprite); else UpdateImage(); } }
}

// Holds what would be played on click; nothing is heard.
public class UIButtonSound : MonoBehaviour
{
	public AudioClip audioClip;
	public float volume = 1f, pitch = 1f;
}

// On click, sends functionName(this object) to target (or to this object).
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled && !string.IsNullOrEmpty(functionName))
			(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIForwardEvents : MonoBehaviour
{
	public GameObject target;
	public bool onPress, onDrag;

	void OnPress(bool isPressed) { if (onPress && target != null) target.SendMessage("OnPress", isPressed, SendMessageOptions.DontRequireReceiver); }
	void OnDrag(Vector2 delta) { if (onDrag && target != null) target.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver); }
}

// Flips on click; shows the state through checkSprite's alpha.
public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange(bool state);
	public UISprite checkSprite;
	public bool startsChecked = true;
	public OnStateChange onStateChange;
	bool mChecked, mStarted;

	// Before Start, setting it only changes the starting state.
	public bool isChecked
	{
		get { return mStarted ? mChecked : startsChecked; }
		set
		{
			if (!mStarted) { startsChecked = value; return; }
			if (mChecked == value) return;
			mChecked = value;
			Show();
			if (onStateChange != null) onStateChange(value);
		}
	}
	void Start() { mStarted = true; mChecked = startsChecked; Show(); }
	void OnClick() { if (enabled) isChecked = !isChecked; }
	void Show() { if (checkSprite != null) checkSprite.alpha = mChecked ? 1f : 0f; }
}

// A bar: the foreground is fullSize wide at 1 (or filled, if it is a filled sprite).
public class UISlider : IgnoreTimeScale
{
	public Transform foreground;
	float mValue = 1f;
	Vector2 mSize;

	public delegate void OnValueChange(float val);
	// Raised when the value changes (a drag on the thumb sets sliderValue).
	public OnValueChange onValueChange;
	public Vector2 fullSize { get { return mSize; } set { mSize = value; Show(); } }
	public float sliderValue
	{
		get { return mValue; }
		set
		{
			var v = Mathf.Clamp01(value);
			var changed = v != mValue;
			mValue = v;
			Show();
			if (changed && onValueChange != null) onValueChange(v);
		}
	}
	void Awake() { if (foreground != null) mSize = foreground.localScale; }
	void Show()
	{
		if (foreground == null) return;
		var f = foreground.GetComponent<UIFilledSprite>();
		if (f != null) f.fillAmount = mValue;
		else foreground.localScale = new Vector3(mSize.x * mValue, mSize.y, 1f);
	}
}

// 0 = top, 1 = bottom; onChange is raised when the value changes.
public class UIScrollBar : MonoBehaviour
{
	public delegate void OnScrollBarChange(UIScrollBar sb);
	public OnScrollBarChange onChange;
	float mValue;

	public float scrollValue
	{
		get { return mValue; }
		set
		{
			value = Mathf.Clamp01(value);
			if (mValue == value) return;
			mValue = value;
			if (onChange != null) onChange(this);
		}
	}
	public float alpha { set { foreach (var w in GetComponentsInChildren<UIWidget>()) w.alpha = value; } }
}
