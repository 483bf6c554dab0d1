// Stand-in for the Unity engine's services: screen, time, input, saves, scene loading, resources,
// coroutine waits, random numbers and the log.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class Time
	{
		/// <summary>
		/// Scales how fast game time runs: 0 stops coroutine waits and the animators.
		/// </summary>
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Input
	{
		/// <summary>
		/// In screen pixels with y from the bottom, as Unity gives it.
		/// </summary>
		public static Vector3 mousePosition
		{
			get { return new Vector3 (Engine.mouse.x, Screen.height - Engine.mouse.y, 0f); }
		}

		public static bool GetMouseButton (int button)
		{
			return button == 0 && Engine.mouseHeld;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && Engine.mouseDown;
		}

		public static bool GetKey (KeyCode key)
		{
			return Engine.keys.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keysDown.Contains (key);
		}
	}

	/// <summary>
	/// Saved values, one "key=value" line each in the file Engine.prefs; read at the first call,
	/// written by Save.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string> ();
					if (Engine.prefs != null && File.Exists (Engine.prefs))
					{
						foreach (string line in File.ReadAllLines (Engine.prefs))
						{
							int split = line.IndexOf ('=');
							if (split > 0)
							{
								values[line.Substring (0, split)] = line.Substring (split + 1);
							}
						}
					}
				}
				return values;
			}
		}

		public static float GetFloat (string key, float defaultValue)
		{
			string value;
			return Values.TryGetValue (key, out value) ? float.Parse (value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static int GetInt (string key, int defaultValue)
		{
			string value;
			return Values.TryGetValue (key, out value) ? int.Parse (value, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat (string key, float value)
		{
			Values[key] = value.ToString ("R", CultureInfo.InvariantCulture);
		}

		public static void SetInt (string key, int value)
		{
			Values[key] = value.ToString (CultureInfo.InvariantCulture);
		}

		public static void Save ()
		{
			if (Engine.prefs == null)
			{
				return;
			}
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in Values)
			{
				lines.Add (pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines (Engine.prefs, lines);
		}
	}

	public static class Application
	{
		public static string loadedLevelName = string.Empty;

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Engine.levelToLoad = name;
		}

		public static void LoadLevelAsync (string name)
		{
			LoadLevel (name);
		}

		public static void Quit ()
		{
			if (Engine.quit != null)
			{
				Engine.quit ();
			}
		}

		public static void OpenURL (string url)
		{
			if (Engine.openURL != null)
			{
				Engine.openURL (url);
			}
		}
	}

	public static class Resources
	{
		static Dictionary<string, Texture> textures = new Dictionary<string, Texture> ();

		/// <summary>
		/// A prefab the host registered under the path, else the texture of the file
		/// "path.png" in the art folder, else null.
		/// </summary>
		public static Object Load (string path)
		{
			GameObject prefab;
			if (Engine.prefabs.TryGetValue (path, out prefab))
			{
				return prefab;
			}
			Texture texture;
			if (!textures.TryGetValue (path, out texture) && File.Exists (Path.Combine (Engine.resources, path + ".png")))
			{
				texture = new Texture { name = Path.GetFileName (path) };
				textures[path] = texture;
			}
			return texture;
		}
	}

	/// <summary>
	/// A coroutine that yields this resumes once that many seconds of scaled time have passed.
	/// </summary>
	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (max - min) * (float)generator.NextDouble ();
		}
	}

	public static class Debug
	{
		/// <summary>
		/// Goes to standard error, apart from what the host prints.
		/// </summary>
		public static void Log (object message)
		{
			System.Console.Error.WriteLine (message);
		}
	}
}
