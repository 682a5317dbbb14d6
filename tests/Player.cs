/*
 * Checks the player scripts: WASD movement and facing the mouse, firing along the facing with a
 * fire-rate delay, switching the ammo type with Q, setting ammo at the start of a level, and a
 * shot that is removed unless it touches the player.
 */
using UnityEngine;
using Xunit;

public class Player
{
	[Fact]
	public void WasdMovesAndThePlayerFacesTheMouse ()
	{
		Scene.New();
		charactermove player = Scene.Add<charactermove>("GameController");
		// Half the screen's height spans 5 units: the mouse is over the world point (2, 1).
		Input.mousePosition = new Vector3(Screen.width / 2 + 120, Screen.height / 2 + 60, 0);
		Input.keys.UnionWith(new[] { KeyCode.W, KeyCode.D });
		Scene.Run(2);
		Input.keys.Clear();
		Input.keys.UnionWith(new[] { KeyCode.S, KeyCode.A });
		Scene.Run(1);
		// Two frames of W+D minus one frame of S+A leave one frame of net motion, (1, 1). From
		// there the mouse point (2, 1) lies along (1, 0), which is where transform.up must point.
		Assert.Equal(1, player.transform.position.x, 4);
		Assert.Equal(1, player.transform.position.y, 4);
		Assert.Equal(1, player.transform.up.x, 4);
		Assert.Equal(0, player.transform.up.y, 4);
	}

	/// <summary>
	/// Each shot prefab has a Rigidbody2D so the tests can read the velocity the script gives it.
	/// </summary>
	static shooting Weapon ()
	{
		shooting weapon = Scene.Add<shooting>("GameController");
		weapon.shotfire = Shot("fire");
		weapon.shotwater = Shot("water");
		weapon.shotexplode = Shot("bomb");
		return weapon;
	}

	static GameObject Shot (string tag)
	{
		GameObject shot = Scene.Prefab(tag, tag);
		shot.AddComponent<Rigidbody2D>();
		return shot;
	}

	[Fact]
	public void SpaceFiresFireAlongTheFacingAndSpendsAmmo ()
	{
		Scene.New();
		Scene.SetAmmo(5, 5, 5);
		shooting weapon = Weapon();
		weapon.transform.position = new Vector3(1, 2, 0);
		weapon.transform.rotation = Quaternion.Euler(0, 0, 90);
		Input.keys.Add(KeyCode.Space);
		Scene.Run(1);
		GameObject shot = GameObject.Find("fire(Clone)");
		Assert.Equal(1, shot.transform.position.x);
		Assert.Equal(2, shot.transform.position.y);
		// A 90° turn about z makes transform.up (-1, 0), so speed 3 along it gives a velocity of
		// (-3, 0).
		Assert.Equal(-3, shot.rigidbody2D.velocity.x, 4);
		Assert.Equal(0, shot.rigidbody2D.velocity.y, 4);
		Assert.Equal(4, shooting.AmmoAmountFire);
		// Fire rate 0.5 s: none in the next 0.4 s, one more by 0.6 s.
		Scene.Run(4);
		Assert.Equal(4, shooting.AmmoAmountFire);
		Scene.Run(2);
		Assert.Equal(3, shooting.AmmoAmountFire);
	}

	[Fact]
	public void QCyclesFireWaterBombAndAnEmptyTypeFiresNothing ()
	{
		Scene.New();
		Scene.SetAmmo(5, 0, 5);
		Weapon();
		Scene.Press(KeyCode.Q);
		Assert.Equal(3, shooting.ammoselect);
		Scene.Press(KeyCode.Q);
		// A second Q in the next frame leaves the selection unchanged.
		Assert.Equal(3, shooting.ammoselect);
		Scene.Run(1);
		Scene.Press(KeyCode.Space);
		Assert.Null(GameObject.Find("water(Clone)"));
		Scene.Press(KeyCode.Q);
		Assert.Equal(1, shooting.ammoselect);
		Scene.Run(6);
		Scene.Press(KeyCode.Space);
		// With no rotation, up is (0, 1), so the bomb moves at 2.7 straight along y.
		Assert.Equal(2.7f, GameObject.Find("bomb(Clone)").rigidbody2D.velocity.y, 4);
		Assert.Equal(4, shooting.AmmoAmountBomb);
		Scene.Run(1);
		Scene.Press(KeyCode.Q);
		Assert.Equal(2, shooting.ammoselect);
	}

	[Fact]
	public void LevelStartSetsTheAmmo ()
	{
		Scene.New();
		Scene.SetAmmo(9, 9, 9);
		levelstart start = Scene.Add<levelstart>();
		start.fireammo = 4;
		start.waterammo = 5;
		start.bombammo = 6;
		Scene.Run(1);
		Assert.Equal(new[] { 4, 5, 6 }, Scene.Ammo());
	}

	[Fact]
	public void PlayerShotGoesOnTouchingAnythingButThePlayer ()
	{
		Scene.New();
		bullet shot = Scene.Add<bullet>("fire");
		Scene.Touch(shot, Scene.Player());
		Scene.Run(1);
		Assert.NotNull(GameObject.Find("bullet"));
		Scene.Touch(shot, new GameObject("rock"));
		Scene.Run(1);
		Assert.Null(GameObject.Find("bullet"));
	}
}
