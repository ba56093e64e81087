/*
 * Exercises the upgrades panel by loading the menu with a chosen score and sending stat button
 * presses. It then checks Preferences, the level and cost text meshes, and the two dialogs. A
 * dialog counts as open when its x scale is 1, and one-second waits let it close again.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The upgrades shop, run through the example as a user's commands.
public class UpgradesTests {
	StringWriter log = new StringWriter();

	public UpgradesTests () {
		Console.SetOut(log);
		Preferences.Instance.Reset();
	}

	/// <summary>
	/// Score is set before the load, so the loaded menu starts with it.
	/// </summary>
	static void Start (int score) {
		Preferences.Instance.Score = score;
		Program.Command("load MainMenu");
	}

	static string Text (string name) {
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	static float Shown (string dialog) {
		return GameObject.Find(dialog).transform.localScale.x;
	}

	[Fact]
	public void UpgradeSpendsTheScoreOrShowsNoMoney () {
		Start(2500);
		Assert.Equal("1 of 5", Text("_steering"));
		Assert.Equal("2000", Text("_steeringCost"));
		Assert.Equal(0, Shown("_dialWelldone"));
		// The first Steering upgrade costs 2000, leaving 2500 - 2000 = 500, below the next price
		// of 3000, so the second press must show NoMoney and change nothing.
		Program.Command("_Upgrades Steering");
		Assert.Equal("2 of 5", Text("_steering"));
		Assert.Equal("3000", Text("_steeringCost"));
		Assert.Equal(500, Preferences.Instance.Score);
		Assert.Equal("500", Text("_score"));
		Assert.Equal(1, Shown("_dialWelldone"));
		Program.Command("wait 1");
		Assert.Equal(0, Shown("_dialWelldone"));
		Program.Command("_Upgrades Steering");
		Assert.Equal(1, Shown("_dialNoMoney"));
		Assert.Equal(500, Preferences.Instance.Score);
		Assert.Equal("2 of 5", Text("_steering"));
		Program.Command("wait 1");
		Assert.Equal(0, Shown("_dialNoMoney"));
		Program.Command("_Upgrades Back");
		Assert.Equal(10, GameObject.Find("_Upgrades").transform.position.x);
		Assert.Equal(0, GameObject.Find("3_CarSelection").transform.position.x);
		Program.Command("_Upgrades Next");
		Assert.Contains("Application.LoadLevel LoadingScreen", log.ToString());
	}

	[Fact]
	public void OneStatWalksToTheTopThenStops () {
		Start(20000);
		// Upgrades from level 2 to 5 cost 14000 in all, leaving 6000 of 20000.
		int[] prices = { 2000, 3000, 4000, 5000 };
		int score = 20000;
		for (int level = 2; level <= 5; level++) {
			Program.Command("_Upgrades Engine");
			score -= prices[level - 2];
			Assert.Equal(UpgradesUI.engine[level - 1], Preferences.Instance.Engine);
			Assert.Equal(level + " of 5", Text("_engine"));
			Assert.Equal(score, Preferences.Instance.Score);
		}
		Assert.Equal("0", Text("_engineCost"));
		// The wait lets the last Welldone dialog close, so the press at the top level can be
		// checked to open neither dialog.
		Program.Command("wait 1");
		Program.Command("_Upgrades Engine");
		Assert.Equal(score, Preferences.Instance.Score);
		Assert.Equal(0, Shown("_dialWelldone"));
		Assert.Equal(0, Shown("_dialNoMoney"));
		// Reloading shows that the level is read back from Preferences.
		Program.Command("load MainMenu");
		Assert.Equal("5 of 5", Text("_engine"));
	}

	[Theory]
	[InlineData("Steering", 24f, 2000)]
	[InlineData("Engine", 65f, 2000)]
	[InlineData("Fuel", 120f, 1500)]
	[InlineData("Brake", 80f, 2000)]
	public void EachButtonUpgradesItsOwnStat (string stat, float upgraded, int price) {
		Start(10000);
		Program.Command("_Upgrades " + stat);
		Assert.Equal(upgraded, typeof(Preferences).GetProperty(stat).GetValue(Preferences.Instance));
		Assert.Equal(10000 - price, Preferences.Instance.Score);
		foreach (string other in new string[] { "Steering", "Engine", "Fuel", "Brake" }) {
			// Text mesh names are the stat lower-cased after an underscore, e.g. Fuel gives
			// "_fuel"; only the pressed stat moves to level 2.
			Assert.Equal(other == stat ? "2 of 5" : "1 of 5", Text("_" + other.ToLower()));
		}
	}
}
