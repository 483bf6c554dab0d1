// Stand-in for the Unity engine's own loop, driven by a host program: it keeps the scene's
// objects, runs frames in Unity's order, loads scenes and holds the input and the last GUI pass.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30f;

		/// <summary>
		/// What the host fills in: a builder per scene name, the prefabs by Resources path, the
		/// art folder, the PlayerPrefs file, and what to do on Quit and OpenURL.
		/// </summary>
		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action> ();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		public static string resources = "Resources";
		public static string prefs;
		public static System.Action quit;
		public static System.Action<string> openURL;

		/// <summary>
		/// What the last GUI pass drew, in order.
		/// </summary>
		public static List<Draw> draws = new List<Draw> ();

		/// <summary>
		/// The mouse in GUI points (origin top left). A click is a press that is released within
		/// the same frame's GUI pass.
		/// </summary>
		internal static Vector2 mouse;
		internal static bool mouseHeld, mouseDown, click;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> (), keysDown = new HashSet<KeyCode> ();

		internal static List<GameObject> objects = new List<GameObject> ();
		static double now;
		internal static string levelToLoad;
		static int frame;
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo> ();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		public class Draw
		{
			public string kind, name;
			public Rect rect;
		}

		/// <summary>
		/// Takes the object out of the scene and keeps it as a prefab under its Resources path.
		/// </summary>
		public static void AddPrefab (string path, GameObject prefab)
		{
			objects.Remove (prefab);
			prefabs[path] = prefab;
		}

		public static void Click (float x, float y)
		{
			Press (x, y);
			click = true;
		}

		public static void Press (float x, float y)
		{
			mouse = new Vector2 (x, y);
			mouseHeld = true;
			mouseDown = true;
		}

		public static void Release ()
		{
			mouseHeld = false;
		}

		public static void PressKey (KeyCode key)
		{
			keys.Add (key);
			keysDown.Add (key);
		}

		public static void ReleaseKey (KeyCode key)
		{
			keys.Remove (key);
		}

		/// <summary>
		/// One frame in Unity's order: Start, Update, coroutines, the animators, OnGUI, then the
		/// scene load that the frame asked for.
		/// </summary>
		public static void Frame ()
		{
			WakeScene ();
			Time.deltaTime = frameTime * Time.timeScale;
			now += Time.deltaTime;

			foreach (MonoBehaviour script in Scripts ())
			{
				if (!script.started)
				{
					script.started = true;
					Call (script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts ())
			{
				if (script.started)
				{
					Call (script, "Update");
				}
			}
			foreach (Routine routine in routines.ToArray ())
			{
				if (routine.frame < frame && now >= routine.resumeAt - 1e-6)
				{
					routines.Remove (routine);
					Step (routine);
				}
			}
			// The animators advance with scaled time, so they stand still while time is stopped.
			if (Time.timeScale > 0f)
			{
				foreach (GameObject o in objects.ToArray ())
				{
					Animator animator = o.GetComponent<Animator> ();
					if (o.activeSelf && animator != null)
					{
						animator.Step ();
					}
				}
			}
			draws.Clear ();
			foreach (MonoBehaviour script in Scripts ())
			{
				Call (script, "OnGUI");
			}

			mouseDown = false;
			click = false;
			keysDown.Clear ();
			frame++;
			if (levelToLoad != null)
			{
				Load ();
			}
		}

		static void Load ()
		{
			string level = levelToLoad;
			levelToLoad = null;
			if (!scenes.ContainsKey (level))
			{
				Debug.Log ("Scene '" + level + "' couldn't be loaded: it is not in the build.");
				return;
			}
			foreach (GameObject o in objects.ToArray ())
			{
				if (!o.keep)
				{
					objects.Remove (o);
					foreach (Component component in o.components)
					{
						Call (component, "OnDisable");
					}
				}
			}
			routines.RemoveAll (r => !objects.Contains (r.owner.gameObject));
			Application.loadedLevelName = level;
			scenes[level] ();
			WakeScene ();
		}

		internal static void WakeScene ()
		{
			foreach (GameObject o in objects.ToArray ())
			{
				Wake (o.components);
			}
		}

		internal static void Wake (List<Component> components)
		{
			foreach (Component component in components.ToArray ())
			{
				if (!component.woken)
				{
					component.woken = true;
					Call (component, "Awake");
					Call (component, "OnEnable");
				}
			}
		}

		static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in objects.ToArray ())
			{
				if (o.activeSelf)
				{
					foreach (Component component in o.components)
					{
						if (component is MonoBehaviour && component.woken)
						{
							scripts.Add ((MonoBehaviour)component);
						}
					}
				}
			}
			return scripts;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Step (new Routine { owner = owner, body = body });
		}

		static void Step (Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext ())
				{
					return;
				}
			}
			catch (System.Exception e)
			{
				Debug.Log (e);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = now + (wait != null ? wait.seconds : 0f);
			routine.frame = frame;
			routines.Add (routine);
		}

		/// <summary>
		/// Calls a script's method by name, as Unity does for its messages; a fault is logged and
		/// the frame goes on.
		/// </summary>
		internal static void Call (Component target, string method)
		{
			(System.Type, string) key = (target.GetType (), method);
			MethodInfo info;
			if (!methods.TryGetValue (key, out info))
			{
				info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				methods[key] = info;
			}
			if (info == null)
			{
				return;
			}
			try
			{
				info.Invoke (target, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log (e.InnerException);
			}
		}
	}
}
