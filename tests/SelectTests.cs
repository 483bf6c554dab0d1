/*
 * Checks character select and level select by clicking through Host and matching the printed shown
 * lines, state lines and screen dumps. Saves passed to the Host constructor change what these
 * screens draw: a Guena health upgrade, or the player level that decides which stages open.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Jobs 8 to 10 and 14: character select and level select.
/// </summary>
public class SelectTests
{
	[Fact]
	public void ArrowsWrapOverTheNineFightersAndShowOnlyTheChosenOne ()
	{
		string output = new Host ("healthGuena=900").Run (At.Play, "wait 0.1", "state", At.Previous, "state", "screen",
			At.Next, At.Next, "state", "screen");

		// Previous from Katya wraps round to Aghori, and two Next clicks reach Guena. Only one
		// fighter is shown at a time, so two shown lines never follow each other.
		Assert.Matches ("shown Katya\n(.|\n)*shown Aghori\n(.|\n)*shown Guena\n", output);
		Assert.DoesNotMatch ("shown \\w+\nshown", output);
		Assert.Contains ("texture \"AghoriName\"", Host.Screens (output)[0]);
		string guena = Host.Screens (output)[1];
		Assert.Contains ("texture \"GuenaName\"", guena);
		// The bars grow leftward: health against 1000, attack and armor against 100.
		Assert.Contains ("texture \"texHealth\" 1049,82 -159x20", guena);
		Assert.Contains ("texture \"texAttack\" 1101,301 -88x20", guena);
		Assert.Contains ("texture \"texArmor\" 1056,520 -124x20", guena);
	}

	[Fact]
	public void StartGoesOnWithAnOwnedFighterAndNotWithALockedOne ()
	{
		// Two Next clicks from Katya land on a locked fighter, so Start stays on character select.
		// Going back twice to Katya lets Start reach level select, with exactly one Default ad in
		// the whole run.
		string output = new Host ().Run (At.Play, "wait 0.1", At.Next, At.Next, "screen", At.Start, "wait 0.1", "state",
			At.Previous, At.Previous, At.Start, "wait 0.1");

		Assert.Contains ("texture \"texLocked\" 610,605 106x102", Host.Screens (output)[0]);
		Assert.Contains ("scene Character_Selection", output);
		Assert.Single (Regex.Matches (output, "ad: interstitial at Default"));
		Assert.EndsWith ("ad: interstitial at Default\nscene: Loading\nscene: Level_Selection\n", output);
	}

	[Fact]
	public void StoreButtonOpensUpgradesAndReturnsHereWhileBackGoesToTheMenu ()
	{
		string output = new Host ().Run (At.Play, "wait 0.1", At.SelectStore, "wait 0.1", "screen", At.StoreBack, "wait 0.1",
			"key Escape", "wait 0.1");

		Assert.Contains ("ad: interstitial at Default\nscene: LoadingStore\nscene: Store\n", output);
		Assert.Contains ("\"Upgrades\"", Host.Screens (output)[0]);
		Assert.Contains ("ad: interstitial at Default\nscene: LoadingCharSelection\nscene: Character_Selection\n", output);
		Assert.EndsWith ("ad: interstitial at Default\nscene: LoadingMainMenu\nscene: Main_Menu\n", output);
	}

	[Fact]
	public void StageOneAlwaysOpensAndTheTenthSlotOpensTheStorePage ()
	{
		// At player level 1 stage 2 is locked, so the state still reads Level_Selection. The tenth
		// slot prints a url line, Back returns through character select, and stage 1 then loads
		// Level_01.
		string output = new Host ().Run (At.Play, "wait 0.1", At.Start, "wait 0.1", At.Stage[2], "state", At.TenthSlot,
			At.LevelBack, "wait 0.1", At.Start, "wait 0.1", At.Stage[1], "wait 0.1");

		Assert.Contains ("scene Level_Selection", output);
		Assert.Contains ("url: https://", output);
		Assert.Contains ("ad: interstitial at Default\nscene: LoadingCharSelection\n", output);
		Assert.EndsWith ("ad: interstitial at Default\nscene: Load_Level\nscene: Level_01\n", output);
	}

	[Fact]
	public void StagesAboveThePlayerLevelArePadlocked ()
	{
		string output = new Host ("playerLevel=5").Run (At.Play, "wait 0.1", At.Start, "wait 0.1", "screen", At.Stage[6], "state",
			At.Stage[5], "wait 0.1");

		// Player level 5 leaves stages 6 to 9 padlocked, which gives four locks. A click on stage
		// 6 stays on level select, while stage 5 loads.
		Assert.Equal (4, Regex.Matches (Host.Screens (output)[0], "texLocked").Count);
		Assert.Contains ("scene Level_Selection", output);
		Assert.EndsWith ("scene: Load_Level\nscene: Level_05\n", output);
	}
}
