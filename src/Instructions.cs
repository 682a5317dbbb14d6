/*
 * Shows a centred box with the controls and which ammo type beats which enemy, and below it a
 * button that loads scene 0.
 */
using UnityEngine;

public class Instructions : MonoBehaviour
{
	void OnGUI () {
		GUI.Box(new Rect(Screen.width/2 - 200,Screen.height/2 - 25,400,110), "Use W A S D to move\n Press Space to shoot\n Press Q to change ammo type\n Use the right ammo type to kill the enemy.\n Water => Lava\n Fire => Ice\n Bomb => Rock");
		
		//Main menu button
		if (GUI.Button (new Rect(Screen.width/2 - 75,Screen.height/2 - 25 + 110,150,30), "Main Menu"))
		{
			//Loads main menu
			Application.LoadLevel(0);
		}
	}
}
