/*
 * Shows a game-over box with three buttons: Retry reloads the level saved under "Player level"
 * after resetting health and ammo, Restart saves level 1 and loads scene 0, and Quit exits.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
	public GUISkin customSkin;
	public int highlevel;
	
	void OnGUI () {
		GUI.skin = customSkin;
		
		// This is read again on every GUI pass, so Retry always uses the level saved most
		// recently.
		highlevel = PlayerPrefs.GetInt("Player level");
		GUI.Box(new Rect(Screen.width/2 - 150,Screen.height/2 - 25,300,55), "Game Over");
		
		if (GUI.Button (new Rect(Screen.width/2 - 150,Screen.height/2 - 25 + 55,150,30), "Retry Level"))
		{
			ammogui.playerhealth = 5;
			shooting.AmmoAmountFire = 0;
			shooting.AmmoAmountWater = 0;
			shooting.AmmoAmountBomb = 0;
			//Load level that the player ended at.
			Application.LoadLevel(highlevel);
		}
		
		if (GUI.Button (new Rect(Screen.width/2,Screen.height/2 - 25 + 55,150,30), "Restart Game"))
		{
			//reset level to start
			PlayerPrefs.SetInt("Player level", 1);
			//load fist level
			Application.LoadLevel(0);
		}
		
		if (GUI.Button (new Rect(Screen.width/2 - 75,Screen.height/2 + 60,150,30), "Quit"))
		{
			Application.Quit();
		}
	}
}
