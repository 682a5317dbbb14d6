using UnityEngine;
using Xunit;

public class Pickups
{
	[Fact]
	public void RespawningPickupAddsItsAmountHidesAndComesBack ()
	{
		Scene.New();
		Scene.SetAmmo(0, 0, 0);
		GameObject player = Scene.Player();
		GameObject pickup = new GameObject("respawn") { tag = "fire" };
		Renderer look = pickup.AddComponent<Renderer>();
		Collider2D body = pickup.AddComponent<Collider2D>();
		ammopickuprespawn script = pickup.AddComponent<ammopickuprespawn>();
		Scene.Touch(script, player);
		Assert.Equal(10, shooting.AmmoAmountFire);
		Assert.False(look.enabled || body.enabled);
		Scene.Run(10);
		Assert.True(look.enabled && body.enabled);
		Scene.Touch(script, player);
		Assert.Equal(20, shooting.AmmoAmountFire);
	}
}
