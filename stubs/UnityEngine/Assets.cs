// Stands in for the engine's rendering, audio, animation, physics and asset types: state holders only, nothing is drawn, heard or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class Collider : Component { public bool enabled { get; set; } = true; }
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }
	}
	public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; }

	public class Renderer : Component
	{
		Material[] mats;
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public Material material { get { return materials[0]; } set { mats = new[] { value }; } }
		public Material sharedMaterial { get { return materials[0]; } }
		public Material[] materials { get { return mats ?? (mats = new[] { new Material(Shader.Find("Standard")) }); } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class MeshFilter : Component { public Mesh mesh { get; set; } }

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				var all = Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.comps).OfType<Camera>().Where(c => c.enabled).ToList();
				return all.FirstOrDefault(c => c.go.tag == "MainCamera") ?? all.FirstOrDefault();
			}
		}
		internal float fieldOfView = 60, nearClipPlane = 0.3f;
		public float farClipPlane { get; set; } = 1000;
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				var inv = Quaternion.Inverse(transform.rotation);
				Vector3 r = inv * Vector3.right, u = inv * Vector3.up, f = inv * Vector3.forward, t = -(inv * transform.position);
				return new Matrix4x4 { m00 = r.x, m10 = r.y, m20 = -r.z, m01 = u.x, m11 = u.y, m21 = -u.z, m02 = f.x, m12 = f.y, m22 = -f.z, m03 = t.x, m13 = t.y, m23 = -t.z, m33 = 1 };
			}
		}
		public Matrix4x4 projectionMatrix
		{
			get
			{
				float f = 1 / (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), n = nearClipPlane, far = farClipPlane;
				return new Matrix4x4 { m00 = f * Screen.height / Screen.width, m11 = f, m22 = -(far + n) / (far - n), m23 = -2 * far * n / (far - n), m32 = -1 };
			}
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var c = worldToCameraMatrix.MultiplyPoint(p);
			var m = projectionMatrix;
			var w = -c.z;
			if (w == 0) w = 1e-6f;
			return new Vector3((m.m00 * c.x / w + 1) / 2 * Screen.width, (m.m11 * c.y / w + 1) / 2 * Screen.height, w);
		}
		public Vector3 WorldToViewportPoint(Vector3 p) { var s = WorldToScreenPoint(p); return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z); }
		// inverse of WorldToViewportPoint: z is the distance in front of the camera
		public Vector3 ViewportToWorldPoint(Vector3 v) { var m = projectionMatrix; return transform.position + transform.rotation * new Vector3((2 * v.x - 1) * v.z / m.m00, (2 * v.y - 1) * v.z / m.m11, v.z); }
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		public float pitch { get; set; } = 1;
		public bool loop { get; set; }
		public float minDistance { get; set; } = 1;
		public float maxDistance { get; set; } = 500;
		public float spatialBlend { get; set; }
		public float dopplerLevel { get; set; } = 1;
		public bool playOnAwake { get; set; } = true;
		public AudioRolloffMode rolloffMode { get; set; }
		// Silent clips have no length: only a looping one keeps playing.
		public bool isPlaying { get { return playing && loop && clip != null; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}
	public class AudioListener : Behaviour { }
	public class AudioClip : Object { }

	// Clips are placeholders, with no length unless given one: a state reached by name exists, and plays out at once, raising its
	// events; its time runs on with the frames. The first clip plays by itself before the first frame's Update (play automatically).
	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> states = new List<AnimationState>();
		internal bool started;
		public AnimationCullingType cullingType { get; set; }
		public AnimationState this[string name]
		{
			get
			{
				var s = states.FirstOrDefault(x => x.name == name);
				if (s == null) states.Add(s = new AnimationState(name));
				return s;
			}
		}
		public bool isPlaying { get { return false; } }
		public bool IsPlaying(string name) { return false; }
		public bool Play() { return states.Count > 0 && Play(states[0].name); }
		// Raises the clip's events in time order (sent to this object's scripts, as the engine does); a silent clip ends at once.
		public bool Play(string name)
		{
			var s = this[name];
			s.time = 0;
			if (enabled && gameObject.activeInHierarchy)
				foreach (var e in s.clip.events.OrderBy(e => e.time).ToList()) { e.animationState = s; gameObject.SendMessage(e.functionName, e, SendMessageOptions.DontRequireReceiver); }
			return true;
		}
		public void Blend(string name, float targetWeight) { this[name].weight = targetWeight; }
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void Rewind() { foreach (var s in states) s.time = 0; }
		internal void Advance(float delta) { foreach (var s in states) s.time += delta * s.speed; }
		public void Stop() { Rewind(); }
		public IEnumerator GetEnumerator() { return states.ToList().GetEnumerator(); }
	}
	public class TrackedReference { }
	public class AnimationState : TrackedReference
	{
		internal AnimationState(string name) { this.name = name; clip = new AnimationClip { name = name }; }
		public string name { get; private set; }
		public AnimationClip clip { get; private set; }
		public float time { get; set; }
		public float length { get { return clip.length; } }
		public float normalizedTime { get { return length == 0 ? 1 : time / length; } set { time = value * length; } }
		public float speed { get; set; } = 1;
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; } = WrapMode.Default;
	}
	public class AnimationClip : Object
	{
		/// <summary>Seconds; a placeholder clip has none, a test's model may give its clips one.</summary>
		public float length { get; set; }
		public readonly List<AnimationEvent> events = new List<AnimationEvent>();
		public void AddEvent(AnimationEvent evt) { events.Add(evt); }
	}
	public class AnimationEvent
	{
		public AnimationState animationState { get; internal set; }
		public string stringParameter { get; set; }
		public string functionName { get; set; }
		public float time { get; set; }
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}
	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(string contents) { shader = Shader.Find(contents); }
		public Shader shader { get; set; }
		public Texture mainTexture { get { return props.TryGetValue("_MainTex", out var t) ? (Texture)t : null; } set { props["_MainTex"] = value; } }
		public bool HasProperty(string name) { return props.ContainsKey(name) || name == "_MainTex" || name == "_Color"; }
		public void SetVector(string name, Vector4 v) { props[name] = v; }
		public void SetTexture(string name, Texture t) { props[name] = t; }
		public void SetColor(string name, Color c) { props[name] = c; }
		public bool SetPass(int pass) { return true; }
	}
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}
	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; pixels = new Color[width * height]; }
		public static Texture2D blackTexture { get { var t = new Texture2D(4, 4, TextureFormat.ARGB32, false); for (int i = 0; i < 16; i++) t.pixels[i] = Color.black; return t; } }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
		public void Apply() { }
	}
	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; }
		public Vector2[] uv { get; set; }
		public Vector2[] uv2 { get; set; }
		public Color[] colors { get; set; }
		public int[] triangles { get; set; }
		public void Clear() { vertices = null; uv = uv2 = null; colors = null; triangles = null; }
	}
	public class TextAsset : Object
	{
		readonly byte[] data;
		internal TextAsset(byte[] data) { this.data = data; }
		public byte[] bytes { get { return data; } }
		public string text { get { return new UTF8Encoding(false).GetString(data).TrimStart('\uFEFF'); } }
	}
	public class AssetBundle : Object
	{
		readonly Dictionary<string, Object> contents = new Dictionary<string, Object>();
		public Object mainAsset { get { return contents.Values.FirstOrDefault(); } }
		public string[] GetAllAssetNames() { return contents.Keys.ToArray(); }
		public Object LoadAsset(string name) { return contents.TryGetValue(name, out var o) ? o : null; }
		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name) as T; }
		public Object LoadAsset(string name, Type type) { var o = LoadAsset(name); return o != null && type.IsInstanceOfType(o) ? o : null; }
		public bool Contains(string name) { return contents.ContainsKey(name); }
		// Loads at once: the request is done when returned.
		public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest { done = true, obj = LoadAsset(name, type) }; }
		public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }
		public void Unload(bool unloadAllLoadedObjects) { if (unloadAllLoadedObjects) foreach (var o in contents.Values) Object.DestroyImmediate(o); contents.Clear(); }
		public Object[] LoadAllAssets() { return contents.Values.ToArray(); }
		public T[] LoadAllAssets<T>() where T : Object { return contents.Values.OfType<T>().ToArray(); }

		// Serialized fields as the engine reads them: numbers, strings, arrays, [Serializable] classes by field name,
		// a Rect (x, y, width, height), a texture by its size.
		static object ReadFields(System.Text.Json.JsonElement j, object o)
		{
			foreach (var p in j.EnumerateObject())
			{
				var f = o.GetType().GetField(p.Name);
				if (f != null) f.SetValue(o, Read(p.Value, f.FieldType));
			}
			return o;
		}

		static object Read(System.Text.Json.JsonElement j, Type t)
		{
			if (t == typeof(byte[])) return j.GetBytesFromBase64();
			if (t.IsArray)
			{
				var a = Array.CreateInstance(t.GetElementType(), j.GetArrayLength());
				var i = 0;
				foreach (var e in j.EnumerateArray()) a.SetValue(Read(e, t.GetElementType()), i++);
				return a;
			}
			if (t == typeof(Texture2D)) return new Texture2D(j.GetProperty("width").GetInt32(), j.GetProperty("height").GetInt32(), TextureFormat.ARGB32, false);
			if (t == typeof(Rect)) return new Rect(j.GetProperty("x").GetSingle(), j.GetProperty("y").GetSingle(), j.GetProperty("width").GetSingle(), j.GetProperty("height").GetSingle());
			if (t == typeof(string)) return j.GetString();
			if (t.IsPrimitive) return Convert.ChangeType(j.GetDouble(), t);
			return ReadFields(j, Activator.CreateInstance(t, true));
		}

		/// <summary>A model as a bundle holds it ("<name>.GameObject"): an object (not in the scene, as an asset) with a child
		/// transform for each line's path, e.g. "Root_T/Root_S/HIP".</summary>
		static GameObject Prefab(string name, string paths)
		{
			return Engine.AsAsset(() =>
			{
				var g = new GameObject(name);
				foreach (var path in paths.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
				{
					var t = g.transform;
					foreach (var n in path.Split('/')) t = t.Find(n) ?? new GameObject(n) { transform = { parent = t } }.transform;
				}
				return g;
			});
		}

		/// <summary>
		/// Stand-in format: a bundle is a folder, each file in it one asset named by the file name
		/// without its extension. A file whose extension names a ScriptableObject type
		/// (e.g. "header.CSerializableScript") becomes that object with its byte[] field holding the
		/// file; "<name>.GameObject" a model (see Prefab); any other file becomes a TextAsset. Null when the folder does not exist.
		/// </summary>
		public static AssetBundle LoadFromFile(string path)
		{
			if (!System.IO.Directory.Exists(path)) return null;
			var bundle = new AssetBundle { name = System.IO.Path.GetFileName(path) };
			foreach (var file in System.IO.Directory.GetFiles(path).OrderBy(f => f, StringComparer.Ordinal))
			{
				var name = System.IO.Path.GetFileNameWithoutExtension(file);
				var ext = System.IO.Path.GetExtension(file).TrimStart('.');
				var bytes = System.IO.File.ReadAllBytes(file);
				var type = ext.Length == 0 ? null : AppDomain.CurrentDomain.GetAssemblies()
					.Select(a => { try { return a.GetTypes().FirstOrDefault(t => t.Name == ext && typeof(ScriptableObject).IsAssignableFrom(t)); } catch (Exception) { return null; } })
					.FirstOrDefault(t => t != null);
				Object asset;
				if (type != null)
				{
					asset = (Object)Activator.CreateInstance(type, true);
					var field = type.GetFields().FirstOrDefault(f => f.FieldType == typeof(byte[]));
					// A JSON file holds the object's serialized fields; any other file is its byte[] field.
					if (bytes.Length > 0 && bytes[0] == '{') ReadFields(System.Text.Json.JsonDocument.Parse(bytes).RootElement, asset);
					else if (field != null) field.SetValue(asset, bytes);
					// As the engine deserializes: a serialized array is never null, at least empty.
					foreach (var f in type.GetFields().Where(f => f.FieldType.IsArray && f.GetValue(asset) == null))
						f.SetValue(asset, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				}
				else if (ext == "GameObject") asset = Prefab(name, System.Text.Encoding.UTF8.GetString(bytes));
				else asset = new TextAsset(bytes);
				asset.name = name;
				bundle.contents[name] = asset;
			}
			return bundle;
		}
	}
}
