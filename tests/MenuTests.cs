/*
 * Drives the main menu through Program.Command as typed commands, then reads back positions,
 * scales, text meshes, button flags, Preferences and the captured console. Each test gets a new
 * instance whose constructor redirects output, wipes PlayerPrefs and reloads MainMenu, which
 * clears the static scene and Clock, so each test starts from the same state as long as tests run
 * one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The menu scene's jobs, run through the example as a user's commands.
public class MenuTests {
	/// <summary>
	/// Collects all Console output, Debug.Log and ConsoliAds lines included, for the log checks.
	/// </summary>
	StringWriter log = new StringWriter();

	public MenuTests () {
		Console.SetOut(log);
		// PlayerPrefs is static and outlives test instances; clearing it makes each Preferences
		// property read its default.
		Preferences.Instance.Reset();
		Program.Command("load MainMenu");
	}

	static Vector3 Position (string name) {
		return GameObject.Find(name).transform.position;
	}

	static Vector3 Scale (string name) {
		return GameObject.Find(name).transform.localScale;
	}

	static string Text (string name) {
		return GameObject.Find(name).GetComponent<tk2dTextMesh>().text;
	}

	/// <summary>
	/// Play and MoreFun must agree; the test fails if they differ, otherwise Play's flag is
	/// returned.
	/// </summary>
	static bool ButtonsEnabled () {
		bool play = GameObject.Find("Play").GetComponent<tk2dButton>().enabled;
		Assert.Equal(play, GameObject.Find("MoreFun").GetComponent<tk2dButton>().enabled);
		return play;
	}

	[Fact]
	public void StartShowsLevelAndAdsAndRateUsOnEveryThirdStart () {
		Preferences.Instance.Level = 2;
		Program.Command("load MainMenu");
		Assert.Equal("2", Text("_levelNumber"));
		Assert.True(ConsoliAds.Instance.bannerShown);
		Assert.Contains("TYPE_GAME_OPENING", log.ToString());
		// Counting the constructor's load, this is the second start: RateUs reads 2 and the rate
		// dialog stays at -10, while the third start slides it to 0.
		Assert.Equal(2, Preferences.Instance.RateUs);
		Assert.Equal(-10, Position("_dialRateUs").x);
		Program.Command("load MainMenu");
		Assert.Equal(0, Position("_dialRateUs").x);
		Assert.Equal(-10, Position("_dialExit").x);
	}

	[Fact]
	public void OpenDialogsDisablePlayAndMoreFun () {
		Assert.True(ButtonsEnabled());
		// Command resets Input.held to None after its frame, so this is a single Escape press.
		Program.Command("key Escape");
		Assert.Equal(0, Position("_dialExit").x);
		Assert.False(ButtonsEnabled());
		// A line starting with an object name sends its last word as a message to that object's
		// scripts.
		Program.Command("1_MainMenu No");
		Assert.True(ButtonsEnabled());
		Preferences.Instance.RateUs = 2;
		Program.Command("load MainMenu");
		Assert.False(ButtonsEnabled());
		Program.Command("1_MainMenu NoLike");
		Assert.True(ButtonsEnabled());
	}

	[Fact]
	public void PlaySlidesToLevelSelection () {
		// Score is set after the constructor's load, so the 5000 shown means "_score" is filled no
		// earlier than this Play press.
		Preferences.Instance.Score = 5000;
		Program.Command("1_MainMenu Play");
		Assert.False(ConsoliAds.Instance.bannerShown);
		Assert.Equal("5000", Text("_score"));
		Assert.Equal(1.808074f, Position("_store_btn").y);
		Assert.Equal(-10, Position("1_MainMenu").x);
		Assert.Equal(0, Position("2_LevelSelection").x);
		Assert.Contains("TYPE_GAME_CLOSING", log.ToString());
	}

	[Fact]
	public void DialogAndMenuButtons () {
		// Application.quit is static and no scene load clears it, so it is reset before checking
		// that Yes sets it.
		Application.quit = false;
		Program.Command("1_MainMenu Yes");
		Assert.True(Application.quit);
		Program.Command("1_MainMenu MoreFun");
		Assert.Equal(ConsoliAds.Instance.MoreFunURL(), Application.openedURL);
		Preferences.Instance.RateUs = 2;
		Program.Command("load MainMenu");
		Program.Command("1_MainMenu YesLike");
		Assert.Equal(ConsoliAds.Instance.RateUsURL(), Application.openedURL);
		Assert.Equal(-10, Position("_dialRateUs").x);
		Program.Command("1_MainMenu Help");
		Assert.Contains("Help clicked", log.ToString());
		Preferences.Instance.Score = 10;
		Preferences.Instance.Engine = 80;
		// ResetDefaults is expected to clear every saved value: Score and RateUs back to 0, and
		// Engine to its first level, 60.
		Program.Command("1_MainMenu ResetDefaults");
		Assert.Equal(0, Preferences.Instance.Score);
		Assert.Equal(60, Preferences.Instance.Engine);
		Assert.Equal(0, Preferences.Instance.RateUs);
	}

	/// <summary>
	/// The panel's first item starts at full scale, its second shrunk; NextItem and PreItem swap them.
	/// </summary>
	static void SwapsItems (string panel, string first, string second) {
		Assert.Equal(new Vector3(1, 1, 1), Scale(first));
		Assert.Equal(new Vector3(0, 0, 1), Scale(second));
		Program.Command(panel + " NextItem");
		Assert.Equal(new Vector3(0, 0, 1), Scale(first));
		Assert.Equal(new Vector3(1, 1, 1), Scale(second));
		Program.Command(panel + " PreItem");
		Assert.Equal(new Vector3(1, 1, 1), Scale(first));
		Assert.Equal(new Vector3(0, 0, 1), Scale(second));
	}

	[Fact]
	public void LevelSelection () {
		SwapsItems("2_LevelSelection", "_city1", "_city2");
		Program.Command("1_MainMenu Play");
		Program.Command("2_LevelSelection Back");
		Assert.Equal(0, Position("1_MainMenu").x);
		Assert.Equal(10, Position("2_LevelSelection").x);
		Assert.Equal(3, Position("_store_btn").y);
		Program.Command("1_MainMenu Play");
		Program.Command("2_LevelSelection Next");
		Assert.Equal(-10, Position("2_LevelSelection").x);
		Assert.Equal(0, Position("3_CarSelection").x);
		Assert.Equal(1.808074f, Position("_store_btn").y);
	}

	[Fact]
	public void CarSelection () {
		SwapsItems("3_CarSelection", "_car1", "_car2");
		Program.Command("1_MainMenu Play");
		Program.Command("2_LevelSelection Next");
		Program.Command("3_CarSelection Next");
		Assert.Equal(-10, Position("3_CarSelection").x);
		Assert.Equal(0, Position("_Upgrades").x);
		Program.Command("3_CarSelection Back");
		Assert.Equal(10, Position("3_CarSelection").x);
		Assert.Equal(0, Position("2_LevelSelection").x);
	}
}
