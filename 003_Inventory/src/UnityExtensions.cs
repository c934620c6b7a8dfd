/*
 * Extension helpers for Unity and NGUI objects, grouped into lookup, creation, hierarchy, value
 * and NGUI regions. The path lookups split the names into segments and run one breadth-first
 * search per segment, starting from the previous match. The recursive enumerators are lazy
 * pre-order iterators that other helpers build on. Every InstantiateAsChildOf overload leads to
 * one generic method that resets the local transform, and the AddChild variants either create
 * empty objects or call into it. The lookups return null or default for a null receiver.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Unity / NGUI のオブジェクトに対する拡張メソッド群
/// </summary>
public static class UnityExtensions
{
	#region 検索

	/// <summary>
	/// 子孫から名前のパスで GameObject を探し、その T コンポーネントを返す。
	/// パスの各要素は '/' 区切りでもよく、各段は幅優先で最初に一致した子孫を選ぶ。
	/// パスがなければ自身と子孫(無効なものも含む)から最初の T を返す。見つからなければ null。
	/// </summary>
	public static T FindChildAs<T>(this GameObject self, params string[] path)
	{
		// With an empty path FindChildTransform returns self, so the search covers self and all
		// its descendants, inactive ones included. With a path, only the matched object is asked
		// for T. A null self gives default(T).
		var found = FindChildTransform(self == null ? null : self.transform, path);
		return found == null ? default(T) : path.Length == 0 ? found.GetComponentInChildren<T>(true) : found.GetComponent<T>();
	}

	public static T FindChildAs<T>(this Component self, params string[] path)
	{
		return FindChildAs<T>(self == null ? null : self.gameObject, path);
	}

	/// <summary>
	/// 子孫から名前のパスで GameObject を探す。見つからなければ null。
	/// </summary>
	public static GameObject FindChildObject(this GameObject self, params string[] path)
	{
		var found = FindChildTransform(self == null ? null : self.transform, path);
		return found == null ? null : found.gameObject;
	}

	public static GameObject FindChildObject(this Component self, params string[] path)
	{
		var found = FindChildTransform(self == null ? null : self.transform, path);
		return found == null ? null : found.gameObject;
	}

	private static Transform FindChildTransform(Transform root, string[] path)
	{
		if (root == null)
		{
			return null;
		}
		var current = root;
		// Example: ("A/B", "C") gives the segments A, B, C, and "A//B" or a leading '/' just drops
		// the empty pieces. Each segment is searched among all descendants of the previous match,
		// not only its direct children.
		foreach (var name in path.SelectMany(p => p.Split('/')).Where(p => p != string.Empty))
		{
			current = FindDescendant(current, name);
			if (current == null)
			{
				return null;
			}
		}
		return current;
	}

	private static Transform FindDescendant(Transform root, string name)
	{
		// 幅優先: 直下の子が同名の孫より優先される
		var queue = new Queue<Transform>();
		// The root is queued, but only its children are compared, so the root's own name never
		// matches.
		queue.Enqueue(root);
		while (queue.Count > 0)
		{
			var t = queue.Dequeue();
			foreach (Transform child in t)
			{
				if (child.name == name)
				{
					return child;
				}
				queue.Enqueue(child);
			}
		}
		return null;
	}

	/// <summary>
	/// 自分と子孫のうち、有効な GameObject にある最初の T を返す。
	/// </summary>
	public static T GetComponentInTrueChildren<T>(this GameObject self) where T : Component
	{
		// Inactive objects are still walked and only filtered out; children under an inactive
		// parent are skipped because activeInHierarchy is false for them. The order is depth-first
		// from self.
		return self == null ? null : self.transform.EnumRecursively()
			.Where(t => t.gameObject.activeInHierarchy)
			.Select(t => t.GetComponent<T>())
			.FirstOrDefault(c => c != null);
	}

	public static T GetComponentInTrueChildren<T>(this Component self) where T : Component
	{
		return self == null ? null : self.gameObject.GetComponentInTrueChildren<T>();
	}

	/// <summary>
	/// 自分を含めて親へ辿る。
	/// </summary>
	public static IEnumerable<Transform> EnumParents(this Transform self)
	{
		// Lazy; a null self yields nothing.
		for (var t = self; t != null; t = t.parent)
		{
			yield return t;
		}
	}

	/// <summary>
	/// 自分を含めた子孫を深さ優先で列挙する。
	/// </summary>
	public static IEnumerable<Transform> EnumRecursively(this Transform self)
	{
		// Yields self first, then each child's subtree in sibling order. Each item is passed up
		// through one iterator per level of depth.
		yield return self;
		foreach (Transform child in self)
		{
			foreach (var t in child.EnumRecursively())
			{
				yield return t;
			}
		}
	}

	public static IEnumerable<T> EnumRecursively<T>(this Transform self, Func<Transform, T> selector)
	{
		return self.EnumRecursively().Select(selector);
	}

	/// <summary>
	/// 自分を含まない子孫を列挙する。
	/// </summary>
	public static IEnumerable<Transform> EnumChildrenRecursively(this Component self)
	{
		// Skip(1) drops self, which EnumRecursively always yields first.
		return self.transform.EnumRecursively().Skip(1);
	}

	public static IEnumerable<Transform> EnumChildrenRecursively(this GameObject self)
	{
		return self.transform.EnumRecursively().Skip(1);
	}

	#endregion

	#region 生成

	public static T Instantiate<T>(this T prefab) where T : Object
	{
		return Object.Instantiate(prefab);
	}

	/// <summary>
	/// prefab を複製して parent の子にする。ローカル座標・回転・スケールは初期化され、レイヤーは親に揃う。
	/// </summary>
	public static T InstantiateAsChildOf<T>(this T prefab, GameObject parent) where T : Object
	{
		var obj = Object.Instantiate(prefab);
		// Finds the GameObject whether the prefab is a GameObject or a Component; any other Object
		// type makes GameObjectOf throw ArgumentException.
		var go = GameObjectOf(obj);
		if (parent != null)
		{
			var t = go.transform;
			// The parent is set first so the reset values below are relative to it. With a null
			// parent nothing is reset and the copy stays at the scene root.
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			// Only the root object takes the parent's layer; its children keep the prefab's
			// layers.
			go.layer = parent.layer;
		}
		return obj;
	}

	public static T InstantiateAsChildOf<T>(this T prefab, Component parent) where T : Object
	{
		return prefab.InstantiateAsChildOf(parent == null ? null : parent.gameObject);
	}

	public static T InstantiateAsChildOf<T, TParent>(this T prefab, TParent parent) where T : Object where TParent : Component
	{
		return prefab.InstantiateAsChildOf(parent == null ? null : parent.gameObject);
	}

	/// <summary>
	/// GameObject の prefab を複製して parent の子にし、その T コンポーネントを返す。
	/// </summary>
	public static T InstantiateAsChildOf<T>(this GameObject prefab, GameObject parent) where T : Component
	{
		return prefab.InstantiateAsChildOf(parent).GetComponent<T>();
	}

	public static T InstantiateAsChildOf<T>(this GameObject prefab, Component parent) where T : Component
	{
		return prefab.InstantiateAsChildOf(parent).GetComponent<T>();
	}

	/// <summary>
	/// prefab を複製して parent の子にする。prefab のローカル座標・回転・スケールを保つ。
	/// </summary>
	public static T InstantiateAsChildOfKeepTransform<T>(this T prefab, GameObject parent) where T : Object
	{
		// These values are captured from the prefab before copying, because InstantiateAsChildOf
		// resets the copy's local transform.
		var src = GameObjectOf(prefab).transform;
		var position = src.localPosition;
		var rotation = src.localRotation;
		var scale = src.localScale;
		var obj = prefab.InstantiateAsChildOf(parent);
		var t = GameObjectOf(obj).transform;
		t.localPosition = position;
		t.localRotation = rotation;
		t.localScale = scale;
		return obj;
	}

	/// <summary>
	/// 空の子 GameObject を作る(ローカル座標・回転・スケールは初期値、レイヤーは親に揃う)。
	/// </summary>
	public static GameObject AddChild(this GameObject parent)
	{
		return parent.AddChild("GameObject");
	}

	public static GameObject AddChild(this GameObject parent, string name)
	{
		var go = new GameObject(name);
		Utility.AddChild(parent, go);
		return go;
	}

	/// <summary>
	/// 名前 name の子 GameObject を作り T を付ける。
	/// </summary>
	public static T AddChild<T>(this GameObject parent, string name) where T : Component
	{
		return parent.AddChild(name).AddComponent<T>();
	}

	public static T AddChild<T>(this GameObject parent) where T : Component
	{
		// The child is named after the component type, so AddChild<UILabel>() makes a child named
		// "UILabel".
		return parent.AddChild<T>(typeof(T).Name);
	}

	public static GameObject AddChild(this Component parent, string name)
	{
		return parent.gameObject.AddChild(name);
	}

	public static T AddChild<T>(this Component parent, string name) where T : Component
	{
		return parent.gameObject.AddChild<T>(name);
	}

	/// <summary>
	/// prefab を複製して parent の子にする。
	/// </summary>
	public static T AddChild<T>(this GameObject parent, T prefab) where T : Component
	{
		return prefab.InstantiateAsChildOf(parent);
	}

	/// <summary>
	/// name のオブジェクトの T を返す。field が生きていればそれを、無ければ作ってシーンをまたいで残す。
	/// </summary>
	public static T FindOrCreateGlobalGameObject<T>(this T field, string name) where T : Component
	{
		if (field != null)
		{
			return field;
		}
		// GameObject.Find only returns active objects, so an inactive object with this name leads
		// to a new one being created.
		var go = GameObject.Find(name);
		if (go == null)
		{
			go = new GameObject(name);
			// Only a newly created object is marked to survive scene loads; a found object is used
			// as it is.
			Object.DontDestroyOnLoad(go);
		}
		return go.GetOrAddComponent<T>();
	}

	public static T FindOrCreateGlobalGameObject<T>(this T field, string name, Func<T> generator) where T : Component
	{
		if (field != null)
		{
			return field;
		}
		var go = GameObject.Find(name);
		var found = go == null ? null : go.GetComponent<T>();
		// Unlike the overload above, nothing is created here: the result of generator is returned
		// without this method attaching or persisting it.
		return found != null ? found : generator();
	}

	private static GameObject GameObjectOf(Object obj)
	{
		var go = obj as GameObject;
		if (go != null)
		{
			return go;
		}
		var component = obj as Component;
		if (component != null)
		{
			return component.gameObject;
		}
		throw new ArgumentException("not a GameObject or Component: " + obj);
	}

	#endregion

	#region コンポーネント・階層

	public static T GetOrAddComponent<T>(this GameObject self) where T : Component
	{
		var c = self.GetComponent<T>();
		return c != null ? c : self.AddComponent<T>();
	}

	public static T GetOrAddComponent<T>(this Component self) where T : Component
	{
		return self.gameObject.GetOrAddComponent<T>();
	}

	/// <summary>
	/// 子をすべて破棄する。
	/// </summary>
	public static void DestroyChildren(this Transform self)
	{
		// ToList takes a snapshot because unparenting changes the child list while it is being
		// iterated. Unparenting also takes each child out of the hierarchy at once, whereas
		// Destroy takes effect later in the frame.
		foreach (Transform child in self.Cast<Transform>().ToList())
		{
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// 自分と子孫のレイヤーを変える。
	/// </summary>
	public static void SetLayerRecursively(this Transform self, int layer)
	{
		foreach (var t in self.EnumRecursively())
		{
			t.gameObject.layer = layer;
		}
	}

	/// <summary>
	/// ワールドでのスケールが scale になるようにローカルスケールを決める。
	/// </summary>
	public static void SetLossyScale(this Transform self, Vector3 scale)
	{
		// Example: parent lossy scale (2, 0.5, 1) and wanted scale (1, 1, 1) give local scale
		// (0.5, 2, 1). A zero parent axis gives 0 instead of a division by zero.
		var parent = self.parent == null ? Vector3.one : self.parent.lossyScale;
		self.localScale = new Vector3(
			parent.x == 0f ? 0f : scale.x / parent.x,
			parent.y == 0f ? 0f : scale.y / parent.y,
			parent.z == 0f ? 0f : scale.z / parent.z);
	}

	/// <summary>
	/// NGUI: 複製した部品が自前の UIPanel を持っていると親のパネルで描かれないので、取り除く。
	/// </summary>
	public static GameObject RemovePanel(this GameObject self)
	{
		var panel = self.GetComponent<UIPanel>();
		if (panel != null)
		{
			// DestroyImmediate removes the panel right away, so later code in the same frame no
			// longer finds it.
			Object.DestroyImmediate(panel);
		}
		return self;
	}

	public static T RemovePanel<T>(this T self) where T : Component
	{
		self.gameObject.RemovePanel();
		return self;
	}

	#endregion

	#region 値

	public static Vector3 Floor(this Vector3 v)
	{
		return new Vector3(Mathf.Floor(v.x), Mathf.Floor(v.y), Mathf.Floor(v.z));
	}

	/// <summary>
	/// 白寄りにした色(RGB を白との中間へ)。アルファは変えない。
	/// </summary>
	public static Color Whiten(this Color c)
	{
		// Example: (0.2, 0.4, 1, 0.5) becomes (0.6, 0.7, 1, 0.5), and white stays white.
		return new Color((c.r + 1f) * 0.5f, (c.g + 1f) * 0.5f, (c.b + 1f) * 0.5f, c.a);
	}

	#endregion

	#region NGUI

	/// <summary>
	/// コライダーが押せる状態か: 有効で、そのオブジェクトが階層上有効であること。
	/// </summary>
	public static bool IsTouchPossible(this Collider self)
	{
		return self != null && self.enabled && self.gameObject.activeInHierarchy;
	}

	/// <summary>
	/// BoxCollider を target の見た目(NGUI のウィジェットはスケールが大きさ)に合わせて広げる。
	/// </summary>
	public static void Fill(this BoxCollider self, Transform target)
	{
		if (self == null || target == null)
		{
			return;
		}
		// Example: own scale (2, 2, 1), target offset (10, 4) and target scale (100, 40) give
		// center (5, 2) and size (50, 20). The z values of center and size keep their current
		// values.
		var own = self.transform.lossyScale;
		var size = target.lossyScale;
		var offset = target.position - self.transform.position;
		self.center = new Vector3(
			own.x == 0f ? 0f : offset.x / own.x,
			own.y == 0f ? 0f : offset.y / own.y,
			self.center.z);
		self.size = new Vector3(
			own.x == 0f ? 0f : size.x / own.x,
			own.y == 0f ? 0f : size.y / own.y,
			self.size.z);
	}

	/// <summary>
	/// スプライトにバナー画像を割り当て、size の大きさで表示する。
	/// </summary>
	public static void SetTextureAsBanner(this UISprite self, Texture2D texture, Vector3 size)
	{
		self.enabled = true;
		var renderer = self.GetComponent<Renderer>();
		if (renderer != null && renderer.material != null)
		{
			renderer.material.mainTexture = texture;
		}
		// The z scale is always 1, whatever size.z holds.
		self.transform.localScale = new Vector3(size.x, size.y, 1f);
		self.MarkAsChanged();
	}

	/// <summary>
	/// 往復中のトゥイーンを今の片道で終わらせ、終わったら onFinished を一度呼ぶ。
	/// </summary>
	public static void FinishPingPongOnce(this UITweener self, Action<UITweener> onFinished)
	{
		// Once makes the tween stop at the end of its current leg instead of reversing.
		self.style = UITweener.Style.Once;
		self.onFinished = t =>
		{
			// The handler clears itself first, so it runs only once even if the tween plays again;
			// it also replaces any earlier onFinished.
			t.onFinished = null;
			if (onFinished != null)
			{
				onFinished(t);
			}
		};
	}

	/// <summary>
	/// 奥行き(depth)を other と同じにする。
	/// </summary>
	public static void ZOrderSame(this UIWidget self, UIWidget other)
	{
		self.depth = other.depth;
		// Besides depth, only the z position is matched; x and y stay as they are.
		var p = self.transform.localPosition;
		self.transform.localPosition = new Vector3(p.x, p.y, other.transform.localPosition.z);
	}

	/// <summary>
	/// 色トゥイーンの再生設定を src から写す(色そのものは呼び出し側で写す)。
	/// </summary>
	public static void CopyPropertyFrom(this TweenColor self, TweenColor src)
	{
		// The from and to colors are not copied here.
		self.style = src.style;
		self.method = src.method;
		self.duration = src.duration;
		self.delay = src.delay;
		self.ignoreTimeScale = src.ignoreTimeScale;
	}

	#endregion
}
