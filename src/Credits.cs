/*
 * Draws a centred credits box on every GUI pass, with a button just below it that loads scene
 * index 0.
 */
using UnityEngine;

public class credits : MonoBehaviour
{
	void OnGUI () {
		GUI.Box(new Rect(Screen.width/2 - 200,Screen.height/2 - 25,400,55), "Concept, Character Models and Animation Sprites: Alex Example\n Environment Sprites and Animation : Sam Sample\n Programming and GUI: Jordan Placeholder");
		//Main menu button
		if (GUI.Button (new Rect(Screen.width/2 - 75,Screen.height/2 - 25 + 55,150,30), "Main Menu"))
		{
			//Loads main menu
			Application.LoadLevel(0);
		}
	}
}
