using UnityEngine;

/// <summary>
/// Main menu; keeps the saved level at least 1 and offers new game, continue, instructions, quit
/// and credits.
/// </summary>
public class Mainmenu : MonoBehaviour
{
	public GUISkin customSkin;
	public int highlevel;
	
	void OnGUI () {
		GUI.skin = customSkin;
		// A missing key reads as 0, so a first run shows 0 until the next frame rewrites it as 1.
		highlevel = PlayerPrefs.GetInt("Player level");
		
		//if the player hits new game once, the level will become 1
		if (highlevel <= 0)
		{
			PlayerPrefs.SetInt("Player level", 1);
		}
		
		GUI.Box(new Rect(Screen.width/2 - 150,Screen.height/2 - 25,300,55), "Welcome to the element arena!\nHighest Level: " + highlevel);
		// New Game loads scene 1 and saves level 1; health is set to 20 here, not the 5 used
		// elsewhere.
		if (GUI.Button (new Rect(Screen.width/2 - 150,Screen.height/2 - 25 + 55,150,30), "New Game"))
		{
			//if new game is pressed then it will load the first level
			Application.LoadLevel(1);
			
			//reset to your first playerprefs to 1
			PlayerPrefs.SetInt("Player level", 1);
			//reset ammo
			ammogui.playerhealth = 20;
			shooting.AmmoAmountFire = 0;
			shooting.AmmoAmountWater = 0;
			shooting.AmmoAmountBomb = 0;
		}
		//Continue button
		if (GUI.Button (new Rect(Screen.width/2,Screen.height/2 - 25 + 55,150,30), "Continue"))
		{
			//restart the level that you last played
			Application.LoadLevel(highlevel);
			//reset ammo
			ammogui.playerhealth = 20;
			shooting.AmmoAmountFire = 0;
			shooting.AmmoAmountWater = 0;
			shooting.AmmoAmountBomb = 0;
		}
		
		//instructions button
		if (GUI.Button (new Rect(Screen.width - 150,Screen.height - 60,150,30), "Instructions"))
		{
			//Load levelname of instructions
			Application.LoadLevel("instructions");
		}
		
		//quit button
		if (GUI.Button (new Rect(Screen.width/2 - 75,Screen.height - 30,150,30), "Quit"))
		{
			Application.Quit();
		}
		//Credits button
		if (GUI.Button (new Rect(0,Screen.height - 30,150,30), "Credits"))
		{
			Application.LoadLevel("credit");
		}
	}
}
