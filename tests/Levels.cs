using UnityEngine;
using Xunit;

public class Levels
{
	[Fact]
	public void WallRemovesWhatTouchesIt ()
	{
		Scene.New();
		wall block = Scene.Add<wall>();
		Scene.Touch(block, new GameObject("shot"));
		Scene.Run(1);
		Assert.Null(GameObject.Find("shot"));
		Assert.NotNull(GameObject.Find("wall"));
	}
}
