/*
 * Drives whole fights through Host and checks the printed state lines and screen dumps; each test
 * is one or more fresh runs of the game. Commands are built as lists. Repeat, At.Enter and
 * At.Fight expand into long scripts that Run flattens. The assertions read values back through
 * Host.States, Host.Screens and Host.Number, in the order the script issued its state and screen
 * commands. The waits are timed to land on particular frames of the opponents' turns, so changing
 * one shifts which strike a state sees.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Jobs 15 to 19: the countdown, the player's and the opponents' strikes, the bars and pause, and
/// the opponents' turns that they rest on.
/// </summary>
public class FightTests
{
	/// <summary>
	/// Flattens the given commands, times over, into one list that Run takes as a single argument;
	/// a count of zero adds nothing to the script.
	/// </summary>
	static List<string> Repeat (int times, params string[] commands)
	{
		List<string> repeated = new List<string> ();
		for (int i = 0; i < times; i++)
		{
			repeated.AddRange (commands);
		}
		return repeated;
	}

	/// <summary>
	/// One Next click from Katya makes Guena the player, while stage one's opponent is Katya.
	/// Screens taken about 0.1, 2.1 and 4.1 seconds after entry show Ready, then Fight, then only
	/// the fight buttons.
	/// </summary>
	[Fact]
	public void ChosenFighterMeetsTheStageOpponentAfterReadyAndFight ()
	{
		string output = new Host ().Run (At.Enter (1, 1), "wait 0.1", "state", "screen", "wait 2", "screen", "wait 2", "screen");

		Dictionary<string, string> state = Host.States (output)[0];
		Assert.Equal ("Guena(Clone) health 700/700 mana 0", state["player"]);
		Assert.Equal ("Katya(Clone) health 650/650 mana 0", state["enemy"]);
		List<string> screens = Host.Screens (output);
		Assert.Contains ("\"Ready\"", screens[0]);
		Assert.Contains ("\"Fight\"", screens[1]);
		Assert.DoesNotContain ("\"Fight\"", screens[2]);
		Assert.Contains ("\"attack_01\"", screens[2]);
	}

	/// <summary>
	/// The saved healthAghori of 900 does not reach the opponent, which spawns at 750.
	/// </summary>
	[Fact]
	public void AghoriOpponentHasItsOwnHealthNotThePlayersUpgrade ()
	{
		string output = new Host ("playerLevel=9", "healthAghori=900").Run (At.Enter (9), "wait 0.1", "state");

		Assert.Equal ("Aghori(Clone) health 750/750 mana 0", Host.States (output)[0]["enemy"]);
	}

	[Fact]
	public void PlayerStrikesGainManaAndThePowerAttackMovesTheCamera ()
	{
		string output = new Host ().Run (At.Fight (1), "state", At.Attack1, "wait 0.03", "state", "wait 0.4", At.Attack2, "state",
			Repeat (30, At.Attack1, "wait 0.4"), "wait 0.1", "state", At.Power, "wait 0.1", "state", "wait 6", "state");

		List<Dictionary<string, string>> states = Host.States (output);
		// Attack 1 takes 10 health and Attack 2 takes 5, each giving 5 mana: health goes 650, 640,
		// 635 and mana goes 5, 10.
		Assert.Equal (650, Host.Number (states[0]["enemy"], "health"));
		Assert.Equal (640, Host.Number (states[1]["enemy"], "health"));
		Assert.Equal (5, Host.Number (states[1]["player"], "mana"));
		// The hit shakes the camera away from its rest at 0, 1, -10 for a moment.
		Assert.NotEqual ("0.000 1.000 -10.000", states[1]["camera"]);
		Assert.Equal (635, Host.Number (states[2]["enemy"], "health"));
		Assert.Equal (10, Host.Number (states[2]["player"], "mana"));
		// Mana stops at 100; the power attack takes 50 and all the mana, and the camera moves in.
		Assert.Equal (100, Host.Number (states[3]["player"], "mana"));
		Assert.Equal (Host.Number (states[3]["enemy"], "health") - 50, Host.Number (states[4]["enemy"], "health"));
		Assert.Equal (0, Host.Number (states[4]["player"], "mana"));
		// While the power attack plays, the camera's z rises above -10; six seconds later it is
		// back at -10.
		Assert.True (float.Parse (states[4]["camera"].Split (' ')[2]) > -10f);
		Assert.EndsWith (" -10.000", states[5]["camera"]);
	}

	[Fact]
	public void EveryOpponentStrikesAPlayerWhoDoesNotBlock ()
	{
		List<string> commands = new List<string> { At.Play, "wait 0.1" };
		for (int stage = 1; stage <= 9; stage++)
		{
			// Each round goes from character select into the stage and waits 19 seconds without
			// input. It then prints state and leaves through the pause menu's select button, which
			// lands on character select for the next Start.
			commands.AddRange (new[] { At.Start, "wait 0.1", At.Stage[stage], "wait 19", "state", At.Pause, At.PauseSelect, "wait 0.1" });
		}
		string output = new Host ("playerLevel=9").Run (commands);

		List<Dictionary<string, string>> states = Host.States (output);
		Assert.Equal (9, states.Count);
		foreach (Dictionary<string, string> state in states)
		{
			// The player is Katya at 650 health, and every opponent's damage must come in steps of
			// 5; on failure the message names the opponent.
			float lost = 650 - Host.Number (state["player"], "health");
			Assert.True (lost > 0 && lost % 5 == 0, state["enemy"] + " took " + lost);
		}
	}

	[Fact]
	public void OpponentPowerStrikeAtFullManaTakesFifty ()
	{
		// At 3000 health the player survives all 2700 steps of 1/30 second, about 90 seconds, with
		// a state after each step.
		string output = new Host ("healthKatya=3000").Run (At.Fight (1), Repeat (2700, "wait 0.0333", "state"));

		List<Dictionary<string, string>> states = Host.States (output);
		bool power = false;
		for (int i = 1; i < states.Count; i++)
		{
			float lost = Host.Number (states[i - 1]["player"], "health") - Host.Number (states[i]["player"], "health");
			// A power strike shows as the opponent's mana going from full to empty between two
			// states. That step must cost exactly 50, and any other step must lose 0, 5 or 10.
			if (Host.Number (states[i - 1]["enemy"], "mana") >= 100 && Host.Number (states[i]["enemy"], "mana") == 0)
			{
				Assert.Equal (50, lost);
				power = true;
			}
			else
			{
				Assert.Contains (lost, new float[] { 0, 5, 10 });
			}
		}
		// The test fails unless the opponent reached full mana and used it at least once in the
		// run.
		Assert.True (power);
	}

	[Fact]
	public void AfterFiveStrikesTheOpponentBlocksForASecondOrIsStunnedIfAllWereBlocked ()
	{
		// The level's first frame comes after the one that holds or lets go; the opponent's five
		// strikes fall 31 frames apart from frame 122, and its turn comes at frame 277.
		string[] turn = { "wait 9.2667", "release", "wait 0.1333", "state", At.Attack1, "state", "wait 1", At.Attack1, "state" };
		// The same turn script runs twice: once with the block released right after entry, and
		// once with the block held until the opponent's turn.
		string open = new Host ().Run (At.Enter (1), "release", turn);
		string blocked = new Host ().Run (At.Enter (1), At.Block, turn);

		List<Dictionary<string, string>> window = Host.States (open);
		// In the open run the opponent blocks the first strike, taking no damage and gaining 5
		// mana; a second later its block is over and the strike takes 10.
		Assert.Equal (650, Host.Number (window[1]["enemy"], "health"));
		Assert.Equal (Host.Number (window[0]["enemy"], "mana") + 5, Host.Number (window[1]["enemy"], "mana"));
		Assert.Equal (640, Host.Number (window[2]["enemy"], "health"));
		List<Dictionary<string, string>> stunned = Host.States (blocked);
		// In the held run the player took none of the five strikes and gained 5 mana for each one,
		// 25 in all; the stunned opponent then takes both strikes.
		Assert.Equal ("Katya(Clone) health 650/650 mana 25", stunned[0]["player"]);
		Assert.Equal (640, Host.Number (stunned[1]["enemy"], "health"));
		Assert.Equal (630, Host.Number (stunned[2]["enemy"], "health"));
	}

	[Fact]
	public void TimedStrikesLandNothingOnceTheOpponentIsDead ()
	{
		// Lolita's and Aghori's attacks start 31 frames apart from the level's frame 122, five a
		// turn and 122 frames after the fifth, and strike half a second later. The player strikes
		// three frames after each start, so the killing blow falls while a strike is on its way
		// (three times in four: a roll of 0 starts none). Two fights with each of them.
		List<string> commands = new List<string> { At.Play, "wait 0.1", At.Start, "wait 0.1" };
		// Stages 8 and 9 alternate, twice each. Every round starts at level select, because the
		// win screen's level-menu click leads back there.
		foreach (int stage in new[] { 8, 9, 8, 9 })
		{
			commands.AddRange (new[] { At.Stage[stage], "wait 4.1333" });
			for (int attack = 0; attack < 80; attack++)
			{
				// Strikes come one second apart in groups of five, with a 4.0333-second gap after
				// each group, keeping in step with the turns described above.
				commands.AddRange (new[] { At.Attack1, "state", attack % 5 < 4 ? "wait 1" : "wait 4.0333" });
			}
			commands.AddRange (new[] { At.WinLevelMenu, "wait 1.1" });
		}
		// At 3000 health the player lives through all four fights, so each fight can only end with
		// the opponent's death.
		string output = new Host ("playerLevel=9", "healthKatya=3000").Run (commands);

		List<Dictionary<string, string>> states = Host.States (output);
		// One state per strike: four fights of 80.
		Assert.Equal (320, states.Count);
		for (int fight = 0; fight < 4; fight++)
		{
			List<Dictionary<string, string>> bout = states.GetRange (fight * 80, 80);
			// From the first state with the opponent at 0 until the last state of that fight, the
			// player's health must not drop, so a strike already on its way lands nothing.
			int death = bout.FindIndex (state => Host.Number (state["enemy"], "health") == 0);
			Assert.NotEqual (-1, death);
			Assert.Equal (Host.Number (bout[death]["player"], "health"), Host.Number (bout[79]["player"], "health"));
		}
	}

	[Fact]
	public void BarsFollowHealthAndManaAndHideWhilePaused ()
	{
		string output = new Host ().Run (At.Fight (1), At.Attack1, "wait 0.03", "screen", "key Escape", "screen");

		List<string> screens = Host.Screens (output);
		// After one Attack 1 the health bar is drawn with a negative width, growing leftward, and
		// the mana bar is 8 wide for 5 mana; once Escape pauses, both bars disappear.
		Assert.Contains ("texture \"blood\" 1105,46 -347x36", screens[0]);
		Assert.Contains ("texture \"MANA_GREEN\" 182,90 8x17", screens[0]);
		Assert.DoesNotContain ("blood", screens[1]);
		Assert.DoesNotContain ("MANA", screens[1]);
		Assert.Contains ("\"PauseScreen\"", screens[1]);
	}

	[Fact]
	public void PauseStopsTimeAndItsMenuResumesRestartsOrLeaves ()
	{
		string output = new Host ().Run (At.Fight (1), At.Attack1, "key Escape", "state", "wait 5", "state", At.Resume, "wait 5", "state",
			At.Attack1, At.Pause, At.Restart, "wait 0.1", "state", "wait 4.2", At.Pause, At.PauseSelect, "wait 0.1",
			At.Start, "wait 0.1", At.Stage[1], "wait 4.2", At.Pause, At.PauseMenu, "wait 0.1");

		List<Dictionary<string, string>> states = Host.States (output);
		// Escape paused the game right after the strike, so five seconds later the player's line
		// and the camera are unchanged.
		Assert.Equal (states[0]["player"], states[1]["player"]);
		// A hit's shake rests while paused.
		Assert.Equal (states[0]["camera"], states[1]["camera"]);
		// After Resume, five more seconds of the opponent's strikes change the player's line.
		Assert.NotEqual (states[1]["player"], states[2]["player"]);
		// Restart shows an interstitial ad and reloads Level_01, where both fighters start again
		// at 650 health and no mana.
		Assert.Contains ("ad: interstitial at GameScreen\nscene: Load_Level\nscene: Level_01\n", output);
		Assert.Equal ("Katya(Clone) health 650/650 mana 0", states[3]["player"]);
		Assert.Equal ("Katya(Clone) health 650/650 mana 0", states[3]["enemy"]);
		// The pause menu's select and menu buttons also show the ad first, then go to character
		// select and to the main menu.
		Assert.Contains ("ad: interstitial at GameScreen\nscene: LoadingCharSelection\nscene: Character_Selection\n", output);
		Assert.EndsWith ("ad: interstitial at GameScreen\nscene: Main_Menu\n", output);
	}
}
