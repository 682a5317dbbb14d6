using UnityEngine;

/// <summary>
/// P or the button toggles pause by switching timeScale between 0 and 1.
/// </summary>
public class pausemenu : MonoBehaviour
{
	private bool paused = false;
	
	//sets the defualt delay to 0.2
	private float delay = .2f;

	void Update ()
	{
		// Unscaled time, which still runs while timeScale is 0, so P can unpause too.
		if (Input.GetKey(KeyCode.P) && Time.realtimeSinceStartup > delay)
		{
			delay = Time.realtimeSinceStartup + .2f;
			paused = togglePause();
		}
	}
	
	void OnGUI ()
	{
		if (paused)
		{
			if (GUI.Button (new Rect(Screen.width/2 - 75,Screen.height/2 - 25 + 55,150,30), "Click me to unpause"))
			{
				paused = togglePause();

			}
		}
	}
	
	bool togglePause ()
	{
		// Reads timeScale itself, so a change to it from elsewhere flips the result here.
		if(Time.timeScale == 0f)
		{
			Time.timeScale = 1f;
			return false;
		}
		else
		{
			
			Time.timeScale = 0f;
			return true;
		}
	}
}
