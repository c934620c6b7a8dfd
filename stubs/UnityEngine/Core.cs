// Stands in for the engine's object model: Object, GameObject, Component, Transform, MonoBehaviour (hierarchy, lifecycle, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool dead;
		public virtual string name { get { return _name; } set { _name = value; } }
		public HideFlags hideFlags { get; set; }
		internal Object Copy() { return (Object)MemberwiseClone(); }

		static bool Alive(Object o) { return (object)o != null && !o.dead; }
		public static bool operator ==(Object a, Object b) { return (object)a == null || (object)b == null ? !Alive(a) && !Alive(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && !Alive(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { if (Alive(o)) Engine.pendingDestroy.Add(o); }
		public static void DestroyImmediate(Object o) { Engine.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o)
		{
			var go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original); }
		public static Object Instantiate(Object original) { return Engine.Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var c = Engine.Clone(original);
			var t = (c as GameObject)?.transform ?? (c as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return c;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
		/// <summary>
		/// Only components on active GameObjects are searched, so asking for GameObject or
		/// ScriptableObject gives an empty array in this stub, while Unity's FindObjectsOfType also
		/// returns loaded objects of those types.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			// An array of the asked type, as the engine gives it (callers cast it with "as T[]").
			var found = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).Where(c => type.IsInstanceOfType(c)).ToArray();
			var a = (Object[])Array.CreateInstance(type, found.Length);
			Array.Copy(found, a, found.Length);
			return a;
		}
		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool keep, asset, self = true;
		/// <summary>
		/// The tag is an internal field in this stub, so scripts can neither read nor set it,
		/// unlike Unity's public tag property.
		/// </summary>
		internal string tag = "Untagged";
		public int layer { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			var t = new Transform();
			t.go = this; comps.Add(t);
			if (Engine.assetMode) asset = true; else Engine.objects.Add(this);
		}
		public Transform transform { get { return (Transform)comps[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return self; } }
		public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (self == value) return;
			var before = Subtree().Where(g => g.activeInHierarchy).ToList();
			self = value;
			if (value) foreach (var g in Subtree()) { if (g.activeInHierarchy && !before.Contains(g)) Engine.Activate(g); }
			else foreach (var g in before) Engine.Deactivate(g);
		}
		internal IEnumerable<GameObject> Subtree()
		{
			yield return this;
			foreach (var c in transform.children.ToList()) foreach (var g in c.gameObject.Subtree()) yield return g;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (r.type != null && GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this; comps.Add(c);
			Engine.Added(c);
			return c;
		}
		public Component GetComponent(Type type) { return comps.FirstOrDefault(c => !c.dead && type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return comps.Where(c => !c.dead).OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return comps.Where(c => !c.dead).OfType<T>().ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return Subtree().Where(g => !g.dead && (includeInactive || g.activeInHierarchy)).SelectMany(g => g.GetComponents<T>()).ToArray();
		}

		public void SendMessage(string method, object value, SendMessageOptions options)
		{
			bool found = false;
			if (!activeInHierarchy) return;
			foreach (var c in comps.OfType<MonoBehaviour>().ToList())
				found |= Engine.Send(c, method, value, true);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
		}
		public void SendMessage(string method, object value) { SendMessage(method, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string method, SendMessageOptions options) { SendMessage(method, null, options); }

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (var r in Engine.objects.Where(g => g.transform.parent == null && g.name == parts[0] && g.activeInHierarchy))
				{
					var t = parts.Length > 1 ? r.transform.Find(parts[1]) : r.transform;
					if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
				}
				return null;
			}
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		/// <summary>
		/// Tags are not checked against a defined list: an undefined tag gives null in this stub,
		/// unlike Unity, which throws. "MainCamera" is answered through Camera.main, not by
		/// searching tags.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			if (tag == "MainCamera") return Camera.main?.gameObject;
			return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public override string name { get { return go.name; } set { go.name = value; } }
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string method, object value, SendMessageOptions options) { go.SendMessage(method, value, options); }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool awoken;
		internal bool enabledRaw { set { _enabled = value; } }
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (awoken && !dead && go.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.Start(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = Engine.Find(GetType(), methodName, value == null ? 0 : 1) ?? Engine.Find(GetType(), methodName, 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return Engine.Start(this, e, methodName);
		}
		public void StopCoroutine(IEnumerator routine) { Engine.Stop(c => c.owner == this && c.stack.Count > 0 && c.root == routine); }
		public void StopCoroutine(string methodName) { Engine.Stop(c => c.owner == this && c.method == methodName); }
		public void StopAllCoroutines() { Engine.Stop(c => c.owner == this); }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		Vector3 _pos, _scale = Vector3.one;
		Quaternion _rot = Quaternion.identity;

		public Vector3 localPosition { get { return _pos; } set { _pos = value; } }
		public Quaternion localRotation { get { return _rot; } set { _rot = value; } }
		public Vector3 localScale { get { return _scale; } set { _scale = value; } }
		/// <summary>
		/// This stub has only a setter, while Unity's localEulerAngles can also be read.
		/// </summary>
		public Vector3 localEulerAngles { set { _rot = Quaternion.Euler(value); } }
		internal Transform parentRaw { set { _parent = value; } }
		public Transform root { get { return _parent == null ? this : _parent.root; } }
		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (value == _parent) return;
				var p = position; var r = rotation; var s = lossyScale;
				var wasActive = go.activeInHierarchy;
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
				position = p; rotation = r;
				var ps = _parent == null ? Vector3.one : _parent.lossyScale;
				_scale = new Vector3(ps.x == 0 ? s.x : s.x / ps.x, ps.y == 0 ? s.y : s.y / ps.y, ps.z == 0 ? s.z : s.z / ps.z);
				if (wasActive != go.activeInHierarchy)
					foreach (var g in go.Subtree().ToList()) { if (wasActive) Engine.Deactivate(g); else if (g.activeInHierarchy) Engine.Activate(g); }
			}
		}
		public Quaternion rotation
		{
			get { return _parent == null ? _rot : _parent.rotation * _rot; }
			set { _rot = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 lossyScale { get { return _parent == null ? _scale : Vector3.Scale(_parent.lossyScale, _scale); } }
		public Vector3 position
		{
			get { return _parent == null ? _pos : _parent.TransformPoint(_pos); }
			set { _pos = _parent == null ? value : _parent.InverseTransformPoint(value); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 TransformPoint(Vector3 p)
		{
			var w = _rot * Vector3.Scale(_scale, p) + _pos;
			return _parent == null ? w : _parent.TransformPoint(w);
		}
		/// <summary>
		/// This is internal in this stub, whereas Unity's InverseTransformPoint is public. An axis
		/// with zero scale maps to 0 here instead of being divided.
		/// </summary>
		internal Vector3 InverseTransformPoint(Vector3 p)
		{
			if (_parent != null) p = _parent.InverseTransformPoint(p);
			var q = Quaternion.Inverse(_rot) * (p - _pos);
			return new Vector3(_scale.x == 0 ? 0 : q.x / _scale.x, _scale.y == 0 ? 0 : q.y / _scale.y, _scale.z == 0 ? 0 : q.z / _scale.z);
		}
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public void Translate(Vector3 v) { position += rotation * v; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		/// <summary>
		/// This stub has only a setter, unlike Unity, where eulerAngles can be read as well.
		/// </summary>
		public Vector3 eulerAngles { set { rotation = Quaternion.Euler(value); } }
		public void Rotate(Vector3 axis, float angle) { _rot = _rot * Quaternion.AngleAxis(angle, axis); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 target)
		{
			var d = target - position;
			if (d.sqrMagnitude > 0) rotation = Quaternion.LookRotation(d);
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void DetachChildren() { foreach (var c in children.ToList()) c.parent = null; }
		public Transform Find(string name)
		{
			var t = this;
			foreach (var part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part && !c.dead);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild(string name) { return Find(name); }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { internal bool done; }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public bool isDone { get { return done; } }
	}
	public class ResourceRequest : AsyncOperation { internal Object obj; public Object asset { get { return obj; } } }
	public class AssetBundleRequest : AsyncOperation { internal Object obj; public Object asset { get { return obj; } } }

	public class ScriptableObject : Object
	{
		/// <summary>
		/// The instance is only constructed, and no Awake or OnEnable message is sent. Unity's
		/// CreateInstance calls both.
		/// </summary>
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute { internal Type type; public RequireComponent(Type type) { this.type = type; } }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum HideFlags { None = 0, HideAndDontSave = 61 }
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { English = 10, Japanese = 22 }
	public enum WrapMode { Once = 1, Loop = 2, Default = 0, ClampForever = 8 }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextureFormat { ARGB32 = 5 }
	public enum IMECompositionMode { Auto, On, Off }
	public enum TouchScreenKeyboardType { Default }
	public enum AnimationCullingType { AlwaysAnimate, BasedOnRenderers }
	public enum FullScreenMovieScalingMode { None, AspectFit }
	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum AudioRolloffMode { Logarithmic, Linear }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }
	public enum KeyCode
	{
		None = 0, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		UpArrow = 273, DownArrow = 274, RightControl = 305, LeftControl = 306,
		Joystick1Button8 = 358, Joystick1Button9, Joystick1Button10, Joystick1Button11, Joystick1Button12,
		Joystick1Button13, Joystick1Button14, Joystick1Button15
	}
}
