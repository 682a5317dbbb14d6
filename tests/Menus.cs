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
		Assert.Contains("Welcome to the element arena!\nHighest Level: 1", GUI.drawn);
		Scene.SetAmmo(3, 3, 3);
		Assert.True(Scene.Click("New Game"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Player level"));
		Scene.AssertReset(20);

		PlayerPrefs.SetInt("Player level", 3);
		Scene.SetAmmo(3, 3, 3);
		Scene.Add<Mainmenu>();
		Assert.True(Scene.Click("Continue"));
		Assert.Equal(3, Application.loadedLevel);
		Scene.AssertReset(20);
	}
}
