// Stand-in for the Unity engine (UnityEngine), not a rebuild of it: the object model, lifecycle,
// frame step, Destroy, Instantiate, Find, SendMessage, Transform, Animation, Resources, PlayerPrefs,
// Screen, Input, Time and Application, as far as the app's scripts and the player call them.
// Nothing is rendered; Engine is the host's side that player/ drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy(Object obj)
		{
			if ((object)obj != null) Engine.pendingDestroy.Add(obj);
		}

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool asset;
		Transform mTransform;
		public bool activeSelf { get; private set; } = true;

		internal GameObject(string name, Transform parent, bool asset)
		{
			this.name = name;
			this.asset = asset || (parent != null && parent.gameObject.asset);
			mTransform = new Transform();
			mTransform.gameObject = this;
			components.Add(mTransform);
			if (parent != null) mTransform.parent = parent;
			else if (!this.asset) Engine.roots.Add(this);
		}

		public Transform transform { get { return mTransform; } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null ? !asset : transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			var subtree = Subtree().ToList();
			var before = subtree.Select(g => g.activeInHierarchy).ToList();
			activeSelf = value;
			if (!Engine.loaded) return;
			for (int i = 0; i < subtree.Count; i++)
			{
				bool now = subtree[i].activeInHierarchy;
				if (now == before[i]) continue;
				foreach (var mb in subtree[i].components.OfType<MonoBehaviour>().ToList())
				{
					if (now) Engine.Enable(mb);
					else if (mb.enabled) Engine.Call(mb, "OnDisable");
				}
			}
		}

		internal IEnumerable<GameObject> Subtree()
		{
			yield return this;
			foreach (var c in transform.children.ToList())
				foreach (var g in c.gameObject.Subtree()) yield return g;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && !asset)
			{
				Engine.behaviours.Add(mb);
				if (Engine.loaded && activeInHierarchy) Engine.Enable(mb);
			}
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			return components.FirstOrDefault(c => !c.destroyed && c is T) as T;
		}

		public T[] GetComponentsInChildren<T>() where T : class
		{
			return Subtree().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.Where(c => !c.destroyed).OfType<T>()).ToArray();
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		/// <summary>Calls the method by name on every component; one argument may go to a method that takes none.</summary>
		public void SendMessage(string method, object arg = null)
		{
			// A method that no component has is passed over silently, while Unity's SendMessage
			// requires a receiver by default and logs an error when none is found.
			foreach (var c in components.ToList()) Engine.Call(c, method, arg);
		}

		public static GameObject Find(string path)
		{
			var parts = path.Split('/');
			foreach (var root in Engine.roots.ToList())
				foreach (var g in root.Subtree())
				{
					if (!g.activeInHierarchy || g.name != parts[0]) continue;
					var t = g.transform;
					for (int i = 1; i < parts.Length && t != null; i++)
						t = t.children.FirstOrDefault(c => c.gameObject.activeInHierarchy && c.name == parts[i]);
					if (t != null) return t.gameObject;
				}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;
		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				if (mEnabled == value) return;
				mEnabled = value;
				if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
					Engine.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform mParent;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get; set; }

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null) mParent.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				mParent = value;
				if (value != null) value.children.Add(this);
				else if (!gameObject.asset) Engine.roots.Add(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			// Only the parent's position is added, and parent rotation and scale are ignored;
			// Unity transforms the local position by both.
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		public Quaternion rotation
		{
			// Rotations combine by adding Euler angles, which in general differs from Unity's
			// quaternion product, though the two agree for turns about one shared axis.
			get { return mParent == null ? localRotation : new Quaternion(mParent.rotation.euler + localRotation.euler); }
			set { localRotation = mParent == null ? value : new Quaternion(value.euler - mParent.rotation.euler); }
		}

		public Vector3 eulerAngles
		{
			get { var e = rotation.euler; return new Vector3(Wrap(e.x), Wrap(e.y), Wrap(e.z)); }
		}

		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }
	}

	/// <summary>Holds Euler angles, which is all the scripts and the tweens use of a rotation.</summary>
	public struct Quaternion
	{
		public Vector3 euler;
		public Quaternion(Vector3 euler) { this.euler = euler; }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion(new Vector3(x, y, z)); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public Vector2 normalized
		{
			get { float m = (float)Math.Sqrt(x * x + y * y); return m > 0 ? new Vector2(x / m, y / m) : new Vector2(0, 0); }
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public static bool operator ==(Color p, Color q) { return p.r == q.r && p.g == q.g && p.b == q.b && p.a == q.a; }
		public static bool operator !=(Color p, Color q) { return !(p == q); }
		public override string ToString()
		{
			return this == white ? "white" : string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { t = Math.Clamp(t, 0f, 1f); return a + (b - a) * t; }
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// This is a fixed sixtieth of a second every frame, while Unity measures the real time
		/// between frames.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public enum ScreenOrientation { Portrait, AutoRotation }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp }
	public enum iPhoneGeneration { iPhone4S, iPhone5S }

	public static class Screen
	{
		public static int width = 1080, height = 1920;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	public static class Input
	{
		public static DeviceOrientation deviceOrientation = DeviceOrientation.Portrait;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string lastURL;

		public static string persistentDataPath
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fysio");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void OpenURL(string url)
		{
			// The URL is only recorded and printed, while Unity hands it to the platform to open.
			lastURL = url;
			Console.WriteLine("open URL " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and only ints are kept, while Unity's PlayerPrefs also store
		/// floats and strings and keep them between runs.
		/// </summary>
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteKey(string key) { ints.Remove(key); }
	}

	public static class Resources
	{
		/// <summary>An AnimationClip when Resources/&lt;path&gt;.anim lies beside the app, else null.</summary>
		public static Object Load(string path)
		{
			// Only animation clips are found, and only by the presence of a .anim file; Unity's
			// Resources.Load returns any asset type stored under that path.
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".anim");
			return File.Exists(file) ? new AnimationClip { name = Path.GetFileName(path) } : null;
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class GUI
	{
		/// <summary>
		/// This always returns false and draws nothing, while Unity draws the button and returns
		/// true on the frame it is clicked.
		/// </summary>
		public static bool Button(Rect position, string text) { return false; }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}

	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		internal Dictionary<string, AnimationClip> states = new Dictionary<string, AnimationClip>();
		public string playing { get; private set; }

		public void AddClip(AnimationClip clip, string newName) { states[newName] = clip; }

		public void RemoveClip(AnimationClip clip)
		{
			foreach (var key in states.Where(s => s.Value == clip).Select(s => s.Key).ToList())
			{
				states.Remove(key);
				if (playing == key) playing = null;
			}
		}

		public void CrossFade(string animation)
		{
			// The switch is instant and an unknown name is ignored, and playing stays set until
			// another CrossFade or RemoveClip. Unity blends over 0.3 seconds by default, and
			// IsPlaying turns false once a non-looping clip ends.
			if (states.ContainsKey(animation)) playing = animation;
		}

		public bool IsPlaying(string animation) { return playing == animation; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class SphereCollider : Collider { }

	public class LensFlare : Behaviour { }

	public class LineRenderer : Behaviour
	{
		public Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	/// <summary>
	/// The host's side: the scene's objects and behaviours, load, the frame step, calls by name and
	/// Instantiate. player/ builds the scene, then calls Load and Frame.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static bool loaded;
		public static List<string> errors = new List<string>();
		static Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		public static IEnumerable<GameObject> Roots { get { return roots; } }

		/// <summary>Clears the scene and every engine-wide value, for a new start.</summary>
		public static void Reset()
		{
			roots.Clear(); behaviours.Clear(); pendingDestroy.Clear(); errors.Clear();
			loaded = false;
			Time.time = 0;
			PlayerPrefs.ints.Clear();
			Input.deviceOrientation = DeviceOrientation.Portrait;
			Screen.orientation = ScreenOrientation.Portrait;
			Application.lastURL = null;
			Holoville.HOTween.HOTween.tweens.Clear();
			DialogHelper.open = null;
		}

		/// <summary>A prefab: an asset outside the scene, active itself, without lifecycle.</summary>
		public static GameObject Prefab(string name) { return new GameObject(name, null, true); }

		public static GameObject Create(string name, GameObject parent)
		{
			return new GameObject(name, parent == null ? null : parent.transform, false);
		}

		public static void Load()
		{
			loaded = true;
			foreach (var mb in behaviours.ToList())
				if (mb.gameObject.activeInHierarchy) Enable(mb);
			StartPending();
		}

		internal static void Enable(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
			if (mb.enabled) Call(mb, "OnEnable");
		}

		static IEnumerable<MonoBehaviour> Running()
		{
			return behaviours.ToList().Where(b => !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy);
		}

		static void StartPending()
		{
			foreach (var mb in Running())
				if (!mb.started) { mb.started = true; Call(mb, "Start"); }
		}

		public static void Frame()
		{
			StartPending();
			foreach (var mb in Running()) if (mb.started) Call(mb, "Update");
			foreach (var mb in Running()) if (mb.started) Call(mb, "LateUpdate");
			// OnGUI runs once per frame here, while Unity calls it once per GUI event, several
			// times a frame.
			foreach (var mb in Running()) if (mb.started) Call(mb, "OnGUI");
			Holoville.HOTween.HOTween.Step(Time.deltaTime);
			foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
			pendingDestroy.Clear();
			Time.time += Time.deltaTime;
		}

		/// <summary>
		/// No OnDisable or OnDestroy is sent to the behaviours destroyed here, while Unity sends
		/// both.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o is GameObject g)
			{
				foreach (var s in g.Subtree().ToList())
				{
					s.destroyed = true;
					foreach (var c in s.components) c.destroyed = true;
				}
				behaviours.RemoveAll(b => b.destroyed);
				if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
				roots.Remove(g);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour mb) behaviours.Remove(mb);
			}
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (!methods.TryGetValue((type, name), out found))
			{
				var list = new List<MethodInfo>();
				for (var t = type; t != null; t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1));
				methods[(type, name)] = found = list.ToArray();
			}
			return found;
		}

		/// <summary>Calls a method by name, as Unity's messages do. An exception is logged and
		/// rethrown only for a direct call (throwing = true).</summary>
		public static void Call(object target, string name, object arg = null, bool throwing = false)
		{
			var all = Methods(target.GetType(), name);
			var m = all.FirstOrDefault(x => x.GetParameters().Length == 1 && arg != null && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
				?? all.FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				if (throwing) ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				Log(e.InnerException);
			}
		}

		public static void Log(Exception e)
		{
			errors.Add(e.GetType().Name + ": " + e.Message);
			Console.Error.WriteLine(e);
		}

		/// <summary>A full copy of the prefab's hierarchy under parent; fields copied, lists and arrays
		/// copied, references inside the prefab pointed at the copy.</summary>
		public static GameObject Instantiate(GameObject prefab, GameObject parent)
		{
			// MemberwiseClone copies every field, private and non-serialized ones included, while
			// Unity's Instantiate copies only the fields it serializes.
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
			foreach (var g in prefab.Subtree().ToList())
			{
				map[g] = clone.Invoke(g, null);
				foreach (var c in g.components) map[c] = clone.Invoke(c, null);
			}
			foreach (var copy in map.Values.ToList()) Remap(copy, map);
			var root = (GameObject)map[prefab];
			foreach (var g in root.Subtree()) g.asset = false;
			root.transform.parent = parent.transform;
			foreach (var g in root.Subtree())
				foreach (var mb in g.components.OfType<MonoBehaviour>())
				{
					mb.awoken = mb.started = false;
					behaviours.Add(mb);
					if (loaded && g.activeInHierarchy) Enable(mb);
				}
			return root;
		}

		static void Remap(object copy, Dictionary<object, object> map)
		{
			for (var type = copy.GetType(); type != null; type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(copy);
					if (v == null) continue;
					object mapped;
					if (map.TryGetValue(v, out mapped)) f.SetValue(copy, mapped);
					else if (v is Array a)
					{
						var na = (Array)a.Clone();
						for (int i = 0; i < na.Length; i++)
							if (na.GetValue(i) != null && map.TryGetValue(na.GetValue(i), out mapped)) na.SetValue(mapped, i);
						f.SetValue(copy, na);
					}
					else if (v is IList l && v.GetType().IsGenericType)
					{
						var nl = (IList)Activator.CreateInstance(v.GetType());
						foreach (var item in l) nl.Add(item != null && map.TryGetValue(item, out mapped) ? mapped : item);
						f.SetValue(copy, nl);
					}
				}
		}
	}
}
