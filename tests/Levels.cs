/*
 * Drives the level scripts in 0.1-second frames: the enemy spawner must space its enemies a second
 * apart and then load the next level, the enemydetect script must reset and load once no enemy is
 * left, the hazard controller must repeat its hazards, and the wall must destroy what touches it.
 */
using UnityEngine;
using Xunit;

public class Levels
{
	/// <summary>
	/// Saves the level and sets one of each ammo and health 9, all different from the reset values
	/// (health 5, no ammo) the tests check later.
	/// </summary>
	static void StartLevel (int level)
	{
		Scene.New();
		PlayerPrefs.SetInt("Player level", level);
		Scene.SetAmmo(1, 1, 1);
		ammogui.playerhealth = 9;
	}

	static GameObject Spawned ()
	{
		return GameObject.Find("enemy1(Clone)") ?? GameObject.Find("enemy2(Clone)") ?? GameObject.Find("enemy3(Clone)");
	}

	[Fact]
	public void SpawnerSendsEachWaveInFullThenTheNextLevel ()
	{
		StartLevel(2);
		enemyspawn spawner = Scene.Add<enemyspawn>();
		spawner.transform.position = new Vector3(1, 2, 0);
		spawner.enemy1 = Scene.Prefab("enemy1", "enemy");
		spawner.enemy2 = Scene.Prefab("enemy2", "enemy");
		spawner.enemy3 = Scene.Prefab("enemy3", "enemy");
		spawner.spawnRate = 1;
		spawner.spawnnumber = 2;
		spawner.spawncount = 2;
		Scene.Run(1);
		Assert.Equal(1, Spawned().transform.position.x);
		Assert.Equal(2, Spawned().transform.position.y);
		// Each enemy falls at once: the next still comes spawnRate later, and no wave overlaps.
		int spawned = 0, frames = 0;
		bool loaded = false;
		while (!loaded && frames++ < 60)
		{
			GameObject enemy = Spawned();
			if (enemy != null)
			{
				spawned++;
				// The nth enemy must appear within frames 10n-9 to 10n, for example the second
				// within frames 11 to 20, so destroying each enemy at once must not hurry the
				// next.
				Assert.InRange(frames, spawned * 10 - 9, spawned * 10);
				Object.Destroy(enemy);
			}
			loaded = Scene.Run(1);
		}
		Assert.Equal(4, spawned);
		Assert.True(loaded);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("Player level"));
		Scene.AssertReset(5);
	}

	[Fact]
	public void ClearedLevelResetsThenLoadsTheNextAfterASecond ()
	{
		StartLevel(2);
		GameObject enemy = new GameObject("enemy") { tag = "enemy" };
		Scene.Add<enemydetect>();
		Scene.Run(1);
		Assert.Equal(9, ammogui.playerhealth);
		Object.Destroy(enemy);
		Scene.Run(2);
		Scene.AssertReset(5);
		// The reset comes within 0.2 s of the last enemy going, and the load comes after 1.0 s but
		// by 1.2 s.
		Assert.False(Scene.Run(8));
		Assert.True(Scene.Run(2));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("Player level"));
	}

	[Fact]
	public void HazardWavesComeInOrderForEver ()
	{
		Scene.New();
		gameController waves = Scene.Add<gameController>();
		waves.hazard1 = Scene.Prefab("hazard1", "enemy");
		waves.hazard2 = Scene.Prefab("hazard2", "enemy");
		waves.hazard3 = Scene.Prefab("hazard3", "enemy");
		waves.hazard1Count = waves.hazard2Count = waves.hazard3Count = 1;
		waves.spawnValues = new Vector3(2, 4, 1);
		waves.startWait = 1;
		waves.spawnWait = 0.5f;
		waves.waveWait = 1;
		// With startWait 1 nothing appears in the first second, and the next frame brings hazard1.
		Scene.Run(10);
		Assert.Null(GameObject.FindWithTag("enemy"));
		Scene.Run(1);
		Transform hazard = GameObject.Find("hazard1(Clone)").transform;
		Assert.InRange(hazard.position.x, -2, 2);
		Assert.Equal(4, hazard.position.y);
		Assert.Equal(1, hazard.position.z);
		Object.Destroy(hazard.gameObject);
		Scene.Run(5);
		Assert.NotNull(GameObject.Find("hazard2(Clone)"));
		Scene.Run(5);
		Assert.NotNull(GameObject.Find("hazard3(Clone)"));
		// Since the controller was added: hazard1 by 1.1 s, hazard2 by 1.6 s, hazard3 by 2.1 s,
		// and no hazard1 again until 3.6 s.
		Scene.Run(14);
		Assert.Null(GameObject.Find("hazard1(Clone)"));
		Scene.Run(1);
		Assert.NotNull(GameObject.Find("hazard1(Clone)"));
	}

	[Fact]
	public void WallRemovesWhatTouchesIt ()
	{
		Scene.New();
		wall block = Scene.Add<wall>();
		// Scene.Add names an object after its type, so the wall is found as "wall".
		Scene.Touch(block, new GameObject("shot"));
		Scene.Run(1);
		Assert.Null(GameObject.Find("shot"));
		Assert.NotNull(GameObject.Find("wall"));
	}
}
