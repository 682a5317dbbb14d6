using UnityEngine;
using System.Collections;

/// <summary>
/// Moves on to the next level after a one second delay once no enemy is left.
/// </summary>
public class enemydetect : MonoBehaviour
{
	int nextlevel;
	// set once the load is on its way, so it starts only once
	bool leaving;
	
	void Update()
	{
		//if there are no GameObject tagged enemy them
		if(GameObject.FindWithTag("enemy") == null && !leaving)
		{
			leaving = true;
			//add 1 to your playerpreps
			nextlevel = PlayerPrefs.GetInt("Player level") + 1;
			//reset amount
			ammogui.playerhealth = 5;
			shooting.AmmoAmountFire = 0;
			shooting.AmmoAmountWater = 0;
			shooting.AmmoAmountBomb = 0;
			//load that playerprefs after a delay
			StartCoroutine(LoadLevel());
		}
	}
	 IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(nextlevel);
		//will save playerpref according to the playerpref with one added on the update
		PlayerPrefs.SetInt("Player level", nextlevel);
	}
}
