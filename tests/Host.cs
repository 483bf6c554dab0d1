using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Plays the game through the example host as a player would. Each Run is a new start of the
/// game; the runs of one Host share its own PlayerPrefs file, which starts with the given saves.
/// </summary>
public class Host
{
	public string prefs = Path.GetTempFileName ();

	public Host (params string[] saves)
	{
		File.WriteAllLines (prefs, saves);
	}

	/// <summary>
	/// Feeds the commands (strings or lists of them) to a new host and returns what it printed;
	/// a script fault fails the test.
	/// </summary>
	public string Run (params object[] commands)
	{
		List<string> lines = new List<string> ();
		foreach (object command in commands)
		{
			if (command is string)
			{
				lines.Add ((string)command);
			}
			else
			{
				lines.AddRange ((IEnumerable<string>)command);
			}
		}
		ProcessStartInfo start = new ProcessStartInfo (Environment.GetEnvironmentVariable ("DOTNET_HOST_PATH") ?? "dotnet", "Example.dll --prefs \"" + prefs + "\"");
		start.WorkingDirectory = AppContext.BaseDirectory;
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		start.RedirectStandardError = true;
		using (Process host = Process.Start (start))
		{
			Task<string> output = host.StandardOutput.ReadToEndAsync ();
			Task<string> errors = host.StandardError.ReadToEndAsync ();
			host.StandardInput.WriteLine (string.Join ("\n", lines));
			host.StandardInput.Close ();
			host.WaitForExit ();
			Assert.DoesNotContain ("Exception", errors.Result);
			return output.Result;
		}
	}

	/// <summary>
	/// What each state command printed, in order: each line by its first word.
	/// </summary>
	public static List<Dictionary<string, string>> States (string output)
	{
		List<Dictionary<string, string>> states = new List<Dictionary<string, string>> ();
		foreach (string line in output.Split ('\n'))
		{
			string[] split = line.Split (' ', 2);
			if (split[0] == "scene")
			{
				states.Add (new Dictionary<string, string> ());
			}
			if (states.Count > 0 && split.Length == 2 && !line.StartsWith ("scene:"))
			{
				states[states.Count - 1][split[0]] = split[1];
			}
		}
		return states;
	}

	/// <summary>
	/// The number after the word in a line of state, as in Number ("x health 640/650", "health").
	/// </summary>
	public static float Number (string line, string word)
	{
		string[] words = line.Split (' ');
		return float.Parse (words[System.Array.IndexOf (words, word) + 1].Split ('/')[0], System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// What each screen command printed, in order.
	/// </summary>
	public static List<string> Screens (string output)
	{
		List<string> screens = new List<string> ();
		foreach (string line in output.Split ('\n'))
		{
			if (line.StartsWith ("screen "))
			{
				screens.Add (string.Empty);
			}
			else if (screens.Count > 0 && (line.StartsWith ("texture ") || line.StartsWith ("label ") || line.StartsWith ("button ")))
			{
				screens[screens.Count - 1] += line + "\n";
			}
		}
		return screens;
	}
}

/// <summary>
/// Points inside the buttons the scripts draw on a 1280x720 screen (their rects are screen
/// fractions), as commands.
/// </summary>
public static class At
{
	// Main menu, credits and quit popup.
	public const string Play = "click 1100 300", Credits = "click 1100 400", Help = "click 1100 500", Store = "click 1100 595", Watch = "click 180 595";
	public const string CreditsBack = "click 1120 620", QuitYes = "click 518 387", QuitNo = "click 770 387";

	// Help: the hidden page switches and the back button.
	public const string HelpToStory = "click 1140 260", StoryToHelp = "click 1140 180", HelpBack = "click 1140 650";

	// Character select, and the store's upgrades tab, which shares the arrows.
	public const string Next = "click 960 650", Previous = "click 300 650", Start = "click 662 650";
	public const string SelectBack = "click 100 40", SelectStore = "click 150 335";

	// Store.
	public const string StoreBack = "click 90 40", ToUpgrades = "click 190 185", ToShop = "click 170 470";
	public const string UpgradeHealth = "click 1020 158", UpgradeAttack = "click 1080 365", UpgradeDefense = "click 1060 577";
	public const string Confirm = "click 490 514", Cancel = "click 800 514", NoticeOk = "click 610 396", Unlock = "click 630 645";

	// Level select: stages 1 to 9, the tenth slot and back.
	public static readonly string[] Stage = { null, "click 289 182", "click 463 182", "click 640 182", "click 812 181", "click 989 181", "click 289 360", "click 463 360", "click 640 360", "click 812 358" };
	public const string TenthSlot = "click 989 358", LevelBack = "click 640 667";

	// A fight: the four fight buttons, the pause button and the pause menu.
	public const string Attack1 = "click 920 580", Attack2 = "click 1130 430", Power = "click 1130 600", Block = "hold 170 570";
	public const string Pause = "click 668 63", Resume = "click 1017 226", Restart = "click 1017 317", PauseSelect = "click 1017 415", PauseMenu = "click 1017 509";

	// Win and defeat screens.
	public const string WinLevelMenu = "click 1150 700", DefeatSkip = "click 190 650", DefeatContinue = "click 1150 700";

	/// <summary>
	/// From the main menu to the click on stage N, with the fighter that character select shows
	/// after `next` clicks on next. The frame after it loads the level.
	/// </summary>
	public static List<string> Enter (int stage, int next = 0)
	{
		List<string> commands = new List<string> { Play, "wait 0.1" };
		for (int i = 0; i < next; i++)
		{
			commands.Add (Next);
		}
		commands.AddRange (new[] { Start, "wait 0.1", Stage[stage] });
		return commands;
	}

	/// <summary>
	/// Into stage N and through the four-second countdown: the fight is on.
	/// </summary>
	public static List<string> Fight (int stage, int next = 0)
	{
		List<string> commands = Enter (stage, next);
		commands.Add ("wait 4.2");
		return commands;
	}
}
