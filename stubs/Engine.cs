// Stand-in for the Unity player's own part: the scene's objects, the frame loop that calls the
// scripts' messages, coroutines, animations, falling bodies and scene loads. The host drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Host: builds each scene by name when it is loaded.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static string scene;
		public static bool quit;

		internal static double time;
		internal static string next;
		internal static bool mouseDown, mouseUp;
		internal static KeyCode key;
		internal static string clicked;
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frameCount;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int frame;
		}

		/// <summary>
		/// Host: starts afresh, as a new launch of the player would, and loads the first scene.
		/// </summary>
		public static void Boot(string firstScene, SystemLanguage language)
		{
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			PlayerPrefs.ints.Clear();
			ScoreBoardPlugin.boards.Clear();
			time = 0;
			frameCount = 0;
			quit = false;
			Application.targetFrameRate = -1;
			Application.systemLanguage = language;
			Load(firstScene);
		}

		/// <summary>
		/// Host: runs one frame with the given input held for that frame only.
		/// </summary>
		public static void Frame(bool down = false, bool up = false, KeyCode pressed = KeyCode.None, string button = null)
		{
			mouseDown = down;
			mouseUp = up;
			key = pressed;
			clicked = button;
			frameCount++;
			Time.deltaTime = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30;
			time += Time.deltaTime;
			foreach (GameObject o in Active()) Wake(o, true);
			foreach (Component c in Active().SelectMany(o => o.components).Where(c => c.awake && !c.started).ToArray())
			{
				c.started = true;
				Call(c, "Start");
			}
			Each("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (routines.Contains(r) && frameCount > r.frame && time >= r.at - 1e-4) Step(r);
			}
			foreach (GameObject o in Active())
			{
				o.animation?.Tick(Time.deltaTime);
				o.rigidbody?.Tick(Time.deltaTime);
			}
			Each("LateUpdate");
			Each("OnGUI");
			foreach (GameObject o in doomed.ToArray()) Remove(o);
			doomed.Clear();
			if (next != null)
			{
				string name = next;
				next = null;
				Load(name);
			}
			mouseDown = mouseUp = false;
			key = KeyCode.None;
			clicked = null;
		}

		static GameObject[] Active()
		{
			return objects.Where(o => o.active).ToArray();
		}

		static void Each(string message)
		{
			foreach (Component c in Active().SelectMany(o => o.components).ToArray())
			{
				if (c.started && c.gameObject.active) Call(c, message);
			}
		}

		static void Load(string name)
		{
			foreach (GameObject o in objects.Where(o => !o.kept).ToArray()) Remove(o);
			scene = name;
			Debug.Say("[LoadLevel] " + name);
			if (scenes.TryGetValue(name, out Action build)) build();
			else Debug.Log("Level '" + name + "' couldn't be loaded");
		}

		static void Remove(GameObject o)
		{
			if (o.active) Sleep(o);
			objects.Remove(o);
		}

		/// <summary>
		/// Awake once for each script, then OnEnable; onlyNew leaves scripts already awake alone.
		/// </summary>
		internal static void Wake(GameObject o, bool onlyNew)
		{
			foreach (Component c in o.components.ToArray())
			{
				if (onlyNew && c.awake) continue;
				if (!c.awake)
				{
					c.awake = true;
					Call(c, "Awake");
				}
				if (o.active) Call(c, "OnEnable");
			}
		}

		internal static void Sleep(GameObject o)
		{
			foreach (Component c in o.components.Where(c => c.awake).ToArray()) Call(c, "OnDisable");
			routines.RemoveAll(r => r.owner.gameObject == o);
		}

		internal static MethodInfo Method(Component c, string name, int argumentCount)
		{
			return c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == argumentCount);
		}

		/// <summary>
		/// Calls a message by name, private ones too; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		internal static void Call(Component c, string name, params object[] args)
		{
			MethodInfo method = Method(c, name, args.Length);
			if (method != null) Invoke(c, method, args);
		}

		internal static void Invoke(Component c, MethodInfo method, object[] args)
		{
			try
			{
				object result = method.Invoke(c, args);
				if (result is IEnumerator routine && c is MonoBehaviour owner) Run(owner, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		/// <summary>
		/// Runs a coroutine to its next yield: WaitForSeconds resumes it that much later, anything
		/// else on the next frame.
		/// </summary>
		static void Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext())
				{
					routines.Remove(r);
					return;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				routines.Remove(r);
				return;
			}
			r.frame = frameCount;
			r.at = time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
		}
	}
}
