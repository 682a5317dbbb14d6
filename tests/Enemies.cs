/*
 * Tests of the enemy, shot and hazard components, each on a fresh scene from Scene.New. A test
 * attaches the component under test, sets its public fields, delivers contacts with Scene.Touch
 * and advances frames with Scene.Run, then checks health values and which objects remain. Destroy
 * lands only at the end of a frame, so existence checks come after a Run, while health changes can
 * be read straight after a touch. Static fields such as ammogui.playerhealth and the hitRate
 * fields are shared across objects and tests, so the tests set them first.
 */
using UnityEngine;
using Xunit;

public class Enemies
{
	/// <summary>
	/// Find returns only active objects not yet destroyed, so this turns true at the end of the
	/// frame in which Destroy was called.
	/// </summary>
	static bool Gone (string name) { return GameObject.Find(name) == null; }

	[Fact]
	public void FireWeaknessTakesOnlyFireAndFallsAtZero ()
	{
		Scene.New();
		// The object is found below by the component's type name, "fireweakness", not by the
		// string passed here.
		fireweakness enemy = Scene.Add<fireweakness>("enemy");
		enemy.self = enemy.gameObject;
		enemy.hitbox = new GameObject("hitbox");
		enemy.health = 2;
		// The water touch does nothing; the fire one takes health from 2 to 1 and leaves the shot
		// standing.
		Scene.Touch(enemy, new GameObject("water") { tag = "water" });
		Scene.Touch(enemy, new GameObject("shot") { tag = "fire" });
		Scene.Run(1);
		Assert.Equal(1, enemy.health);
		Assert.False(Gone("fireweakness") || Gone("shot"));
		// A second hit from the same shot reaches 0, which removes the enemy, its separate hitbox
		// and the shot together.
		Scene.Touch(enemy, GameObject.Find("shot"));
		Scene.Run(1);
		Assert.True(Gone("fireweakness") && Gone("hitbox") && Gone("shot"));
	}

	[Fact]
	public void BombWeaknessTakesOnlyBombs ()
	{
		Scene.New();
		bombweakness enemy = Scene.Add<bombweakness>("enemy");
		enemy.self = enemy.hitbox = enemy.gameObject;
		enemy.health = 1;
		Scene.Touch(enemy, new GameObject("fire") { tag = "fire" });
		// Read before any frame: a touch by the wrong element leaves health untouched at once.
		Assert.Equal(1, enemy.health);
		Scene.Touch(enemy, new GameObject("bomb") { tag = "bomb" });
		Scene.Run(1);
		Assert.True(Gone("bombweakness") && Gone("bomb"));
	}

	[Fact]
	public void BlockFallsOnlyAtExactlyZero ()
	{
		Scene.New();
		destroyblock1 block = Scene.Add<destroyblock1>("enemy");
		block.self = block.hitbox = block.gameObject;
		// Health 0.5 steps past zero under a hit rather than landing on it, and the block must
		// still stand.
		block.health = 0.5f;
		Scene.Touch(block, new GameObject("fire") { tag = "fire" });
		Scene.Run(1);
		Assert.False(Gone("destroyblock1"));
	}

	[Fact]
	public void GeneralEnemyTakesEachElementsDamageFlashesAndDrops ()
	{
		Scene.New();
		GameObject drop = Scene.Prefab("drop");
		generalweakness enemy = Scene.Add<generalweakness>("enemy");
		Renderer look = enemy.gameObject.AddComponent<Renderer>();
		enemy.self = enemy.gameObject;
		enemy.drop = drop;
		enemy.health = 3;
		enemy.firedamage = 2;
		enemy.bombdamage = 1;
		// waterdamage is left at 0, so water costs no health and causes no flash.
		Scene.Touch(enemy, new GameObject("water") { tag = "water" });
		Assert.Equal(3, enemy.health);
		Assert.True(look.enabled);
		Scene.Touch(enemy, new GameObject("bomb") { tag = "bomb" });
		// The bomb takes 1, leaving 2; the renderer is off for the flash and back on after a
		// frame, with no drop while health remains.
		Assert.Equal(2, enemy.health);
		Assert.False(look.enabled);
		Scene.Run(1);
		Assert.True(look.enabled);
		Assert.True(Gone("drop(Clone)"));
		// The hit that takes the last health drops the item and destroys the enemy.
		Scene.Touch(enemy, new GameObject("fire") { tag = "fire" });
		Scene.Run(1);
		Assert.True(Gone("generalweakness"));
		Assert.False(Gone("drop(Clone)"));
	}

	[Fact]
	public void EnemyShotHurtsThePlayerAndPassesEnemies ()
	{
		Scene.New();
		ammogui.playerhealth = 5;
		enemybullet shot = Scene.Add<enemybullet>();
		Scene.Touch(shot, new GameObject("enemy") { tag = "enemy" });
		Scene.Run(1);
		Assert.False(Gone("enemybullet"));
		// The enemy-tagged object let the shot through; hitting the player takes health from 5 to
		// 4 and removes the shot.
		Scene.Touch(shot, Scene.Player());
		Scene.Run(1);
		Assert.Equal(4, ammogui.playerhealth);
		Assert.True(Gone("enemybullet"));
		shot = Scene.Add<enemybullet>();
		// An untagged object stops the shot as well.
		Scene.Touch(shot, new GameObject("rock"));
		Scene.Run(1);
		Assert.True(Gone("enemybullet"));
	}

	// Two of a kind touch the player: the first hurts, the second only once the shared cooldown
	// is over.
	static T HurtsInTurn<T> (int cooldownFrames) where T : Component, new()
	{
		Scene.New();
		ammogui.playerhealth = 5;
		GameObject player = Scene.Player();
		// Two objects of one type: the second touching right after the first does no harm, so the
		// cooldown is shared rather than kept per object.
		T first = Scene.Add<T>(), second = Scene.Add<T>();
		// Each gets an Animation so the punch it plays can be checked afterwards.
		first.gameObject.AddComponent<Animation>();
		second.gameObject.AddComponent<Animation>();
		// Stay messages only, sent with no frame between them, so both land at the same moment.
		Scene.Touch(first, player, "OnCollisionStay2D");
		Scene.Touch(second, player, "OnCollisionStay2D");
		Assert.Equal(4, ammogui.playerhealth);
		// At 0.1 s a frame, 11 frames are 1.1 s, past enemyharm's one second; lava's tenth of a
		// second needs 2 frames, 0.2 s.
		Scene.Run(cooldownFrames);
		Scene.Touch(second, player, "OnCollisionStay2D");
		Assert.Equal(3, ammogui.playerhealth);
		return first;
	}

	[Fact]
	public void EnemyContactHurtsOnceASecondAcrossEnemies ()
	{
		// Static and shared across tests, so it is zeroed before the helper runs.
		enemyharm.hitRate = 0;
		Assert.True(HurtsInTurn<enemyharm>(11).animation.IsPlaying("rock punch"));
	}

	[Fact]
	public void LavaHurtsEveryTenthOfASecondAcrossLava ()
	{
		lavakill.hitRate = 0;
		HurtsInTurn<lavakill>(2);
	}

	[Fact]
	public void EnemyWalksAlongItsUpOnlyWithinRange ()
	{
		Scene.New();
		Scene.Player().transform.position = new Vector3(0, 3, 0);
		enemymove enemy = Scene.Add<enemymove>("enemy");
		enemy.movementSpeed = 2;
		enemy.detectionRange = 4;
		// One 0.1 s frame at speed 2 moves 0.2 along up, here +y, since the player 3 away is
		// within range 4.
		Scene.Run(1);
		Assert.Equal(0.2f, enemy.transform.position.y, 4);
		enemy.detectionRange = 2;
		// With range 2 the player, now 2.8 away, is out of reach and the enemy stays put.
		Scene.Run(1);
		Assert.Equal(0.2f, enemy.transform.position.y, 4);
	}

	[Fact]
	public void EnemyTurnsToThePlayerOnlyWithinRange ()
	{
		Scene.New();
		GameObject player = Scene.Player();
		player.transform.position = new Vector3(3, 0, 0);
		enemymove2 enemy = Scene.Add<enemymove2>("enemy");
		enemy.detectionRange = 4;
		Scene.Run(1);
		// The player at (3, 0) is 3 away, within 4, so the enemy's up turns to +x.
		Assert.Equal(1, enemy.transform.up.x, 4);
		// At (0, -5) the player is 5 away, out of range, so the facing holds.
		player.transform.position = new Vector3(0, -5, 0);
		Scene.Run(1);
		Assert.Equal(1, enemy.transform.up.x, 4);
	}

	[Fact]
	public void EnemyGunFiresAlongItsUpAtItsRateWithinRange ()
	{
		Scene.New();
		GameObject player = Scene.Player();
		GameObject shot = Scene.Prefab("shot");
		shot.AddComponent<Rigidbody2D>();
		enemyweapon gun = Scene.Add<enemyweapon>("enemy");
		gun.transform.position = new Vector3(0, 2, 0);
		// Turned 180 degrees about z, its up points along -y toward the player at the origin, 2
		// away and inside attackRange 3; the shot's velocity of -5 lies along that up.
		gun.transform.rotation = Quaternion.Euler(0, 0, 180);
		gun.shot = shot;
		gun.attackRange = 3;
		Scene.Run(1);
		Assert.Equal(-5, GameObject.Find("shot(Clone)").rigidbody2D.velocity.y, 4);
		Object.Destroy(GameObject.Find("shot(Clone)"));
		// No second shot appears in the next nine frames.
		Scene.Run(9);
		Assert.True(Gone("shot(Clone)"));
		Scene.Run(2);
		Object.Destroy(GameObject.Find("shot(Clone)"));
		// At (0, -2) the player is 4 away, beyond range 3, and twelve frames pass with no shot.
		player.transform.position = new Vector3(0, -2, 0);
		Scene.Run(12);
		Assert.True(Gone("shot(Clone)"));
	}

	// The enemy at the origin looks along z; its ray starts one unit up. The flag starts opposite.
	static void AssertSight (bool expected, Vector3 player, float reach, Vector3 blocker)
	{
		Scene.New();
		GameObject target = Scene.Player();
		target.transform.position = player;
		// The enemy's own sphere, of radius reach, holds the ray's start at (0, 1, 0) in every
		// case here, so Raycast leaves it out; the player's sphere of 1.5 is what the ray must
		// meet first.
		SphereCollider body = target.AddComponent<SphereCollider>();
		body.radius = 1.5f;
		GameObject block = new GameObject("block");
		block.transform.position = blocker;
		block.AddComponent<SphereCollider>();
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<SphereCollider>().radius = reach;
		enemy.AddComponent<enemyscript>();
		// playerInSight is static; setting it to the opposite first proves the message wrote it.
		enemyscript.playerInSight = !expected;
		enemy.SendMessage("OnTriggerStay", body);
		Assert.Equal(expected, enemyscript.playerInSight);
	}

	[Fact]
	public void EnemySeesThePlayerInItsConeAndReach ()
	{
		// The player at (0, 1, 4) lies straight ahead along z; the blocker far below is off the
		// ray.
		AssertSight(true, new Vector3(0, 1, 4), 10, new Vector3(0, -5, 0));
	}

	[Fact]
	public void EnemyMissesThePlayerBehindBlockedOrOutOfReach ()
	{
		// The player at z -4 is behind the enemy.
		AssertSight(false, new Vector3(0, 1, -4), 10, new Vector3(0, -5, 0));
		// A blocker at (0, 1.5, 2) with radius 0.5 just touches the ray from (0, 1, 0) at 2 units,
		// nearer than the player's sphere at 2.5.
		AssertSight(false, new Vector3(0, 1, 4), 10, new Vector3(0, 1.5f, 2));
		// With reach 2 the near side of the player's sphere, 2.5 away, is out of reach.
		AssertSight(false, new Vector3(0, 1, 4), 2, new Vector3(0, -5, 0));
	}
}
