// Stands in for the engine's player loop: message calls, coroutines, frames, destruction, cloning, scene loading; EngineHost is the host's handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What the host (a program or test) uses to drive the stand-in engine.</summary>
	public static class EngineHost
	{
		/// <summary>Registers what a scene holds: the action builds its objects when the scene loads.</summary>
		public static void RegisterScene(string name, Action build) { Engine.scenes.Remove(name); Engine.scenes.Add(name, build); }
		/// <summary>Registers an asset that Resources.Load returns for a path (e.g. a prefab built once, outside the scene).</summary>
		public static void RegisterAsset(string path, Func<Object> build) { Engine.assets[path] = build; }
		/// <summary>The folder Resources.Load reads text assets from.</summary>
		public static string ResourcesRoot = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
		/// <summary>Application.persistentDataPath; PlayerPrefs and the device stand-ins keep their files here.</summary>
		public static string DataPath = System.IO.Path.Combine(AppContext.BaseDirectory, "data");
		/// <summary>Game time each frame advances.</summary>
		public static float FrameTime = 1f / 30;
		/// <summary>The last page Application.OpenURL opened in the device's browser or store.</summary>
		public static string OpenedURL;
		/// <summary>The last movie Handheld.PlayFullScreenMovie played full screen.</summary>
		public static string PlayedMovie;
		/// <summary>The device opens the app by a link (another app's way back to it); the app reads it as its launch parameter.</summary>
		public static void Launch(string url) { PlayerPrefs.Write("ExecParameter", url); }
		public static void Frame() { Engine.Frame(); }
		public static void RunFrames(int n) { for (int i = 0; i < n && Application.isPlaying; i++) Engine.Frame(); }
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Func<Object>> assets = new Dictionary<string, Func<Object>>();
		internal static readonly Dictionary<string, Object> built = new Dictionary<string, Object>();
		internal static bool assetMode, inFrame;
		static List<Component> deferred;
		static readonly List<Co> cos = new List<Co>();
		static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();
		static (string name, AsyncOperation op)? pendingLoad;

		internal class Co
		{
			public MonoBehaviour owner; public string method; public IEnumerator root;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public readonly Coroutine handle = new Coroutine();
			public object wait; public float until; public int frame;
		}

		// Finds a message method by name on the type or its bases, any visibility; argc -1 takes 0 or 1 parameters.
		internal static MethodInfo Find(Type t, string name, int argc)
		{
			if (cache.TryGetValue((t, name, argc), out var m)) return m;
			for (var b = t; b != null && m == null && b != typeof(MonoBehaviour); b = b.BaseType)
				m = b.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && !x.IsGenericMethod && (argc < 0 ? x.GetParameters().Length <= 1 : x.GetParameters().Length == argc));
			return cache[(t, name, argc)] = m;
		}

		internal static bool Send(Component c, string name, object arg, bool withArg)
		{
			var m = Find(c.GetType(), name, -1);
			if (m == null) return false;
			try
			{
				var p = m.GetParameters();
				var r = m.Invoke(c, p.Length == 0 ? null : new[] { withArg ? arg : null });
				if (r is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
			catch (Exception ex) { Debug.LogException(ex); }
			return true;
		}

		internal static void Added(Component c)
		{
			if (c.go.asset) return;
			if (deferred != null) deferred.Add(c);
			else if (c.go.activeInHierarchy) Wake(c);
		}
		static void Wake(Component c)
		{
			if (!(c is Behaviour b) || b.awoken || b.dead) return;
			b.awoken = true;
			Send(b, "Awake", null, false);
			if (b.enabled && !b.dead && b.go.activeInHierarchy) Send(b, "OnEnable", null, false);
		}
		internal static void Activate(GameObject g)
		{
			if (g.asset || deferred != null) return;
			foreach (var c in g.comps.OfType<Behaviour>().ToList())
				if (!c.awoken) Wake(c); else if (c.enabled && !c.dead) Send(c, "OnEnable", null, false);
		}
		internal static void Deactivate(GameObject g)
		{
			foreach (var c in g.comps.OfType<Behaviour>().ToList())
				if (c.awoken && c.enabled && !c.dead) Send(c, "OnDisable", null, false);
			Stop(x => x.owner.go == g);
		}

		internal static void DestroyNow(Object o)
		{
			if ((object)o == null || o.dead) return;
			if (o is GameObject g)
			{
				foreach (var c in g.transform.children.ToList()) DestroyNow(c.gameObject);
				var active = g.activeInHierarchy;
				foreach (var c in g.comps.ToList()) Kill(c, active);
				g.transform.parent?.children.Remove(g.transform);
				objects.Remove(g);
				g.dead = true;
			}
			else if (o is Transform t) DestroyNow(t.go);
			else if (o is Component c) { Kill(c, c.go.activeInHierarchy); c.go.comps.Remove(c); }
			else o.dead = true;
		}
		static void Kill(Component c, bool active)
		{
			if (c is Behaviour b && b.awoken && !b.dead)
			{
				if (active && b.enabled) Send(b, "OnDisable", null, false);
				Send(b, "OnDestroy", null, false);
			}
			c.dead = true;
			Stop(x => x.owner == c);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (routine == null) return null;
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Co { owner = owner, method = method, root = routine };
			co.stack.Push(routine);
			cos.Add(co);
			Step(co);
			return co.handle;
		}
		internal static void Stop(Func<Co, bool> which)
		{
			foreach (var co in cos.Where(which).ToList()) { co.stack.Clear(); cos.Remove(co); }
		}
		static void Step(Co co)
		{
			while (co.stack.Count > 0)
			{
				var e = co.stack.Peek();
				bool more;
				try { more = e.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); co.stack.Clear(); break; }
				if (!cos.Contains(co)) return;
				if (!more) { co.stack.Pop(); continue; }
				var y = e.Current;
				if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
				co.wait = y; co.frame = Time.frameCount;
				if (y is WaitForSeconds w) co.until = Time.time + w.seconds;
				return;
			}
			co.handle.done = true;
			cos.Remove(co);
			foreach (var w in cos.Where(x => x.wait == co.handle).ToList()) Step(w);
		}
		static bool Ready(Co co, bool endOfFrame)
		{
			switch (co.wait)
			{
				case WaitForEndOfFrame _: return endOfFrame;
				case WaitForSeconds _: return !endOfFrame && Time.time >= co.until;
				case Coroutine c: return !endOfFrame && c.done;
				case AsyncOperation a: return !endOfFrame && a.isDone && co.frame < Time.frameCount;
				case WWW w: return !endOfFrame && w.isDone && co.frame < Time.frameCount;
				default: return !endOfFrame && co.frame < Time.frameCount;
			}
		}
		static void RunCoroutines(bool endOfFrame)
		{
			foreach (var co in cos.ToList())
				if (cos.Contains(co) && !co.owner.dead && Ready(co, endOfFrame)) Step(co);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToList().SelectMany(g => g.comps.ToList()).OfType<MonoBehaviour>();
		}
		static bool Runs(Behaviour b) { return !b.dead && b.enabled && b.awoken && b.go.activeInHierarchy; }

		/// <summary>
		/// Each frame advances time by the fixed EngineHost.FrameTime, not by real elapsed time as
		/// Unity's deltaTime does. No FixedUpdate or OnGUI message is ever sent in this loop.
		/// </summary>
		internal static void Frame()
		{
			Time.frame++;
			Time.delta = EngineHost.FrameTime;
			Time.now += Time.delta;
			inFrame = true;
			foreach (var b in Live()) if (Runs(b) && !b.started) { b.started = true; Send(b, "Start", null, false); }
			foreach (var a in objects.ToList().SelectMany(g => g.comps.ToList()).OfType<Animation>())
				if (Runs(a)) { if (a.started) a.Advance(Time.delta); else { a.started = true; a.Play(); } }
			foreach (var b in Live()) if (Runs(b) && b.started) Send(b, "Update", null, false);
			RunCoroutines(false);
			foreach (var b in Live()) if (Runs(b) && b.started) Send(b, "LateUpdate", null, false);
			RunCoroutines(true);
			inFrame = false;
			while (pendingDestroy.Count > 0)
			{
				var o = pendingDestroy[0]; pendingDestroy.RemoveAt(0);
				DestroyNow(o);
			}
			if (pendingLoad is var (name, op)) { pendingLoad = null; Load(name, op); }
		}

		internal static AsyncOperation RequestLoad(string name)
		{
			var op = new AsyncOperation();
			if (inFrame || pendingLoad != null) pendingLoad = (name, op); else Load(name, op);
			return op;
		}
		static void Load(string name, AsyncOperation op)
		{
			// The operation counts as done at once, before the scene is even built. Unity's
			// asynchronous loads instead progress over frames.
			op.done = true;
			if (!scenes.TryGetValue(name, out var build))
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (var g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) DestroyNow(g);
			Application.level = name;
			var index = scenes.Keys.ToList().IndexOf(name);
			deferred = new List<Component>();
			try { build(); }
			catch (Exception ex) { Debug.LogException(ex); }
			var added = deferred; deferred = null;
			foreach (var c in added) if (!c.dead && c.go.activeInHierarchy) Wake(c);
			// The index passed to OnLevelWasLoaded is the scene's position among the registered
			// scene names, whereas Unity passes the scene's build-settings index.
			foreach (var b in Live()) if (b.awoken && b.go.activeInHierarchy) Send(b, "OnLevelWasLoaded", index, true);
		}

		internal static Object LoadAsset(string path)
		{
			if (built.TryGetValue(path, out var o) && o) return o;
			if (!assets.TryGetValue(path, out var f)) return null;
			return built[path] = AsAsset(f);
		}

		/// <summary>What make builds is an asset, not in the scene (also inside another asset's making).</summary>
		internal static T AsAsset<T>(Func<T> make)
		{
			var outer = assetMode;
			assetMode = true;
			try { return make(); } finally { assetMode = outer; }
		}

		internal static void Quit()
		{
			foreach (var b in Live()) if (b.awoken) Send(b, "OnApplicationQuit", null, false);
			foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
			Application.playing = false;
		}

		// Copies an object: a GameObject with its children and its components' serialized fields, references inside the copy remapped.
		internal static Object Clone(Object original)
		{
			if (original is Component oc) return ((GameObject)Clone(oc.go)).comps[oc.go.comps.IndexOf(oc)];
			if (!(original is GameObject og))
			{
				// Objects other than GameObjects and components are copied shallowly with
				// MemberwiseClone, so their reference fields such as lists stay shared with the
				// original. Unity's Instantiate copies their serialized data instead.
				var copy = original.Copy();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>();
			var wasDeferred = deferred != null;
			if (!wasDeferred) deferred = new List<Component>();
			var root = Copy(og, map, null);
			root.name = og.name + "(Clone)";
			foreach (var pair in map.ToList())
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, map);
			if (!wasDeferred)
			{
				var added = deferred; deferred = null;
				// A copy's children wake before their parents (a parent's Awake may read what a child's Awake caches); an object's
				// components in their order.
				foreach (var c in added.OrderByDescending(x => Depth(x.go.transform))) if (!c.dead && c.go.activeInHierarchy) Wake(c);
			}
			return root;
		}
		static int Depth(Transform t) { return t.parent == null ? 0 : 1 + Depth(t.parent); }
		static GameObject Copy(GameObject src, Dictionary<object, object> map, Transform parent)
		{
			var g = new GameObject(src.name) { self = src.self, layer = src.layer, tag = src.tag };
			map[src] = g;
			var t = g.transform;
			t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
			map[src.transform] = t;
			if (parent != null) { t.parentRaw = parent; parent.children.Add(t); }
			foreach (var c in src.comps.Skip(1).Where(c => !c.dead))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g; g.comps.Add(n);
				if (n is Behaviour b) b.enabledRaw = ((Behaviour)c).enabled;
				map[c] = n;
				Added(n);
			}
			foreach (var ch in src.transform.children.ToList()) Copy(ch.go, map, t);
			return g;
		}
		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			for (var t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !f.IsPublic && !f.IsDefined(typeof(SerializeField), false) && t.Assembly != typeof(Object).Assembly) continue;
					var v = f.GetValue(src);
					if (Serializable(v)) f.SetValue(dst, CloneValue(v, map));
				}
		}
		static bool Serializable(object v)
		{
			if (v == null || v is Object || v is string || v is Array) return true;
			var t = v.GetType();
			return t.IsPrimitive || t.IsEnum || t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false) || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
		}
		static object CloneValue(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object o) return map != null && map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a)
			{
				var n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(CloneValue(a.GetValue(i), map), i);
				return n;
			}
			if (v is IList l && v.GetType().IsGenericType)
			{
				var n = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in l) n.Add(CloneValue(x, map));
				return n;
			}
			var t = v.GetType();
			var copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			CopyFields(v, copy, map);
			return copy;
		}
	}
}
