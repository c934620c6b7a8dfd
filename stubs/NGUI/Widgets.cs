// Stands in for the UI kit's widgets and helpers (NGUI 2.x API): widgets hold their state; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] Color mColor = Color.white;
	Transform mTrans;
	Texture mTex;
	Material mMat;

	public Color color { get { return mColor; } set { mColor = value; } }
	public float alpha { get { return mColor.a; } set { mColor.a = value; } }
	public Pivot pivot { get; set; } = Pivot.Center;
	public int depth { get; set; }
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }
	public virtual Texture mainTexture { get { return mTex != null ? mTex : mMat != null ? mMat.mainTexture : null; } set { mTex = value; } }
	public Material material { set { mMat = value; } }
	// Where the pivot sits in the widget's unit quad: x 0, -0.5, -1 from left to right; y 0, 0.5, 1 from top to bottom.
	public Vector2 pivotOffset { get { int p = (int)pivot; return new Vector2(-(p % 3) * 0.5f, p / 3 * 0.5f); } }
	public Vector2 relativeSize { get { return Vector2.one; } }

	public void MarkAsChanged() { } // nothing is drawn, so there is nothing to rebuild
	public virtual void MakePixelPerfect()
	{
		var t = cachedTransform;
		var p = t.localPosition;
		var s = t.localScale;
		t.localPosition = new Vector3(Mathf.Floor(p.x + 0.5f), Mathf.Floor(p.y + 0.5f), p.z);
		t.localScale = new Vector3(Mathf.Floor(s.x + 0.5f), Mathf.Floor(s.y + 0.5f), s.z);
	}
	protected virtual void OnStart() { }
	public virtual bool OnUpdate() { return false; }
	public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) { }
	void Start() { OnStart(); }
	void Update() { OnUpdate(); }
}

public class UISprite : UIWidget
{
	UIAtlas mAtlas;
	string mName;
	UIAtlas.Sprite mSprite;
	protected Rect mInnerUV, mOuterUV;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; mSprite = null; UpdateUVs(); } }
	public string spriteName { get { return mName; } set { mName = value; mSprite = null; UpdateUVs(); } }
	public UIAtlas.Sprite sprite
	{
		get { if (mSprite == null && mAtlas != null) mSprite = mAtlas.spriteList.Find(s => s.name == mName); return mSprite; }
		set { mSprite = value; mName = value != null ? value.name : null; UpdateUVs(); }
	}
	public override Texture mainTexture { get { return mAtlas != null ? mAtlas.tex : base.mainTexture; } }

	// The sprite's rects in texture coordinates, as subclasses read them.
	void UpdateUVs()
	{
		var s = sprite;
		if (s == null) return;
		var tex = mainTexture;
		bool px = mAtlas != null && mAtlas.coordinates == UIAtlas.Coordinates.Pixels && tex != null;
		mOuterUV = px ? NGUIMath.ConvertToTexCoords(s.outer, tex.width, tex.height) : s.outer;
		mInnerUV = px ? NGUIMath.ConvertToTexCoords(s.inner, tex.width, tex.height) : s.inner;
	}

	// A plain sprite takes the pixel size of its sprite; a sliced one keeps its stretched size.
	public override void MakePixelPerfect()
	{
		var s = sprite;
		var tex = mainTexture;
		if (s != null && !(this is UISlicedSprite))
		{
			float w = s.outer.width, h = s.outer.height;
			if (mAtlas.coordinates == UIAtlas.Coordinates.TexCoords && tex != null) { w *= tex.width; h *= tex.height; }
			cachedTransform.localScale = new Vector3(w * mAtlas.pixelSize, h * mAtlas.pixelSize, 1f);
		}
		base.MakePixelPerfect();
	}
}

public class UISlicedSprite : UISprite { }

public class UIFilledSprite : UISprite
{
	/// <summary>
	/// Only two fill directions exist in this stub, unlike NGUI 2.x, whose UIFilledSprite also
	/// offers the radial directions Radial90, Radial180 and Radial360.
	/// </summary>
	public enum FillDirection { Horizontal, Vertical }
	float mFill = 1f;
	public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01(value); } }
	public FillDirection fillDirection { get; set; }
	public bool invert { get; set; }
}

public class UITexture : UIWidget { }

public class UIAtlas : MonoBehaviour
{
	public class Sprite { public string name; public Rect outer, inner; }
	public enum Coordinates { Pixels, TexCoords }
	public List<Sprite> sprites = new List<Sprite>();
	public Texture2D texture;
	public Material spriteMaterial;
	public Coordinates coordinates;
	public float pixelSize = 1f;
	public List<Sprite> spriteList { get { return sprites; } }
	internal Texture tex { get { return texture != null ? texture : spriteMaterial != null ? spriteMaterial.mainTexture : null; } }
}

public class UIDrawCall : MonoBehaviour
{
	/// <summary>
	/// Only None and AlphaClip exist in this stub, unlike NGUI 2.x, which also has HardClip and
	/// SoftClip.
	/// </summary>
	public enum Clipping { None, AlphaClip }
}

public class UIPanel : MonoBehaviour
{
	Transform mTrans;
	// Clip rect in the panel's own space: centre x, y and size z, w.
	public Vector4 clipRange { get; set; }
	public UIDrawCall.Clipping clipping { get; set; }
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }
}

// Multiplies the alpha of every widget below it (as each had it at Start) by its own alpha.
public class UIPanelAlpha : MonoBehaviour
{
	public float alpha = 1f;
	UIWidget[] mWidgets;
	float[] mAlpha;
	float mLast = -1f;

	void Start()
	{
		mWidgets = GetComponentsInChildren<UIWidget>(true);
		mAlpha = mWidgets.Select(w => w.alpha).ToArray();
	}
	void Update()
	{
		if (mWidgets == null || mLast == alpha) return;
		mLast = alpha;
		for (int i = 0; i < mWidgets.Length; i++) if (mWidgets[i] != null) mWidgets[i].alpha = mAlpha[i] * alpha;
	}
}

// Steps the sprite on this object through the atlas sprites named namePrefix…, in name order.
public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix = "";
	public int framesPerSecond { get; set; } = 30;
	public bool loop { get; set; } = true;
	public bool isPlaying { get { return mActive; } }
	UISprite mSprite;
	List<string> mNames;
	float mDelta;
	int mIndex;
	bool mActive = true;

	void Start()
	{
		mSprite = GetComponent<UISprite>();
		mNames = mSprite != null && mSprite.atlas != null
			? mSprite.atlas.spriteList.Select(s => s.name).Where(n => n.StartsWith(namePrefix)).OrderBy(n => n, System.StringComparer.Ordinal).ToList()
			: new List<string>();
	}
	void Update()
	{
		if (!mActive || mNames.Count < 2 || framesPerSecond <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		while (mActive && mDelta >= rate)
		{
			mDelta -= rate;
			if (++mIndex >= mNames.Count) { if (loop) mIndex = 0; else { mIndex = mNames.Count - 1; mActive = false; } }
			mSprite.spriteName = mNames[mIndex];
		}
	}
	public void Reset()
	{
		mActive = true;
		mIndex = 0;
		mDelta = 0f;
		if (mNames != null && mNames.Count > 0) mSprite.spriteName = mNames[0];
	}
}

// Geometry buffer; nothing reads it because nothing is drawn.
public class BetterList<T>
{
	readonly List<T> mList = new List<T>();
	public void Add(T item) { mList.Add(item); }
}

public static class NGUIMath
{
	public static Rect ConvertToTexCoords(Rect rect, int width, int height)
	{
		if (width == 0 || height == 0) return rect;
		return new Rect(rect.xMin / width, 1f - rect.yMax / height, rect.width / width, rect.height / height);
	}
	public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans); }
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		Vector3 min, max;
		return WidgetBounds(root, child, out min, out max) ? new Bounds((min + max) * 0.5f, max - min) : new Bounds(Vector3.zero, Vector3.zero);
	}

	// Corners of the active widgets under child, in root's space (root is child or one of its parents); false when there are none.
	internal static bool WidgetBounds(Transform root, Transform child, out Vector3 min, out Vector3 max)
	{
		min = Vector3.one * float.MaxValue;
		max = -min;
		bool any = false;
		foreach (var w in child.GetComponentsInChildren<UIWidget>())
		{
			var o = w.pivotOffset;
			for (int i = 0; i < 4; i++)
			{
				var p = ToRoot(root, w.cachedTransform, new Vector3(o.x + (i & 1), o.y - (i >> 1), 0f));
				min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
				max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
				any = true;
			}
		}
		if (!any) min = max = Vector3.zero;
		return any;
	}

	// A point in t's space, carried up to root's space.
	internal static Vector3 ToRoot(Transform root, Transform t, Vector3 p)
	{
		for (; t != null && t != root; t = t.parent) p = t.localPosition + t.localRotation * Vector3.Scale(t.localScale, p);
		return p;
	}

	// Active children, by name when sorted.
	internal static List<Transform> Children(Transform t, bool sorted)
	{
		var list = t.Cast<Transform>().Where(c => c.gameObject.activeSelf).ToList();
		if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	// One frame of a spring towards `to`; done once it is there.
	internal static Vector3 SpringStep(Vector3 from, Vector3 to, float strength, out bool done)
	{
		var v = Vector3.Lerp(from, to, 1f - Mathf.Exp(-strength * Time.deltaTime));
		done = (v - to).sqrMagnitude < 0.01f;
		return done ? to : v;
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { if (go != null) go.SetActive(state); }
	public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

	public static GameObject AddChild(GameObject parent) { return Attach(parent, new GameObject()); }
	public static GameObject AddChild(GameObject parent, GameObject prefab) { return Attach(parent, Object.Instantiate(prefab)); }
	static GameObject Attach(GameObject parent, GameObject go)
	{
		if (go != null && parent != null)
		{
			var t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}
	public static T AddChild<T>(GameObject parent) where T : Component
	{
		var go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}
	// A new child widget, drawn above every widget under parent.
	public static T AddWidget<T>(GameObject parent) where T : UIWidget
	{
		int depth = parent.GetComponentsInChildren<UIWidget>().Select(w => w.depth + 1).DefaultIfEmpty(0).Max();
		var w = AddChild<T>(parent);
		w.depth = depth;
		return w;
	}
	public static UISprite AddSprite(GameObject parent, UIAtlas atlas, string spriteName)
	{
		var s = atlas != null ? atlas.spriteList.Find(x => x.name == spriteName) : null;
		UISprite sprite = s != null && s.inner != s.outer ? AddWidget<UISlicedSprite>(parent) : AddWidget<UISprite>(parent);
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}
	// A box collider around the widgets on and under go.
	public static BoxCollider AddWidgetCollider(GameObject go)
	{
		Vector3 min, max;
		NGUIMath.WidgetBounds(go.transform, go.transform, out min, out max);
		var box = go.GetComponent<BoxCollider>();
		if (box == null) box = go.AddComponent<BoxCollider>();
		box.center = (min + max) * 0.5f;
		box.size = new Vector3(max.x - min.x, max.y - min.y, 0f);
		return box;
	}
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (var t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			var c = t.GetComponent<T>();
			if (c != null) return c;
		}
		return null;
	}
	// The first camera on the given layer.
	public static Camera FindCameraForLayer(int layer) { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.gameObject.layer == layer); }
	public static T[] FindActive<T>() where T : Component { return Object.FindObjectsOfType<T>(); }
}
