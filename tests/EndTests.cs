using System.Collections.Generic;
using Xunit;

/// <summary>
/// Jobs 20 to 22: winning, losing and the progress kept between runs, and the rewards they rest
/// on.
/// </summary>
public class EndTests
{
	const string Star = "texture \"Star\"";

	/// <summary>
	/// Attack 1 again and again, with a power attack whenever the mana is full, until well past
	/// the opponent's death; the player takes hits meanwhile.
	/// </summary>
	static List<string> Spam (bool power)
	{
		List<string> commands = new List<string> ();
		for (int i = 1; i <= 160; i++)
		{
			commands.AddRange (new[] { power && i % 10 == 0 ? At.Power : At.Attack1, "wait 0.4" });
		}
		return commands;
	}

	/// <summary>
	/// A win without a scratch: the player blocks the opponent's five strikes, which stuns it for
	/// three seconds, and strikes eight times while it is stunned. Frames as in FightTests.
	/// </summary>
	static List<string> Flawless (int cycles)
	{
		List<string> commands = new List<string> { At.Block, "wait 9.2" };
		for (int cycle = 0; cycle < cycles; cycle++)
		{
			commands.Add ("release");
			for (int strike = 0; strike < 8; strike++)
			{
				commands.AddRange (new[] { At.Attack1, strike < 7 ? "wait 0.3667" : "wait 0.0667" });
			}
			commands.AddRange (new[] { At.Block, "wait 5.2333" });
		}
		return commands;
	}

	[Fact]
	public void WinningShowsTheEarningsThenRewardsAndCreditsThemOnTheWayToTheLevels ()
	{
		Host host = new Host ();
		string output = host.Run (At.Fight (1), Spam (true), "screen", "state", At.WinLevelMenu, "wait 1.1", "state");
		string later = host.Run ("state");

		string reward = Host.Screens (output)[0];
		Assert.Contains ("\"RewardScreen\"", reward);
		// A power attack used, health not full: 500 and 250, and the second star.
		Assert.Contains ("label \"x 750\" 512,400", reward);
		Assert.Equal (2, reward.Split (Star).Length - 1);
		Assert.Contains ("label \"None\"", reward);
		Assert.Equal (0, Host.Number (Host.States (output)[0]["enemy"], "health"));
		Assert.EndsWith ("scene: Loading\nscene: Level_Selection\nscene Level_Selection\ncoins 750 gems 0 0 0 playerLevel 2\nowned Katya Guena\n", output);
		Assert.Contains ("coins 750 gems 0 0 0 playerLevel 2", later);
	}

	[Fact]
	public void FullHealthWinEarnsItsBonusOnTheWinScreen ()
	{
		List<string> fight = Flawless (8);
		fight.AddRange (new[] { "release", At.Attack1, "wait 2", "screen", "wait 2.5", "screen" });
		string output = new Host ().Run (At.Enter (1), fight);

		List<string> screens = Host.Screens (output);
		Assert.Contains ("\"Victory\"", screens[0]);
		Assert.Contains ("label \"x 750\" 582,567", screens[0]);
		Assert.Equal (2, screens[1].Split (Star).Length - 1);
	}

	[Fact]
	public void StagesSixToTenPayAWhiteGemAndTwoThousandFiveHundred ()
	{
		string output = new Host ("playerLevel=6").Run (At.Fight (6), Spam (false), "screen", At.WinLevelMenu, "wait 1.1", "state");

		string reward = Host.Screens (output)[0];
		Assert.Contains ("label \"x 500\"", reward);
		Assert.Equal (1, reward.Split (Star).Length - 1);
		Assert.Contains ("label \"x 1\"", reward);
		Assert.Contains ("\"White\"", reward);
		Assert.Contains ("coins 2500 gems 1 0 0 playerLevel 7", output);
	}

	[Fact]
	public void DefeatCountsDownThenPaysFiftyCoinsThatAreSaved ()
	{
		Host host = new Host ("healthKatya=12");
		string output = host.Run (At.Fight (1), "wait 4", "state", "screen", "wait 16", "screen", "state", "wait 1", "state",
			At.DefeatContinue, "wait 0.1");
		string later = host.Run ("state");

		List<Dictionary<string, string>> states = Host.States (output);
		// Health stops at 0, below the last strike.
		Assert.Equal ("Katya(Clone) health 0/12 mana 0", states[0]["player"]);
		List<string> screens = Host.Screens (output);
		Assert.Contains ("\"DieSplash\"", screens[0]);
		Assert.Matches ("label \"1[45]\"", screens[0]);
		Assert.Contains ("\"DieEarn\"", screens[1]);
		Assert.DoesNotContain ("blood", screens[1]);
		Assert.Contains ("label \"x50\"", screens[1]);
		Assert.StartsWith ("50 ", states[2]["coins"]);
		Assert.EndsWith ("scene: LoadingCharSelection\nscene: Character_Selection\n", output);
		Assert.Contains ("coins 50 ", later);
	}

	[Fact]
	public void SkipOpensTheDefeatScreenAtOnce ()
	{
		string output = new Host ("healthKatya=12").Run (At.Fight (1), "wait 4", At.DefeatSkip, "wait 0.1", "screen", "state");

		Assert.Contains ("\"DieEarn\"", Host.Screens (output)[0]);
		Assert.StartsWith ("50 ", Host.States (output)[0]["coins"]);
	}

	[Fact]
	public void SavedProgressIsReadAtStart ()
	{
		string output = new Host ("playerCoins=1500", "playerWhiteGem=1", "playerBlueGem=2", "playerYellowGem=3", "playerLevel=4",
			"playerCharacterLolita=1", "healthKatya=750", "levelHealthKatya=2").Run ("state", At.Play, "wait 0.1", "screen",
			At.Start, "wait 0.1", "screen", At.LevelBack, "wait 0.1", At.SelectStore, "wait 0.1", "screen");

		Assert.Contains ("coins 1500 gems 1 2 3 playerLevel 4\nowned Katya Guena Lolita\n", output);
		List<string> screens = Host.Screens (output);
		Assert.Contains ("texture \"texHealth\" 1049,82 -132x20", screens[0]);
		Assert.Equal (5, screens[1].Split ("texLocked").Length - 1);
		Assert.Contains ("label \"x10000\"", screens[2]);
	}
}
