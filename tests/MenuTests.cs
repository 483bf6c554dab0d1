/*
 * Checks the main menu and the screens it opens by scripting clicks and Escape presses through
 * Host, then reading the printed scene loads, ad lines, state lines and screen dumps. Each test
 * uses a fresh Host with no saves, except the loading test, which starts at player level 9 so that
 * all nine stages open.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Jobs 1 to 7: the main menu, credits, help, the quit popup, rewarded videos and the loading
/// screens.
/// </summary>
public class MenuTests
{
	[Fact]
	public void PlayShowsAnAdThenOpensCharacterSelect ()
	{
		// Play shows an interstitial at the home screen before the loading scene hands over to
		// character select.
		string output = new Host ().Run (At.Play, "wait 0.1");

		Assert.Contains ("ad: interstitial at HomeScreen\nscene: LoadingCharSelection\nscene: Character_Selection\n", output);
	}

	[Fact]
	public void CreditsCloseByBackOrEscapeAndEscapeQuitsOnlyASecondLater ()
	{
		// Escape pressed just after credits close must not open the quit popup. Pressed with
		// credits open, it closes them, and only a second later does Escape bring up the popup.
		string output = new Host ().Run (At.Credits, "screen", At.CreditsBack, "wait 0.1", "screen", "key Escape", "screen",
			At.Credits, "key Escape", "wait 0.1", "screen", "wait 1", "key Escape", "screen");

		List<string> screens = Host.Screens (output);
		Assert.Contains ("creditsback", screens[0]);
		Assert.DoesNotContain ("creditsback", screens[1]);
		Assert.Contains ("\"background\"", screens[1]);
		Assert.DoesNotContain ("popupQuit", screens[2]);
		Assert.DoesNotContain ("creditsback", screens[3]);
		Assert.DoesNotContain ("popupQuit", screens[3]);
		Assert.Contains ("popupQuit", screens[4]);
	}

	[Fact]
	public void HelpFlipsToTheStoryAndBackThenReturnsToTheMenu ()
	{
		string output = new Host ().Run (At.Help, "wait 0.1", "screen", At.HelpToStory, "wait 0.1", "screen",
			At.StoryToHelp, "wait 0.1", "screen", At.HelpBack, "wait 0.1");

		List<string> screens = Host.Screens (output);
		Assert.Contains ("scene: Help\n", output);
		Assert.Contains ("\"Help\"", screens[0]);
		Assert.Contains ("\"Story\"", screens[1]);
		Assert.Contains ("\"Help\"", screens[2]);
		// Back from Help shows a Default interstitial and goes through the main menu's loading
		// scene.
		Assert.EndsWith ("ad: interstitial at Default\nscene: LoadingMainMenu\nscene: Main_Menu\n", output);
	}

	[Fact]
	public void StoreFromTheMenuOpensTheShopAndReturnsToTheMenu ()
	{
		string output = new Host ().Run (At.Store, "wait 0.1", "screen", At.StoreBack, "wait 0.1");

		Assert.Contains ("scene: LoadingStore\nscene: Store\n", output);
		Assert.Contains ("\"Shop\"", Host.Screens (output)[0]);
		Assert.EndsWith ("scene: LoadingMainMenu\nscene: Main_Menu\n", output);
	}

	[Fact]
	public void EscapeOpensTheQuitPopupThatBlocksTheMenuUntilNoOrQuit ()
	{
		// While the popup is up, Play does nothing: no ad line is printed and the scene stays
		// Main_Menu. No closes the popup, and Yes prints quit as the last output.
		string output = new Host ().Run ("key Escape", "screen", At.Play, "wait 0.1", "state", At.QuitNo, "wait 0.1", "screen",
			"key Escape", At.QuitYes, "state");

		List<string> screens = Host.Screens (output);
		Assert.Contains ("popupQuit", screens[0]);
		Assert.DoesNotContain ("ad:", output);
		Assert.Equal ("Main_Menu", Host.States (output)[0]["scene"]);
		Assert.DoesNotContain ("popupQuit", screens[1]);
		Assert.EndsWith ("quit\n", output);
	}

	[Fact]
	public void EachWatchedVideoPaysOnceButNotWhileTheQuitPopupIsUp ()
	{
		// The first two Watch clicks, with a trip to Help between them, each pay 1000 coins. The
		// third comes while the quit popup is open, so it shows no video and pays nothing, leaving
		// two video lines in all.
		string output = new Host ().Run ("screen", At.Watch, "state", At.Help, "wait 0.1", At.HelpBack, "wait 0.1", At.Watch, "state",
			"key Escape", At.Watch, "state");

		List<Dictionary<string, string>> states = Host.States (output);
		Assert.Contains ("button \"Watch\"", Host.Screens (output)[0]);
		Assert.Equal (2, output.Split ("ad: rewarded video at HomeScreen\n").Length - 1);
		Assert.Equal ("1000 gems 0 0 0 playerLevel 1", states[0]["coins"]);
		Assert.Equal ("2000 gems 0 0 0 playerLevel 1", states[1]["coins"]);
		Assert.Equal ("2000 gems 0 0 0 playerLevel 1", states[2]["coins"]);
	}

	[Fact]
	public void LoadingScreensDrawTheLoadingArtAndLoadTheirScene ()
	{
		// The script visits the store from character select and comes back, enters every stage in
		// turn and leaves it through the pause menu's select button, then returns to the main
		// menu. The screen taken 0.03 seconds after Play catches the loading art filling the
		// 1280x720 screen.
		List<string> commands = new List<string> { At.Play, "wait 0.03", "screen", "wait 0.1", At.SelectStore, "wait 0.1", At.StoreBack, "wait 0.1" };
		for (int stage = 1; stage <= 9; stage++)
		{
			commands.AddRange (new[] { At.Start, "wait 0.1", At.Stage[stage], "wait 4.2", At.Pause, At.PauseSelect, "wait 0.1" });
		}
		commands.AddRange (new[] { At.SelectBack, "wait 0.1" });
		string output = new Host ("playerLevel=9").Run (commands.ToArray ());

		Assert.Contains ("\"Loading\" 0,0 1280x720", Host.Screens (output)[0]);
		Assert.Contains ("scene: LoadingStore\nscene: Store\n", output);
		Assert.Contains ("scene: Loading\nscene: Level_Selection\n", output);
		for (int stage = 1; stage <= 9; stage++)
		{
			Assert.Contains ("scene: Load_Level\nscene: Level_0" + stage + "\n", output);
		}
		Assert.EndsWith ("scene: LoadingMainMenu\nscene: Main_Menu\n", output);
	}
}
