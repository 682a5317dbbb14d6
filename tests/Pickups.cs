/*
 * Checks that pickups add ammo only when the GameController-tagged player touches them. A pickup's
 * tag chooses which ammo count it adds to. A plain pickup destroys itself, and a respawning one
 * hides for a while instead.
 */
using UnityEngine;
using Xunit;

public class Pickups
{
	[Fact]
	public void PickupAddsItsAmountToItsOwnAmmoAndGoes ()
	{
		Scene.New();
		Scene.SetAmmo(30, 0, 0);
		ammopickup pickup = Scene.Add<ammopickup>("fire");
		pickup.fireamount = 7;
		Scene.Touch(pickup, Scene.Player());
		Scene.Run(1);
		Assert.Equal(new[] { 37, 0, 0 }, Scene.Ammo());
		Assert.Null(GameObject.Find("ammopickup"));
	}

	[Fact]
	public void PickupOverItsCapAddsNothingButGoes ()
	{
		Scene.New();
		Scene.SetAmmo(0, 41, 26);
		// Water at 41 and bomb at 26 are already over these pickups' caps, so both counts stay the
		// same.
		Scene.Touch(Scene.Add<ammopickup>("water"), Scene.Player());
		Scene.Touch(Scene.Add<ammopickup>("bomb"), Scene.Player());
		Scene.Run(1);
		Assert.Equal(new[] { 0, 41, 26 }, Scene.Ammo());
		Assert.Null(GameObject.Find("ammopickup"));
	}

	[Fact]
	public void PickupTouchedByAnotherObjectStays ()
	{
		Scene.New();
		Scene.SetAmmo(0, 0, 0);
		ammopickup pickup = Scene.Add<ammopickup>("bomb");
		Scene.Touch(pickup, new GameObject("enemy") { tag = "enemy" });
		Scene.Run(1);
		Assert.Equal(0, shooting.AmmoAmountBomb);
		Assert.NotNull(GameObject.Find("ammopickup"));
		// Touch sends the message directly, so the ammo changes without a frame; a bomb pickup
		// left at its default amount adds 5.
		Scene.Touch(pickup, Scene.Player());
		Assert.Equal(5, shooting.AmmoAmountBomb);
	}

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
		// After 10 frames (1 s), the renderer and collider are enabled again and the pickup gives
		// 10 more.
		Scene.Run(10);
		Assert.True(look.enabled && body.enabled);
		Scene.Touch(script, player);
		Assert.Equal(20, shooting.AmmoAmountFire);
	}
}
