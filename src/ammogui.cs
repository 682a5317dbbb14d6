using UnityEngine;

/// <summary>
/// Draws the HUD, runs the level timer and sends the player to game over on zero health or time.
/// </summary>
public class ammogui : MonoBehaviour {
	/// <summary>
	/// Static, so health carries across scene loads unless another script resets it.
	/// </summary>
	public static int playerhealth = 5;
	public float myTimer;
	public float timer = 1f;
	
	void Start()
	{
		// The inspector value myTimer overrides the default timer of 1.
		timer = myTimer;
	}
	
	void OnGUI()
	{
		//shows the different stats while using the bomb as the ammo.
		if (shooting.ammoselect == 1)
		{
			GUI.Box(new Rect(5,5,80,85), "Health: " + playerhealth + "\nFire: " + shooting.AmmoAmountFire + 
			"\nWater: " + shooting.AmmoAmountWater + "\n*Bomb: " + shooting.AmmoAmountBomb  + "\n Time:" +
			(Mathf.Round(timer * 10) / 10) 
			);
		}
		
		//shows the different stats while using the fire as the ammo.
		if (shooting.ammoselect == 2)
		{
			GUI.Box(new Rect(5,5,80,85), "Health: " + playerhealth + "\n*Fire: " + shooting.AmmoAmountFire + 
			"\nWater: " + shooting.AmmoAmountWater + "\nBomb: " + shooting.AmmoAmountBomb + "\n Time:" +
			(Mathf.Round(timer * 10) / 10) 
			);
		}
		
		//shows the different stats while using the water as the ammo.
		if (shooting.ammoselect == 3)
		{
			GUI.Box(new Rect(5,5,80,85), "Health: " + playerhealth + "\nFire: " + shooting.AmmoAmountFire + 
			"\n*Water: " + shooting.AmmoAmountWater + "\nBomb: " + shooting.AmmoAmountBomb + "\n Time:" +
			(Mathf.Round(timer * 10) / 10)
			);
		}
		
		//if the health of the player is below or equal to zero then it will go to the game over screen.
		if (playerhealth <= 0)
		{
			Application.LoadLevel("GameOver");
		}
	}
void Update()
    {
        if (timer > 0) {
			timer -= Time.deltaTime;
		}
		// Checked every frame, so the game over load repeats until the scene changes.
		if (timer <= 0) {
			 Application.LoadLevel("GameOver");
		}
    }
}
