// Stand-in for the Unity engine (UnityEngine): a plain C# replacement with the members the game's
// scripts call, plus the host's one call, Scene.Load. Nothing is drawn or played; the order of
// Unity's messages holds: fields set before Awake, Awake before OnEnable, inactive objects awake on
// their first activation, Start once after the scene's Awakes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
	}

	// The host's part: Load loads the scene built so far; the first GameObject made after a load starts a new scene
	public static class Scene {
		internal static List<Transform> roots = new List<Transform>();
		internal static bool loaded;

		public static void Load() {
			loaded = true;
			Wake(roots.SelectMany(root => root.gameObject.ActiveTree()).ToList());
		}

		internal static void Unload() {
			foreach (Transform root in roots.ToArray()) root.gameObject.SetActive(false);
			roots.Clear();
			loaded = false;
		}

		// Awake (on the first activation) and OnEnable on each component, then Start once on each
		internal static void Wake(List<GameObject> objects) {
			foreach (GameObject go in objects)
				foreach (Component c in go.components.ToArray()) {
					if (!c.awoken) { c.awoken = true; c.Send("Awake"); }
					c.Send("OnEnable");
				}
			foreach (GameObject go in objects)
				foreach (Component c in go.components.ToArray())
					if (!c.started) { c.started = true; c.Send("Start"); }
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) : this(name, null, Scene.loaded) { }

		GameObject(string name, Transform parent, bool newScene) {
			if (newScene) Scene.Unload();
			this.name = name;
			transform = new Transform(this, parent);
		}

		// By name, or by its path from the root ("/Root/Child/..."); active objects only
		public static GameObject Find(string name) {
			if (!name.StartsWith("/")) return Scene.roots.SelectMany(root => root.gameObject.ActiveTree()).FirstOrDefault(go => go.name == name);
			GameObject found = null;
			IEnumerable<Transform> level = Scene.roots;
			foreach (string part in name.Substring(1).Split('/')) {
				found = level.Select(t => t.gameObject).FirstOrDefault(go => go.name == part);
				if (found == null) return null;
				level = found.transform.children;
			}
			return found.activeInHierarchy ? found : null;
		}

		public void SetActive(bool value) {
			if (activeSelf == value) return;
			List<GameObject> wasActive = value ? null : ActiveTree();
			activeSelf = value;
			if (!Scene.loaded) return;
			if (value) Scene.Wake(ActiveTree());
			else SendToAll(wasActive, "OnDisable");
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.m_Type0.IsInstanceOfType)) AddComponent(required.m_Type0);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		// This object's and its children's, inactive ones too, in hierarchy order
		public T[] GetComponentsInChildren<T>() => Tree().SelectMany(go => go.components).OfType<T>().ToArray();

		public void BroadcastMessage(string methodName, object value = null) => SendToAll(ActiveTree(), methodName, value);

		static void SendToAll(List<GameObject> objects, string methodName, object value = null) {
			foreach (GameObject go in objects) foreach (Component c in go.components.ToArray()) c.Send(methodName, value);
		}

		IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.SelectMany(child => child.gameObject.Tree()));
		internal List<GameObject> ActiveTree() => Tree().Where(go => go.activeInHierarchy).ToList();

		internal GameObject Clone(Transform parent) {
			GameObject clone = new GameObject(name, parent, false) { activeSelf = activeSelf };
			clone.transform.localPosition = transform.localPosition;
			foreach (Component c in components) clone.components.Add(c.CloneTo(clone));
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Clone(clone.transform);
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool awoken, started;

		// A Unity message: calls the component's method of that name, where it has one
		internal void Send(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}

		internal Component CloneTo(GameObject go) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = go;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition { get; set; }

		internal Transform(GameObject go, Transform parent) {
			gameObject = go;
			this.parent = parent;
		}

		public Transform parent {
			get { return _parent; }
			set { Siblings().Remove(this); _parent = value; Siblings().Add(this); }
		}

		List<Transform> Siblings() => _parent == null ? Scene.roots : _parent.children;
		internal void Detach() { Siblings().Remove(this); _parent = null; }
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		// Runs the coroutine through at once: the stand-in's WWW is done when it is made
		public void StartCoroutine(IEnumerator routine) {
			while (routine.MoveNext()) if (routine.Current is IEnumerator inner) StartCoroutine(inner);
		}

		// Nothing to stop: each coroutine has run through when it was started
		public void StopAllCoroutines() { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		// The build's output folder, which holds Resources and StreamingAssets
		public static string dataPath => Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);
		public static string streamingAssetsPath => dataPath + "/StreamingAssets";
		static string persistent;
		public static string persistentDataPath {
			get { return Directory.CreateDirectory(persistent ?? dataPath + "/PersistentData").FullName; }
			set { persistent = value; }
		}
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time {
		public static float realtimeSinceStartup => (float)(DateTime.Now - System.Diagnostics.Process.GetCurrentProcess().StartTime).TotalSeconds;
	}

	public class WWWForm {
		internal Dictionary<string, string> fields = new Dictionary<string, string>();
		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
	}

	// Done when made: a path or file:// URL is read from disk; http goes through HttpClient and the http_proxy setting
	public class WWW {
		readonly string url;
		public byte[] bytes { get; } = new byte[0];
		public string error { get; }
		public bool isDone => true;
		public string text => Encoding.UTF8.GetString(bytes);
		public Texture2D texture => new Texture2D { name = url };

		public WWW(string url, WWWForm form = null) {
			this.url = url;
			try {
				if (!url.StartsWith("http")) {
					bytes = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url);
					return;
				}
				using HttpClient client = new HttpClient(new HttpClientHandler { Proxy = new WebProxy(Environment.GetEnvironmentVariable("http_proxy")) });
				HttpResponseMessage response = (form == null ? client.GetAsync(url) : client.PostAsync(url, new FormUrlEncodedContent(form.fields))).Result;
				bytes = response.Content.ReadAsByteArrayAsync().Result;
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}

	public static class Resources {
		// An asset named by its path: a file under dataPath/Resources whose path without extension matches, else null
		public static Object Load(string path, Type systemTypeInstance) {
			string folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || Directory.GetFiles(folder, Path.GetFileName(path) + ".*").Length == 0) return null;
			Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public class Font : Object { }
	public class Material : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip) { Debug.Log("AudioSource on " + gameObject.name + " plays " + clip.name); }
	}

	// Kept in a file in the persistent folder, a key=value line each
	public static class PlayerPrefs {
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, string> Read() => !File.Exists(FilePath) ? new Dictionary<string, string>()
			: File.ReadAllLines(FilePath).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);

		public static string GetString(string key, string defaultValue = "") => Read().TryGetValue(key, out string value) ? value : defaultValue;

		public static void SetString(string key, string value) {
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static int GetInt(string key, int defaultValue = 0) => int.Parse(GetString(key, defaultValue.ToString()));
		public static void SetInt(string key, int value) => SetString(key, value.ToString());
	}
}
