/*
 * These tests drive the store through a Host that starts from a key=value setting and runs a list
 * of commands, then check its text output. Each "screen" command adds one dump, which Host.Screens
 * splits out in order, and each "state" command prints the coins and owned fighters. Running a
 * second command list on the same Host checks what the store saved.
 */
using System.Collections.Generic;
using Xunit;

/// <summary>
/// Jobs 11 to 13: the store's shop tab, upgrades and unlocks, and the prices and branches they
/// rest on.
/// </summary>
public class StoreTests
{
	/// <summary>
	/// This health upgrade button appears only while the selected fighter is owned, so the tests
	/// use it to tell a locked fighter from an unlocked one.
	/// </summary>
	const string HealthButton = "button \"\" 924,122 191x72";

	/// <summary>
	/// Opens the store, switches to the upgrades tab and then appends the test's own steps. Screen
	/// indices therefore count from the first "screen" among those steps.
	/// </summary>
	static List<string> Upgrades (params string[] then)
	{
		List<string> commands = new List<string> { At.Store, "wait 0.1", At.ToUpgrades, "wait 0.03" };
		commands.AddRange (then);
		return commands;
	}

	[Fact]
	public void ShopTabShowsTheCoinsAndOpensTheUpgradesOrComingSoon ()
	{
		string output = new Host ("playerCoins=1234").Run (At.Store, "wait 0.1", "screen", At.ToUpgrades, "wait 0.03", "screen",
			At.ToShop, "wait 0.03", "screen");
		// A second Host set only to level 5 shows ComingSoon on its first store screen rather than
		// the unlock art.
		string later = new Host ("playerLevel=5").Run (At.Store, "wait 0.1", "screen");

		List<string> screens = Host.Screens (output);
		Assert.Contains ("label \"x1234\" 272,28", screens[0]);
		Assert.Contains ("\"Shop_unlock\"", screens[0]);
		Assert.Contains ("\"Upgrades\"", screens[1]);
		Assert.Contains ("\"Shop\"", screens[2]);
		Assert.Contains ("\"ComingSoon\"", Host.Screens (later)[0]);
	}

	[Fact]
	public void UpgradeCostsTheTierPriceRaisesTheStatAndIsSaved ()
	{
		Host host = new Host ("playerCoins=7000");
		// The first Cancel leaves the coins at 7000 in the first state dump. Confirming then takes
		// the 6500 first-tier price, which leaves 500.
		string output = host.Run (Upgrades ("screen", At.UpgradeHealth, "wait 0.03", "screen", At.Cancel, "state",
			At.UpgradeHealth, At.Confirm, "wait 0.03", "state", "screen", At.UpgradeAttack, "wait 0.03", "screen",
			At.NoticeOk, "wait 0.03", "screen"));
		// Reusing the same host re-opens the store, so the 500 coins and the next tier price of
		// 8000 must have been saved.
		string later = host.Run (Upgrades ("screen", "state"));

		List<string> screens = Host.Screens (output);
		Assert.Contains ("label \"x6500\"", screens[0]);
		Assert.Contains ("Do you want to buy this Health Upgrade?", screens[1]);
		Assert.Contains ("label \"6500\"", screens[1]);
		Assert.Contains ("coins 7000 ", output);
		Assert.Contains ("coins 500 ", output);
		Assert.Contains ("label \"x8000\"", screens[2]);
		Assert.Contains ("texture \"texHealth\" 895,86 124x20", screens[2]);
		Assert.Contains ("You don't have enuf money to buy Attack Upgrade", screens[3]);
		Assert.DoesNotContain ("enuf money", screens[4]);
		Assert.Contains ("coins 500 ", later);
		Assert.Contains ("label \"x8000\"", Host.Screens (later)[0]);
	}

	[Fact]
	public void TiersClimbTheLadderToCompleteAndEachStatRises ()
	{
		List<string> commands = Upgrades ("screen");
		// Four confirmed health tiers cost 6500 + 8000 + 10000 + 15000 = 39500.
		for (int tier = 0; tier < 4; tier++)
		{
			commands.AddRange (new[] { At.UpgradeHealth, At.Confirm, "wait 0.03", "screen" });
		}
		// The fifth health press, made at Complete, opens no confirm. Attack and defense then take
		// 6500 each, so 100000 - 39500 - 13000 = 47500.
		commands.AddRange (new[] { At.UpgradeHealth, "wait 0.03", "screen", At.UpgradeAttack, At.Confirm, At.UpgradeDefense, At.Confirm,
			"wait 0.03", "screen", "state", At.Previous, At.Previous, "wait 0.03", "screen" });
		string output = new Host ("playerCoins=100000").Run (commands);

		List<string> screens = Host.Screens (output);
		Assert.Contains ("label \"x6500\"", screens[0]);
		Assert.Contains ("label \"x8000\"", screens[1]);
		Assert.Contains ("label \"x10000\"", screens[2]);
		Assert.Contains ("label \"x15000\"", screens[3]);
		Assert.Contains ("label \"Complete\" 1002,138", screens[4]);
		Assert.DoesNotContain ("Do you want", screens[5]);
		Assert.Contains ("texture \"texAttack\" 960,293 79x20", screens[6]);
		Assert.Contains ("texture \"texArmor\" 934,504 97x20", screens[6]);
		Assert.Contains ("coins 47500 ", output);
		// Lolita and Aghori climb a dearer ladder: 2000 more than her 35000 for the first tier.
		Assert.Contains ("label \"x37000\"", screens[7]);
	}

	[Fact]
	public void TooFewCoinsOpenTheNoticeAndTheExactPriceIsEnough ()
	{
		// Starting with exactly 6500 coins, two Next presses reach a locked fighter priced at
		// 15000, which cannot be afforded. The health tier at 6500 is still affordable. After the
		// confirm opens, Next is pressed but the screen stays on Katya.
		string output = new Host ("playerCoins=6500").Run (Upgrades (At.Next, At.Next, "wait 0.03", "screen", At.Unlock, "wait 0.03",
			"screen", At.NoticeOk, "wait 0.03", "screen", At.Previous, At.Previous, At.UpgradeHealth, At.Next, "wait 0.03", "screen",
			At.Cancel, At.Previous, "wait 0.03", "screen", At.Next, "wait 0.03", "screen"));

		List<string> screens = Host.Screens (output);
		Assert.Contains ("\"Lock\"", screens[0]);
		Assert.Contains ("button \"BuyButton\"", screens[0]);
		Assert.Contains ("label \"15000\"", screens[0]);
		Assert.DoesNotContain (HealthButton, screens[0]);
		Assert.Contains ("You don't have enuf money to buy Mitra", screens[1]);
		Assert.DoesNotContain ("enuf money", screens[2]);
		// The confirm opens at the exact price, and the arrows wait while it is open.
		Assert.Contains ("Do you want to buy this Health Upgrade?", screens[3]);
		Assert.Contains ("\"KatyaName\"", screens[3]);
		Assert.Contains ("\"AghoriName\"", screens[4]);
		Assert.Contains ("\"KatyaName\"", screens[5]);
	}

	[Fact]
	public void UnlockingTakesTheCostOwnsTheFighterAndIsSaved ()
	{
		Host host = new Host ("playerCoins=40000");
		// Two Previous presses reach Lolita, who costs 35000, so confirming leaves 40000 - 35000 =
		// 5000.
		string output = host.Run (Upgrades (At.Previous, At.Previous, "wait 0.03", "screen", At.Unlock, "wait 0.03", "screen",
			At.Confirm, "wait 0.03", "screen", "state"));
		// A bare "state" run on the same host, without opening the store, shows that ownership
		// persisted.
		string later = host.Run ("state");

		List<string> screens = Host.Screens (output);
		Assert.Contains ("\"LolitaName\"", screens[0]);
		Assert.Contains ("\"Lock\"", screens[0]);
		Assert.Contains ("label \"35000\"", screens[0]);
		Assert.Contains ("Do you want to buy Lolita?", screens[1]);
		Assert.DoesNotContain ("\"Lock\"", screens[2]);
		Assert.Contains (HealthButton, screens[2]);
		Assert.Contains ("coins 5000 ", output);
		Assert.Contains ("owned Katya Guena Lolita", output);
		Assert.Contains ("owned Katya Guena Lolita", later);
	}
}
