// Stand-in for the Unity 4 engine (UnityEngine). Unity is not on these machines and is not rebuilt:
// this file holds only the members the game's scripts use, plus the host's entry (Engine) that
// registers scene builders, runs one frame and sets the input. The rules it keeps are those of
// "Engine stand-in" in shared/design.md: object activation and the Awake/OnEnable/Start/Update
// order, methods called by name, Find, Destroy, Instantiate, LoadLevel, PlayerPrefs in a file,
// gravity and trigger contacts, timed sounds, an orthographic camera. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's part: scene builders, one frame at a time, and the input of that frame.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static HashSet<long> touching = new HashSet<long>();
		internal static bool loading;
		internal static string pendingLevel;
		internal static float clock;
		internal static int nextId;
		static float fixedTime;
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static int touches;
		internal static bool mouseDown;
		public const float FrameStep = 1f / 60f, FixedStep = 0.02f;

		public static IEnumerable<GameObject> Objects => objects.ToArray();

		public static void Register(string scene, Action build) { builders[scene] = build; }

		/// <summary>Key K is down for the next frame.</summary>
		public static void Key(string key) { keys.Add(key); }

		/// <summary>Touch count and whether the left mouse button went down, for the next frames.</summary>
		public static void Touch(int count, bool down) { touches = count; mouseDown = down; }

		public static void Frame()
		{
			clock += FrameStep;
			foreach (var c in Live())
			{
				if (!c.started && c.awoken && Enabled(c))
				{
					c.started = true;
					Call(c, "Start");
				}
			}
			fixedTime += FrameStep * Time.timeScale;
			while (fixedTime >= FixedStep - 1e-6f)
			{
				fixedTime -= FixedStep;
				Time.deltaTime = FixedStep;
				foreach (var c in Live()) if (Runs(c)) Call(c, "FixedUpdate");
				Physics();
			}
			Time.deltaTime = FrameStep * Time.timeScale;
			foreach (var c in Live()) if (Runs(c)) Call(c, "Update");
			keys.Clear();
			mouseDown = false;
			if (pendingLevel != null) Load();
		}

		/// <summary>Sends a message with no argument to every component of every object.</summary>
		public static void Broadcast(string method)
		{
			foreach (var c in Live()) Call(c, method);
		}

		static List<Component> Live()
		{
			var list = new List<Component>();
			foreach (var go in objects.ToArray()) if (go.activeInHierarchy) list.AddRange(go.components);
			return list;
		}

		/// <summary>An enabled Behaviour on an active object, checked when it is called.</summary>
		static bool Enabled(Component c)
		{
			return c is Behaviour b && b.enabled && !c.destroyed && c.go.activeInHierarchy;
		}

		static bool Runs(Component c) { return c.started && Enabled(c); }

		static void Load()
		{
			string name = pendingLevel;
			pendingLevel = null;
			// Unity keeps objects marked DontDestroyOnLoad when it loads a level. This stub
			// destroys every root object.
			foreach (var go in objects.ToArray()) if (go.transform.parent == null) Object.Destroy(go);
			objects.Clear();
			touching.Clear();
			Application.loadedLevelName = name;
			if (!builders.TryGetValue(name, out var build))
			{
				// Unity reports a level that is not in the build settings as an error. Here only a
				// log line is written, and the scene stays empty.
				Debug.Log("Level '" + name + "' has no scene builder");
				return;
			}
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (var go in objects.ToArray()) if (go.activeInHierarchy) Wake(go, false);
		}

		/// <summary>Awake then OnEnable for the components of an object that just became active.</summary>
		internal static void Wake(GameObject go, bool children)
		{
			foreach (var c in go.components.ToArray())
			{
				if (!go.activeInHierarchy) return;
				if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
				if (!c.enabledCalled && go.activeInHierarchy && !(c is Behaviour b && !b.enabled))
				{
					c.enabledCalled = true;
					Call(c, "OnEnable");
				}
			}
			if (children)
				foreach (var t in go.transform.children.ToArray())
					if (go.activeInHierarchy && t.go.activeSelf) Wake(t.go, true);
		}

		internal static void Sleep(GameObject go)
		{
			foreach (var c in go.components.ToArray()) Disable(c);
			foreach (var t in go.transform.children.ToArray())
				if (t.go.activeSelf) Sleep(t.go);
		}

		internal static void Disable(Component c)
		{
			if (c.enabledCalled) { c.enabledCalled = false; Call(c, "OnDisable"); }
		}

		/// <summary>Calls a method by name whatever its access, as Unity does; false when there is none.</summary>
		internal static bool Call(Component c, string name, params object[] args)
		{
			var key = (c.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out var method))
			{
				for (var t = c.GetType(); t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
				methods[key] = method;
			}
			if (method == null) return false;
			method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		static void Physics()
		{
			float dt = FixedStep;
			var colliders = new List<Collider>();
			foreach (var c in Live())
			{
				if (c is Rigidbody body && !body.destroyed)
				{
					if (body.useGravity) body.velocity += UnityEngine.Physics.gravity * dt;
					// Unity stops a body at solid colliders and applies its drag and constraints.
					// Here the body only falls and moves by its velocity, and it passes through
					// any collider.
					c.transform.position += body.velocity * dt;
				}
				if (c is Collider col && col.enabled) colliders.Add(col);
			}
			var now = new HashSet<long>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Unity sends trigger messages only when at least one of the two colliders has
					// a Rigidbody. This stub does not check for one. It also never sends
					// OnTriggerStay or OnTriggerExit, and it reports a pair again only after the
					// pair has been apart for one fixed step.
					if (a.go == b.go || !(a.isTrigger || b.isTrigger) || !Overlap(a, b)) continue;
					long pair = ((long)Math.Min(a.id, b.id) << 32) | (uint)Math.Max(a.id, b.id);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					foreach (var c in a.go.components.ToArray()) Call(c, "OnTriggerEnter", b);
					foreach (var c in b.go.components.ToArray()) Call(c, "OnTriggerEnter", a);
				}
			}
			touching = now;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 sa = a.WorldSize(), sb = b.WorldSize();
			Vector3 pa = a.transform.position, pb = b.transform.position;
			// Unity tests the full 3D bounds. This overlap test compares only x and y, ignores z
			// and rotation, and treats every collider as a box centred on its transform.
			return Math.Abs(pa.x - pb.x) < (sa.x + sb.x) / 2 && Math.Abs(pa.y - pb.y) < (sa.y + sb.y) / 2;
		}
	}

	public class Object
	{
		internal bool destroyed;
		internal int id = ++Engine.nextId;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name; }

		/// <summary>A component leaves its object; a GameObject is disabled, destroyed and leaves the scene with its children.</summary>
		public static void Destroy(Object obj)
		{
			// Unity delays destroying an object until after the current Update loop, but this stub
			// disables it, calls OnDestroy and removes it from the scene straight away, so later
			// code in the same frame already sees it as null.
			if (IsNull(obj)) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Engine.Sleep(go);
				go.transform.parent = null;
				DestroyTree(go);
			}
			else if (obj is Component c)
			{
				Engine.Disable(c);
				if (c.awoken) Engine.Call(c, "OnDestroy");
				c.go.components.Remove(c);
				c.destroyed = true;
			}
			else obj.destroyed = true;
		}

		static void DestroyTree(GameObject go)
		{
			foreach (var c in go.components.ToArray())
			{
				if (c.awoken) Engine.Call(c, "OnDestroy");
				c.destroyed = true;
			}
			foreach (var t in go.transform.children.ToArray()) DestroyTree(t.go);
			go.destroyed = true;
			Engine.objects.Remove(go);
		}

		/// <summary>An active copy with children and components; references into the original's hierarchy point at the copy.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original is Component oc ? oc.go : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			var copy = CopyTree(source, null, map);
			foreach (var pair in map)
				if (pair.Value is Component c && !(c is Transform)) Remap(c, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(true);
			return original is Component ? map[original] : copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(parent == null ? source.name + "(Clone)" : source.name, parent == null ? false : source.activeSelf);
			go.tag = source.tag;
			map[source] = go;
			var t = go.transform;
			t.parent = parent;
			t.localPosition = source.transform.localPosition;
			t.localScale = source.transform.localScale;
			t.localRotation = source.transform.localRotation;
			t.eulerAngles = source.transform.eulerAngles;
			map[source.transform] = t;
			foreach (var c in source.components)
			{
				if (c is Transform) continue;
				var clone = (Component)c.Clone();
				clone.go = go;
				go.components.Add(clone);
				map[c] = clone;
			}
			foreach (var child in source.transform.children) CopyTree(child.go, t, map);
			return go;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var type = c.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var value = f.GetValue(c);
					if (value is Object o && map.TryGetValue(o, out var mapped)) f.SetValue(c, mapped);
					else if (value is Object[] array && f.FieldType.GetElementType().IsSubclassOf(typeof(Object)))
					{
						var copy = (Object[])array.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (!ReferenceEquals(copy[i], null) && map.TryGetValue(copy[i], out var m)) copy[i] = m;
						f.SetValue(c, copy);
					}
				}
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool active)
		{
			this.name = name;
			this.active = active;
			transform = new Transform { go = this, awoken = true };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.go.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			// Objects made while a scene builder runs are not woken when set active; Load wakes
			// them all at once afterwards.
			if (Engine.loading) return;
			if (!was && activeInHierarchy) Engine.Wake(this, true);
			else if (was && !activeInHierarchy) Engine.Sleep(this);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		/// <summary>Depth first through this object and its active children.</summary>
		public T GetComponentInChildren<T>() where T : Component
		{
			var found = GetComponent<T>();
			foreach (var t in transform.children)
				if (found == null && t.go.activeSelf) found = t.go.GetComponentInChildren<T>();
			return found;
		}

		/// <summary>Awake and OnEnable run at once when the object is active in the hierarchy.</summary>
		public T AddComponent<T>() where T : Component
		{
			var c = (T)Activator.CreateInstance(typeof(T), true);
			c.go = this;
			components.Add(c);
			if (!Engine.loading && activeInHierarchy) Engine.Wake(this, false);
			return c;
		}

		public Collider collider => GetComponent<Collider>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public bool CompareTag(string value) { return tag == value; }

		/// <summary>
		/// Unity's Find also accepts a path such as "Parent/Child". Here the name must equal the
		/// object's own name exactly, and the first active match in creation order is returned.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }

		/// <summary>Calls the named method on every component of this object; false when none has it.</summary>
		public bool SendMessage(string method)
		{
			// Unity's SendMessage returns nothing and by default logs an error when no component
			// has the method; this stub stays silent and returns whether any component had it.
			bool any = false;
			foreach (var c in components.ToArray()) any |= Engine.Call(c, method);
			return any;
		}

		public bool SendMessageUpwards(string method)
		{
			bool any = false;
			for (var t = transform; t != null; t = t.parent) any |= t.go.SendMessage(method);
			return any;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, enabledCalled, started;

		internal Component Clone()
		{
			var c = (Component)MemberwiseClone();
			c.awoken = c.enabledCalled = c.started = c.destroyed = false;
			c.id = ++Engine.nextId;
			return c;
		}

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public Collider collider => go.collider;
		public AudioSource audio => go.audio;
		public Rigidbody rigidbody => go.rigidbody;
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
		public bool CompareTag(string value) { return go.CompareTag(value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	/// <summary>position is world: the parent's position plus localPosition; rotation and parent scale are not applied to positions.</summary>
	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public Vector3 lossyScale
		{
			get
			{
				var s = localScale;
				for (var p = parentTransform; p != null; p = p.parentTransform)
					s = new Vector3(s.x * p.localScale.x, s.y * p.localScale.y, s.z * p.localScale.z);
				return s;
			}
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) { return children[index]; }

		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float k) { return new Vector3(a.x * k, a.y * k, a.z * k); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1, 1);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>Plays its clip for clip.length seconds; no sound is made.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		float end = -1;
		public bool isPlaying => Engine.clock < end;
		public void Play() { end = Engine.clock + (clip ? clip.length : 0); }
		public void Stop() { end = -1; }
		void OnEnable() { if (playOnAwake) Play(); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal virtual Vector3 WorldSize() { return transform.lossyScale; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 WorldSize()
		{
			var s = transform.lossyScale;
			return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z));
		}
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64 }

	/// <summary>Accelerates by Physics.gravity with useGravity; AddForce adds force × step / mass to the velocity.</summary>
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public float mass = 1;
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * (Engine.FixedStep / mass); }
	}

	/// <summary>The project's physics setting: gravity, (0, -9.81, 0) unless set.</summary>
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>Screen (0..width, 0..height) maps to position ± (size × width/height, size).</summary>
		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			float aspect = (float)Screen.width / Screen.height;
			var p = transform.position;
			return new Vector3(p.x + (screen.x / Screen.width * 2 - 1) * orthographicSize * aspect,
			                   p.y + (screen.y / Screen.height * 2 - 1) * orthographicSize, p.z + screen.z);
		}
	}

	public class Animator : Behaviour
	{
		public string playing;
		public void Play(string state) { playing = state; }
	}

	public enum SystemLanguage { English, Chinese }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate;
		public static SystemLanguage systemLanguage = SystemLanguage.English;

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// Unity opens the address in the browser, while this stub only prints it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 1136;
	}

	public static class Input
	{
		public static bool GetKeyDown(string key) { return Engine.keys.Contains(key); }
		/// <summary>As on a phone, a held touch counts as the left button held.</summary>
		public static bool GetMouseButton(int button) { return button == 0 && Engine.touches > 0; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static int touchCount => Engine.touches;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		static int seedValue;

		public static int seed
		{
			get { return seedValue; }
			set { seedValue = value; random = new System.Random(value); }
		}

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

		/// <summary>The maximum is included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * random.Next(0, 1000001) / 1000000f; }
	}

	/// <summary>Int and float values by key, kept in a file in the working directory.</summary>
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (System.IO.File.Exists(File))
						foreach (var line in System.IO.File.ReadAllLines(File))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			// Unity keeps PlayerPrefs in memory and writes them to disk on quit or on
			// PlayerPrefs.Save. This stub rewrites its whole file on each SetInt or SetFloat.
			System.IO.File.WriteAllLines(File, values.Select(p => p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out var v) && v.StartsWith("i") ? int.Parse(v.Substring(1), CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key)
		{
			return Values.TryGetValue(key, out var v) && v.StartsWith("f") ? float.Parse(v.Substring(1), CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value) { Set(key, "i" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture)); }

		public static void DeleteAll()
		{
			Values.Clear();
			System.IO.File.Delete(File);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
