using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the game's scene files and prefabs would hold: one builder per scene name with its
/// objects, scripts and Inspector values, and the fighters' prefabs under their Resources paths.
/// </summary>
public static class Scenes
{
	public static string[] fighters = { "Katya", "Guena", "Mitra", "Koko", "Guepardo", "Zahak", "Shaina", "Lolita", "Aghori" };

	/// <summary>
	/// The fighter models of the open scene, for the host to tell which one is shown.
	/// </summary>
	public static List<GameObject> models = new List<GameObject> ();

	public static void Register ()
	{
		foreach (string fighter in fighters)
		{
			Prefab ("User", fighter);
			Prefab ("AI", fighter);
		}

		Add ("Main_Menu", () => {
			MainMenu menu = Scripts ("Main Menu", typeof(MainMenu)).GetComponent<MainMenu> ();
			string[] styles = { "Play", "Help", "Store", "Credits", "Back", "Watch" };
			menu.Menu = new GUISkin { name = "Menu", customStyles = new GUIStyle[styles.Length] };
			for (int i = 0; i < styles.Length; i++)
			{
				menu.Menu.customStyles[i] = new GUIStyle { name = styles[i] };
			}
		});
		Add ("Help", () => Scripts ("Help", typeof(Help)));
		Add ("LoadingMainMenu", () => Scripts ("Loading", typeof(LoadMainMenu)));
		Add ("LoadingCharSelection", () => Scripts ("Loading", typeof(LoadCharSelection)));
		Add ("LoadingStore", () => Scripts ("Loading", typeof(LoadStore)));
		Add ("Loading", () => Scripts ("Loading", typeof(LoadingScript)));
		Add ("Load_Level", () => Scripts ("Loading", typeof(Load_Level)));
		Add ("Character_Selection", () => {
			Camera camera = Scripts ("Main Camera", typeof(Camera)).GetComponent<Camera> ();
			CharacterSelect select = Scripts ("Character Select", typeof(CharacterSelect)).GetComponent<CharacterSelect> ();
			select.mainCamera = camera;
			select.Character = Models ();
			select.texCharName = Names ();
		});
		Add ("Store", () => {
			Store store = Scripts ("Store", typeof(Store)).GetComponent<Store> ();
			store.Character = Models ();
			store.texCharName = Names ();
		});
		Add ("Level_Selection", () => Scripts ("Level Selection", typeof(LevelSelection)));
		for (int level = 1; level <= 9; level++)
		{
			Add ("Level_0" + level, () => {
				GameObject camera = Scripts ("Main Camera", typeof(Camera), typeof(CameraShake), typeof(CameraMovement));
				camera.tag = "MainCamera";
				camera.transform.position = new Vector3 (0f, 1f, -10f);
				Scripts ("Level", typeof(CharacterLoader), typeof(StartTimer), typeof(Pause), typeof(PlayerWin), typeof(PlayerDead), typeof(UserMana), typeof(AIMana));
			});
		}
	}

	static void Add (string name, Action build)
	{
		Engine.scenes[name] = () => {
			models.Clear ();
			build ();
		};
	}

	/// <summary>
	/// An object in the scene with these scripts and their Inspector values.
	/// </summary>
	static GameObject Scripts (string name, params Type[] scripts)
	{
		GameObject o = new GameObject (name);
		foreach (Type script in scripts)
		{
			Inspect (o.AddComponent (script));
		}
		return o;
	}

	/// <summary>
	/// Every public Texture and AudioClip field left empty gets the art or clip of its name, and
	/// a chartboostAd field a ChartboostAdCall on the same object.
	/// </summary>
	static void Inspect (Component script)
	{
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.GetValue (script) != null)
			{
				continue;
			}
			if (field.FieldType == typeof(Texture))
			{
				field.SetValue (script, new Texture { name = field.Name });
			}
			else if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue (script, new AudioClip { name = field.Name });
			}
			else if (field.FieldType == typeof(ChartboostAdCall))
			{
				ChartboostAdCall ads = script.GetComponent<ChartboostAdCall> ();
				field.SetValue (script, ads != null ? ads : script.gameObject.AddComponent<ChartboostAdCall> ());
			}
		}
	}

	static GameObject[] Models ()
	{
		foreach (string fighter in fighters)
		{
			models.Add (new GameObject (fighter));
		}
		return models.ToArray ();
	}

	static Texture[] Names ()
	{
		Texture[] names = new Texture[fighters.Length];
		for (int i = 0; i < names.Length; i++)
		{
			names[i] = new Texture { name = fighters[i] + "Name" };
		}
		return names;
	}

	/// <summary>
	/// A fighter's prefab: the player's side (tag Player, UserControl) or the opponent's (tag
	/// Enemy, the fighter's AI script). The animator's clips last a second, and its events strike
	/// at AnimPara 2, 3 and 4, but for the two opponents that strike from their own timers.
	/// </summary>
	static void Prefab (string side, string fighter)
	{
		GameObject o = new GameObject (fighter);
		Engine.AddPrefab ("Prefabs/Character/" + side + "/" + fighter, o);
		o.AddComponent<AudioSource> ();
		Animator animator = o.AddComponent<Animator> ();
		if (side == "User" || (fighter != "Lolita" && fighter != "Aghori"))
		{
			animator.events[2] = "Attack_01";
			animator.events[3] = "Attack_02";
			animator.events[4] = "Power_Attack";
		}
		Component script;
		if (side == "User")
		{
			o.tag = "Player";
			o.transform.position = new Vector3 (-2f, 0f, 0f);
			o.AddComponent<UserAnimControl> ().userAnimator = animator;
			o.AddComponent<UserHealth> ();
			script = o.AddComponent<UserControl> ();
		}
		else
		{
			o.tag = "Enemy";
			o.transform.position = new Vector3 (2f, 0f, 0f);
			o.AddComponent<AIAnimControl> ();
			o.AddComponent<AIHealth> ();
			script = o.AddComponent (typeof(PlayerData).Assembly.GetType (fighter + "AI"));
			Set (script, "MaxAttackDelay", 2);
			Set (script, "MaxStunnedTime", 3);
			Set (script, "canAttack", true);
		}
		Inspect (script);
		// Koko's and Zahak's strikes spawn effects; here they are blank objects.
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
		{
			if (field.FieldType == typeof(GameObject) && (field.Name.StartsWith ("Effect" + fighter) || (side == "AI" && field.Name.StartsWith ("Effect"))))
			{
				GameObject effect = new GameObject (field.Name);
				Engine.AddPrefab ("Prefabs/Effects/" + fighter + field.Name, effect);
				field.SetValue (script, effect);
			}
		}
	}

	static void Set (Component script, string field, object value)
	{
		script.GetType ().GetField (field).SetValue (script, value);
	}
}
