/*
 * Tests of the HUD and the pause menu: after running frames with Scene.Run, or a key or click
 * through Scene.Press and Scene.Click, they read the texts the GUI drew, Time.timeScale and
 * whether Scene.Run reported a load of the GameOver scene.
 */
using UnityEngine;
using Xunit;

public class Hud
{
	[Fact]
	public void HudShowsTheCountsAndTheTimerEndsInGameOver ()
	{
		Scene.New();
		ammogui.playerhealth = 5;
		Scene.SetAmmo(1, 2, 3);
		shooting weapon = Scene.Add<shooting>("GameController");
		weapon.gameObject.AddComponent<ammogui>().myTimer = 1;
		Assert.False(Scene.Run(1));
		// After one 0.1 s frame the 1 s timer reads 0.9.
		Assert.Equal("Health: 5\n*Fire: 1\nWater: 2\nBomb: 3\n Time:0.9", GUI.drawn[0]);
		Assert.False(Scene.Run(8));
		// The eleventh frame, 1.1 s in, is the one that loads GameOver.
		Assert.True(Scene.Run(2));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "\n*Bomb: 3")]
	[InlineData(2, "\n*Fire: 1")]
	[InlineData(3, "\n*Water: 2")]
	public void StarMarksTheSelectedAmmo (int select, string line)
	{
		Scene.New();
		Scene.SetAmmo(1, 2, 3);
		shooting.ammoselect = select;
		Scene.Add<ammogui>().myTimer = 5;
		Scene.Run(1);
		Assert.Contains(line, GUI.drawn[0]);
		// Two pieces mean exactly one star in the text.
		Assert.Equal(2, GUI.drawn[0].Split('*').Length);
	}

	[Fact]
	public void NoHealthLeftIsGameOver ()
	{
		Scene.New();
		ammogui.playerhealth = 0;
		Scene.Add<ammogui>().myTimer = 5;
		Assert.True(Scene.Run(1));
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void PTogglesPauseAndTheButtonUnpauses ()
	{
		Scene.New();
		Scene.Add<pausemenu>();
		Scene.Press(KeyCode.P);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Click me to unpause", GUI.drawn);
		Scene.Run(2);
		Scene.Press(KeyCode.P);
		Assert.Equal(1, Time.timeScale);
		Scene.Run(2);
		Scene.Press(KeyCode.P);
		Assert.Equal(0, Time.timeScale);
		// Clicking the drawn button's label also unpauses, and the next frame no longer draws it.
		Scene.Click("Click me to unpause");
		Assert.Equal(1, Time.timeScale);
		Scene.Run(1);
		Assert.DoesNotContain("Click me to unpause", GUI.drawn);
	}
}
