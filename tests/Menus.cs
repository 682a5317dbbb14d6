/*
 * Checks the menu screens through the GUI stub: a click sets GUI.click and runs one frame, and it
 * returns true only when that frame loaded a scene. The tests check which level or named scene
 * each button loads, the saved level, and the reset of health and ammo.
 */
using UnityEngine;
using Xunit;

public class Menus
{
	[Fact]
	public void MainMenuStartsANewGameOrContinuesTheSavedLevel ()
	{
		Scene.New();
		PlayerPrefs.SetInt("Player level", 0);
		Scene.Add<Mainmenu>();
		Scene.Run(2);
		// A saved level of 0 is shown as highest level 1.
		Assert.Contains("Welcome to the element arena!\nHighest Level: 1", GUI.drawn);
		Scene.SetAmmo(3, 3, 3);
		Assert.True(Scene.Click("New Game"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Player level"));
		// Starting or continuing a game resets health to 20 and all ammo to 0.
		Scene.AssertReset(20);

		PlayerPrefs.SetInt("Player level", 3);
		Scene.SetAmmo(3, 3, 3);
		Scene.Add<Mainmenu>();
		Assert.True(Scene.Click("Continue"));
		Assert.Equal(3, Application.loadedLevel);
		Scene.AssertReset(20);
	}

	[Fact]
	public void MainMenuOpensInstructionsAndCreditsAndQuits ()
	{
		Scene.New();
		Scene.Add<Mainmenu>();
		Assert.True(Scene.Click("Instructions"));
		Assert.Equal("instructions", Application.loadedLevelName);
		Scene.Add<Mainmenu>();
		Assert.True(Scene.Click("Credits"));
		Assert.Equal("credit", Application.loadedLevelName);
		// Cleared first, so only the Quit click can make the assertion pass.
		Application.quitRequested = false;
		Scene.Add<Mainmenu>();
		Scene.Click("Quit");
		Assert.True(Application.quitRequested);
	}

	/// <summary>
	/// Shared by the instructions and credits tests: the first text drawn must begin with the given
	/// text, and Main Menu must load level 0.
	/// </summary>
	static void ShowsTextAndGoesBack<T> (string text) where T : Component, new()
	{
		Scene.New();
		Scene.Add<T>();
		Scene.Run(1);
		Assert.StartsWith(text, GUI.drawn[0]);
		Assert.True(Scene.Click("Main Menu"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void InstructionsShowTheControlsAndGoBack () { ShowsTextAndGoesBack<Instructions>("Use W A S D to move\n Press Space to shoot"); }

	[Fact]
	public void CreditsShowTheNamesAndGoBack () { ShowsTextAndGoesBack<credits>("Concept, Character Models"); }

	[Fact]
	public void GameOverRetriesRestartsOrQuits ()
	{
		Scene.New();
		PlayerPrefs.SetInt("Player level", 4);
		Scene.SetAmmo(3, 3, 3);
		ammogui.playerhealth = 0;
		Scene.Add<GameOver>();
		Assert.True(Scene.Click("Retry Level"));
		Assert.Equal(4, Application.loadedLevel);
		// Retry reloads the saved level 4 with health 5 and no ammo, while Restart goes to level 0
		// and saves level 1.
		Scene.AssertReset(5);

		Scene.Add<GameOver>();
		Assert.True(Scene.Click("Restart Game"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Player level"));

		Application.quitRequested = false;
		Scene.Add<GameOver>();
		Scene.Click("Quit");
		Assert.True(Application.quitRequested);
	}
}
