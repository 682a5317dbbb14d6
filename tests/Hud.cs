using UnityEngine;
using Xunit;

public class Hud
{
	[Fact]
	public void PTogglesPauseAndTheButtonUnpauses ()
	{
		Scene.New();
		Scene.Add<pausemenu>();
		Scene.Run(3);
		Scene.Press(KeyCode.P);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Click me to unpause", GUI.drawn);
		Scene.Run(2);
		Scene.Press(KeyCode.P);
		Assert.Equal(1, Time.timeScale);
		Scene.Run(2);
		Scene.Press(KeyCode.P);
		Assert.Equal(0, Time.timeScale);
		Scene.Click("Click me to unpause");
		Assert.Equal(1, Time.timeScale);
		Scene.Run(1);
		Assert.DoesNotContain("Click me to unpause", GUI.drawn);
	}
}
