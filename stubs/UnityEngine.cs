// Stand-in for the Unity engine (namespace UnityEngine): a plain runtime holding only the members
// that the scripts in src/ call, plus the few the host needs. Engine.cs runs the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Copies a GameObject with its Transform and components into the scene.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied here, whereas Unity copies any Object. Tag, position
			// and components carry over, and Awake waits for the next frame rather than running
			// inside Instantiate as in Unity.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			foreach (Component c in source.components)
			{
				copy.Attach(c.Copy());
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Engine.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awake, started;

		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Camera camera { get { return gameObject.GetComponent<Camera>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }

		internal virtual Component Copy()
		{
			// The copy shares lists, arrays and references with the original. Unity instead
			// repoints references to the original's own parts at the copy's parts.
			Component c = (Component)MemberwiseClone();
			c.awake = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName)
		{
			Engine.Call(this, methodName);
		}

		public void StartCoroutine(string methodName, object value)
		{
			Engine.Call(this, methodName, value);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true, kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			// The Transform is kept outside the component list, so GetComponent<Transform>() gives
			// null here, unlike Unity.
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
			foreach (Type type in components)
			{
				AddComponent(type);
			}
		}

		public bool activeSelf { get { return active; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>
		/// Host: takes this object out of the scene, so it only serves as an original to copy.
		/// </summary>
		public GameObject Prefab()
		{
			Engine.objects.Remove(this);
			return this;
		}

		public Component AddComponent(Type type)
		{
			// Unlike Unity, AddComponent calls no Awake here. The next Engine.Frame wakes the
			// script, after the caller has set its fields.
			return Attach((Component)Activator.CreateInstance(type));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (!Engine.objects.Contains(this)) return;
			if (value) Engine.Wake(this, false);
			else Engine.Sleep(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array here, whereas Unity throws.
			return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
		}

		/// <summary>
		/// Calls the method on each script of this object; text arguments are converted to the
		/// method's parameter types.
		/// </summary>
		public void SendMessage(string methodName, params object[] args)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				var method = Engine.Method(c, methodName, args.Length);
				if (method == null) continue;
				received = true;
				// Unity passes at most one value, unconverted. Here any number of values may be
				// sent, and strings become the parameter's type, so "3" becomes an int.
				object[] values = method.GetParameters().Select((p, i) => args[i] is string s && p.ParameterType != typeof(string)
					? Convert.ChangeType(s, p.ParameterType, CultureInfo.InvariantCulture) : args[i]).ToArray();
				Engine.Invoke(c, method, values);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Normalize(Vector3 v)
		{
			float length = (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
			return length > 1e-5f ? v * (1 / length) : zero;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object other) { return other is Rect r && this == r; }
		public override int GetHashCode() { return HashCode.Combine(x, y, width, height); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:0.##}, y:{1:0.##}, width:{2:0.##}, height:{3:0.##})", x, y, width, height);
		}
	}

	public class AnimationState
	{
		public string name;
		public float length;
	}

	public enum QueueMode { CompleteOthers, PlayNow }

	/// <summary>
	/// Clips with a name and a length; the first one of the queue is the one playing.
	/// </summary>
	public class Animation : Component, IEnumerable
	{
		public bool playAutomatically = true;
		List<AnimationState> clips = new List<AnimationState>();
		List<AnimationState> queue = new List<AnimationState>();
		float left;

		/// <summary>
		/// Host: adds a clip of the given length in seconds.
		/// </summary>
		public void AddClip(string clipName, float length)
		{
			clips.Add(new AnimationState { name = clipName, length = length });
		}

		public bool isPlaying { get { return queue.Count > 0; } }
		public int GetClipCount() { return clips.Count; }
		public IEnumerator GetEnumerator() { return clips.GetEnumerator(); }

		public bool Play()
		{
			return clips.Count > 0 && Play(clips[0].name);
		}

		public bool Play(string animation)
		{
			queue.Clear();
			return PlayQueued(animation) != null;
		}

		public AnimationState PlayQueued(string animation, QueueMode mode = QueueMode.CompleteOthers)
		{
			AnimationState clip = clips.Find(c => c.name == animation);
			if (clip == null)
			{
				Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
				return null;
			}
			queue.Add(clip);
			if (queue.Count == 1) Begin();
			return clip;
		}

		void Begin()
		{
			left = queue[0].length;
			Debug.Say("[Animation] " + gameObject.name + ": " + queue[0].name);
		}

		internal void Tick(float deltaTime)
		{
			if (queue.Count == 0) return;
			left -= deltaTime;
			if (left > 1e-4f) return;
			queue.RemoveAt(0);
			if (queue.Count > 0) Begin();
		}

		void OnEnable()
		{
			// Plays the first clip added, whereas Unity plays the default clip.
			if (playAutomatically) Play();
		}

		void OnDisable()
		{
			queue.Clear();
		}

		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.queue = new List<AnimationState>();
			return copy;
		}
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		bool resting;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity = velocity + force * (1 / mass);
			resting = false;
		}

		/// <summary>
		/// Falls and moves; coming down to the height of an active Collider stops it there and
		/// tells that object's scripts.
		/// </summary>
		internal void Tick(float deltaTime)
		{
			if (resting) return;
			velocity.y -= 9.81f * deltaTime;
			Vector3 from = transform.position;
			transform.position = from + velocity * deltaTime;
			// Each active object with a Collider acts as an endless flat floor at its own height,
			// and only that object's scripts get OnCollisionEnter. Unity tests collider shapes and
			// tells both bodies.
			foreach (GameObject floor in Engine.objects.Where(o => o.active && o != gameObject && o.GetComponent<Collider>() != null).ToArray())
			{
				float y = floor.transform.position.y;
				if (from.y < y || transform.position.y >= y) continue;
				transform.position.y = y;
				velocity = Vector3.zero;
				resting = true;
				foreach (Component c in floor.components.ToArray())
				{
					Engine.Call(c, "OnCollisionEnter", new Collision { gameObject = gameObject });
				}
				return;
			}
		}
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		/// <summary>
		/// Maps what this orthographic camera sees to pixels, y growing upward.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = position - transform.position;
			float aspect = (float)Screen.width / Screen.height;
			// Assumes an unrotated orthographic camera and ignores rect, unlike Unity. For a point
			// one unit right of a size-5 camera, aspect is 0.6 and x = 480 × (0.5 + 1/6) = 320.
			return new Vector3(Screen.width * (0.5f + d.x / (2 * orthographicSize * aspect)), Screen.height * (0.5f + d.y / (2 * orthographicSize)), d.z);
		}
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static float dpi { get { return 240; } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.time; } }
		public static float realtimeSinceStartup { get { return (float)Engine.time; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory and cleared by Engine.Boot, whereas Unity saves prefs between launches.
		/// </summary>
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum KeyCode { None, Escape, Home, Menu }

	public static class Input
	{
		public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Engine.mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return Engine.key == key; }
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			// Ignores position and returns true on the frame whose button command names this text,
			// whereas Unity tests for a click inside the rect.
			return Engine.clicked == text;
		}
	}

	public enum RuntimePlatform { Android }

	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Portuguese, Russian, Spanish, Unknown }

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static int targetFrameRate = -1;
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return Engine.scene; } }

		public static void LoadLevel(string name)
		{
			Engine.next = name;
		}

		public static void OpenURL(string url)
		{
			Debug.Say("[OpenURL] " + url);
		}

		public static void Quit()
		{
			Debug.Say("[Quit]");
			Engine.quit = true;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Host: the prefabs that Load finds by name.
		/// </summary>
		public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			return prefabs.TryGetValue(path, out GameObject prefab) ? prefab : null;
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Say(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Say("Warning: " + message); }
		internal static void Say(string text) { Console.WriteLine(text); }
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// The device's Java side is not here: each call is said with its arguments.
	/// </summary>
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args) { Say(methodName, args); }

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }

		protected void Say(string methodName, object[] args)
		{
			Debug.Say("[Java] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString() { return className; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public void CallStatic(string methodName, params object[] args) { Say(methodName, args); }
	}

	public static class AndroidJNI
	{
		public static void AttachCurrentThread() { }
	}

	public static class iPhoneSettings
	{
		public static string model { get { return "Android phone"; } }
	}

	/// <summary>
	/// Sign-in service stand-in: there is no account on this machine, so it always answers false.
	/// </summary>
	public static class Social
	{
		public static LocalUser localUser { get; } = new LocalUser();
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			Debug.Say("[Social] authentication asked");
			callback(false);
		}
	}

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
