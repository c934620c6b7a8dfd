// Stands in for the engine's runtime services: Time, Debug, Application, Resources, PlayerPrefs, Screen, Input, device info, WWW, Android bridge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		internal static int frame;
		internal static float now, delta;
		static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		public static float time { get { return now; } }
		public static float deltaTime { get { return delta; } }
		public static int frameCount { get { return frame; } }
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}

	public static class Debug
	{
		static bool inCallback;
		public static bool isDebugBuild { get { return false; } }
		public static void Log(object message) { Write(LogType.Log, message, null); }
		public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
		public static void LogError(object message) { Write(LogType.Error, message, null); }
		/// <summary>
		/// The context object is ignored here. Unity uses it to link the message to that object.
		/// </summary>
		public static void LogError(object message, Object context) { Write(LogType.Error, message, null); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
		public static void LogException(Exception e) { Write(LogType.Exception, e.GetType().FullName + ": " + e.Message, e.StackTrace ?? ""); }
		public static void Assert(bool condition) { Assert(condition, "Assertion failed"); }
		public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message, null); }

		static void Write(LogType type, object message, string trace)
		{
			var text = message == null ? "Null" : message.ToString();
			(type == LogType.Log ? Console.Out : Console.Error).WriteLine(type == LogType.Log ? text : "[" + type + "] " + text);
			var h = Application.handlers;
			if (h == null || inCallback) return;
			inCallback = true;
			try { h(text, trace ?? new System.Diagnostics.StackTrace(2).ToString(), type); }
			catch (Exception e) { Console.Error.WriteLine("[Exception] " + e); }
			finally { inCallback = false; }
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback handlers;
		internal static string level = "";
		internal static bool playing = true;
		public static event LogCallback logMessageReceived { add { handlers += value; } remove { handlers -= value; } }
		public static string loadedLevelName { get { return level; } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestLoad(name); }
		/// <summary>
		/// Fixed values: the platform is always Android, the language always Japanese and isEditor
		/// always false, where Unity reports the real runtime.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isPlaying { get { return playing; } }
		public static bool isEditor { get { return false; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.Japanese; } }
		public static int targetFrameRate { get; set; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); EngineHost.OpenedURL = url; }
		public static void Quit() { Engine.Quit(); }
		public static string persistentDataPath { get { Directory.CreateDirectory(EngineHost.DataPath); return EngineHost.DataPath; } }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			var o = Engine.LoadAsset(path);
			if (o) return o;
			var full = Path.Combine(EngineHost.ResourcesRoot, path);
			var dir = Path.GetDirectoryName(full);
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
			if (file == null) return null;
			// A file whose name matches, with any extension, becomes a TextAsset of its raw bytes.
			// Unity returns the asset as its imported type, such as a texture or audio clip.
			Engine.assets[path] = () => new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
			return Engine.LoadAsset(path);
		}
		public static Object Load(string path, Type type) { var o = Load(path); return type.IsInstanceOfType(o) ? o : null; }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		/// <summary>
		/// Loads at once and is already done when returned, whereas Unity's LoadAsync finishes over
		/// later frames.
		/// </summary>
		public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { obj = Load(path), done = true }; }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest { obj = Load(path, typeof(T)), done = true }; }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true }; }
	}

	public static class PlayerPrefs
	{
		static string File { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
		static Dictionary<string, string> Read()
		{
			return System.IO.File.Exists(File) ? System.IO.File.ReadAllLines(File).Select(l => l.Split('\t'))
				.ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1])) : new Dictionary<string, string>();
		}
		public static string GetString(string key) { return Read().TryGetValue(key, out var v) ? v : ""; }
		public static void DeleteKey(string key) { Write(key, null); }
		// Sets a key (the host's launch link, EngineHost.Launch); null deletes it.
		internal static void Write(string key, string value)
		{
			var d = Read();
			if (value != null) d[key] = value;
			else if (!d.Remove(key)) return;
			System.IO.File.WriteAllLines(File, d.Select(p => Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value)));
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, not the real screen or window size as in Unity.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; }
	}
	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Input
	{
		/// <summary>
		/// No input is read: every key query gives false and every axis gives 0, unlike Unity.
		/// </summary>
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static float GetAxis(string axisName) { return 0; }
		public static IMECompositionMode imeCompositionMode { get; set; }
		public static Vector2 compositionCursorPos { get; set; }
		public static string compositionString { get { return ""; } }
	}

	public class TouchScreenKeyboard
	{
		bool _active = true;
		public string text { get; set; }
		public bool active { get { return _active; } set { _active = value; } }
		public bool done { get { return !_active; } }
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline)
		{
			// The keyboard type, autocorrection and multiline are ignored and no keyboard appears.
			// The text stays as given until the caller changes it.
			return new TouchScreenKeyboard { text = text };
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in device"; } }
		public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
		public static DeviceType deviceType { get { return DeviceType.Handheld; } }
		public static string graphicsDeviceName { get { return "None"; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
	}

	public static class RenderSettings
	{
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300;
	}

	// Nothing is simulated: no ray hits anything.
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) { hit = default(RaycastHit); return false; }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask) { hit = default(RaycastHit); return false; }
	}

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { EngineHost.PlayedMovie = path; return true; }
	}
	/// <summary>
	/// GUI, GUILayout and GL draw nothing in this stub.
	/// </summary>
	public static class GUI { public static void DrawTexture(Rect position, Texture image) { } }
	public static class GUILayout { public static void Label(string text) { } }
	public static class Caching { public static bool CleanCache() { return true; } }
	public static class GL
	{
		public const int QUADS = 7;
		public static void Begin(int mode) { }
		public static void End() { }
		public static void Vertex3(float x, float y, float z) { }
		public static void Color(Color c) { }
		public static void PushMatrix() { }
		public static void PopMatrix() { }
	}

	/// <summary>Fetches a URL (http(s) or file) in the background.</summary>
	public class WWW : IDisposable
	{
		static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient();
		readonly Task<byte[]> fetch;
		Texture2D tex;
		public WWW(string url)
		{
			fetch = url.StartsWith("file://") ? Task.Run(() => File.ReadAllBytes(new Uri(url).LocalPath)) : Task.Run(() => http.GetByteArrayAsync(url));
		}
		internal bool isDone { get { return fetch.IsCompleted; } }
		public string error { get { return !fetch.IsCompleted ? null : fetch.IsFaulted ? fetch.Exception.GetBaseException().Message : fetch.IsCanceled ? "canceled" : null; } }
		public string text { get { return isDone && error == null ? Encoding.UTF8.GetString(fetch.Result) : ""; } }
		public Texture2D texture { get { return tex ?? (tex = new Texture2D(8, 8, TextureFormat.ARGB32, false)); } }
		public void Dispose() { }
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	/// <summary>Reaches a device stand-in by its Java class name: the .NET class named as the name's last part.</summary>
	public class AndroidJavaObject : IDisposable
	{
		internal readonly object target;
		internal readonly Type type;
		internal AndroidJavaObject(object target, Type type) { this.target = target; this.type = type; }

		object Invoke(object on, string name, object[] args)
		{
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (on == null ? BindingFlags.Static : BindingFlags.Instance);
			var m = type.GetMethods(flags).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
			if (m == null) throw new Exception("java.lang.NoSuchMethodError: " + name);
			try { return m.Invoke(on, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}
		static T Wrap<T>(object r)
		{
			if (typeof(T) == typeof(AndroidJavaObject) && r != null && !(r is AndroidJavaObject)) return (T)(object)new AndroidJavaObject(r, r.GetType());
			return (T)r;
		}
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Wrap<ReturnType>(Invoke(target, methodName, args)); }
		public void Call(string methodName, params object[] args) { Invoke(target, methodName, args); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Wrap<ReturnType>(Invoke(null, methodName, args)); }
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			var f = type.GetField(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
			var p = f == null ? type.GetProperty(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static) : null;
			if (f == null && p == null) throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
			return Wrap<FieldType>(f != null ? f.GetValue(null) : p.GetValue(null));
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(null, Lookup(className)) { }
		static Type Lookup(string className)
		{
			var simple = className.Substring(className.LastIndexOf('.') + 1);
			var seen = new HashSet<string>();
			var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			while (queue.Count > 0)
			{
				var a = queue.Dequeue();
				if (!seen.Add(a.FullName)) continue;
				var t = a.GetType(simple, false);
				if (t != null) return t;
				foreach (var r in a.GetReferencedAssemblies())
					if (!seen.Contains(r.FullName) && !r.Name.StartsWith("System") && !r.Name.StartsWith("Microsoft"))
						try { queue.Enqueue(Assembly.Load(r)); } catch (Exception) { }
			}
			throw new Exception("java.lang.ClassNotFoundException: " + className);
		}
	}
}
