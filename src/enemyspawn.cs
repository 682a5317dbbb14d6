using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Spawns waves at its position and loads the next level when waves and enemies run out.
/// </summary>
public class enemyspawn : MonoBehaviour
{
	int nextlevel;
	public int spawnRate;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	private float nextSpawn = 5f;
	private int spawnthis;
	public int spawncount = 1;
	public int spawnnumber = 1;
	// true while a wave is spawning
	private bool spawning;
	
	void Update()
	{
		// One wave at a time; each only spawns while no enemy exists and waves are left.
		if (!spawning)
			StartCoroutine(SpawnWaves());
		//if there are no objects tag enemy and spawncount is 0 then it will load the next level after adding to the playerprefs
		if(GameObject.FindWithTag("enemy") == null && spawncount <= 0 && !spawning)
		{
			nextlevel = PlayerPrefs.GetInt("Player level") + 1;
			//resets anmo amounts
			ammogui.playerhealth = 5;
			shooting.AmmoAmountFire = 0;
			shooting.AmmoAmountWater = 0;
			shooting.AmmoAmountBomb = 0;
			//loads the next level according to the playerprefs
			Application.LoadLevel(nextlevel);
			PlayerPrefs.SetInt("Player level", nextlevel);
		}
	}
	
	IEnumerator SpawnWaves()
	{
	if (GameObject.FindWithTag("enemy") == null && spawncount > 0)
		{
		spawning = true;
		// each wave spawns the same number
		int wave = spawnnumber;
		//removes 1 from the spawn count
		spawncount = spawncount-1;
		
		//will spawn the amount set for spawn number
		while (spawnnumber >= 1)
		{
		//Randomize seed.
        UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
		//picks a enemy at random with the string of 1-3
		spawnthis = UnityEngine.Random.Range(1,4);
		Debug.Log(spawnthis);
		
		//checks where in the string the number is equal to
		switch (spawnthis)
		{
		//if the string searched for 1, it will spawn enemy 1 in this example.
		case 1:
			Instantiate(enemy1, transform.position, Quaternion.identity);
			//takes 1 off the spawn number
			spawnnumber = spawnnumber-1;
			//allows a gap from spawning enemies
			yield return new WaitForSeconds(spawnRate);
			//picks a random enemy
			spawnthis = UnityEngine.Random.Range(1,4);
			break;
		//if the string searched for 2, it will spawn enemy 2 for this example
		case 2:
			Instantiate(enemy2, transform.position, Quaternion.identity);
			//takes 1 off the spawn number
			spawnnumber = spawnnumber-1;
			//allows a gap from spawning enemies
			yield return new WaitForSeconds(spawnRate);
			//picks a random enemy
			spawnthis = UnityEngine.Random.Range(1,4);
			break;
		//if the string searched for 3, it will spawn enemy 3 for this example
		case 3:
			Instantiate(enemy3, transform.position, Quaternion.identity);
			//takes 1 off the spawn number
			spawnnumber = spawnnumber-1;
			//allows a gap from spawning enemies
			yield return new WaitForSeconds(spawnRate);
			//picks a random enemy
			spawnthis = UnityEngine.Random.Range(1,4);
			break;
		// Never hit with Range(1,4), but it still takes one off so the loop cannot spin forever.
		default:
			//if an error occurs it will take one off and start over
			spawnnumber = spawnnumber-1;
			break;
			}
		}
		spawnnumber = wave;
		spawning = false;
	}
      }
}
