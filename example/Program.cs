using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The example host: plays the engine's part for the game. It boots the object that holds
/// PlayerData, opens the main menu and runs frames of 1/30 s, taking typed commands on standard
/// input, one a line: click X Y, hold X Y, release, key Escape, wait S, screen, state.
/// Start it with --size WxH (1280x720 unless given) and --prefs FILE (where the saves are kept).
/// </summary>
public static class Program
{
	static string scene = string.Empty;
	static bool quit;

	public static void Main (string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--size")
			{
				string[] size = args[i + 1].Split ('x');
				Screen.width = int.Parse (size[0]);
				Screen.height = int.Parse (size[1]);
			}
			else if (args[i] == "--prefs")
			{
				Engine.prefs = args[i + 1];
			}
		}
		Engine.resources = Path.Combine (AppContext.BaseDirectory, "Resources");
		Engine.quit = () => quit = true;
		Engine.openURL = url => Console.WriteLine ("url: " + url);
		Scenes.Register ();

		// The boot object holds PlayerData for the whole run; then the main menu loads and draws
		// its first frame.
		new GameObject ("PlayerData").AddComponent<PlayerData> ();
		Application.LoadLevel ("Main_Menu");
		Frame ();
		Frame ();

		string line;
		while (!quit && (line = Console.ReadLine ()) != null)
		{
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
			{
				continue;
			}
			switch (word[0])
			{
			case "click":
				Engine.Click (Number (word[1]), Number (word[2]));
				Frame ();
				Engine.Release ();
				break;
			case "hold":
				Engine.Press (Number (word[1]), Number (word[2]));
				Frame ();
				break;
			case "release":
				Engine.Release ();
				Frame ();
				break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse (typeof(KeyCode), word[1]);
				Engine.PressKey (key);
				Frame ();
				Engine.ReleaseKey (key);
				break;
			case "wait":
				for (int frames = (int)Math.Round (Number (word[1]) / Engine.frameTime); frames > 0 && !quit; frames--)
				{
					Frame ();
				}
				break;
			case "screen":
				Console.WriteLine ("screen " + scene);
				foreach (Engine.Draw draw in Engine.draws)
				{
					Console.WriteLine (draw.kind + " \"" + draw.name + "\" " + Math.Round (draw.rect.x) + "," + Math.Round (draw.rect.y) + " " + Math.Round (draw.rect.width) + "x" + Math.Round (draw.rect.height));
				}
				break;
			case "state":
				State ();
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
		}
		if (quit)
		{
			Console.WriteLine ("quit");
		}
	}

	static float Number (string text)
	{
		return float.Parse (text);
	}

	static void Frame ()
	{
		Engine.Frame ();
		if (Application.loadedLevelName != scene)
		{
			scene = Application.loadedLevelName;
			Console.WriteLine ("scene: " + scene);
		}
	}

	static void State ()
	{
		Console.WriteLine ("scene " + scene);
		Console.WriteLine ("coins " + PlayerData.playerCoins + " gems " + PlayerData.playerWhiteGem + " " + PlayerData.playerBlueGem + " " + PlayerData.playerYellowGem + " playerLevel " + PlayerData.playerLevel);
		string owned = "owned";
		foreach (string fighter in Scenes.fighters)
		{
			if ((int)typeof(PlayerData).GetField ("playerCharacter" + fighter).GetValue (null) == 1)
			{
				owned += " " + fighter;
			}
		}
		Console.WriteLine (owned);
		foreach (GameObject model in Scenes.models)
		{
			if (model.activeSelf)
			{
				Console.WriteLine ("shown " + model.name);
			}
		}
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		GameObject enemy = GameObject.FindGameObjectWithTag ("Enemy");
		if (player != null && enemy != null)
		{
			UserHealth user = player.GetComponent<UserHealth> ();
			AIHealth ai = enemy.GetComponent<AIHealth> ();
			Console.WriteLine ("player " + player.name + " health " + user.curHealth + "/" + user.maxHealth + " mana " + UserMana.mana);
			Console.WriteLine ("enemy " + enemy.name + " health " + ai.curHealth + "/" + ai.maxHealth + " mana " + AIMana.mana);
			Vector3 camera = GameObject.FindWithTag ("MainCamera").transform.position;
			Console.WriteLine ("camera " + camera.x.ToString ("0.000") + " " + camera.y.ToString ("0.000") + " " + camera.z.ToString ("0.000"));
		}
	}
}
