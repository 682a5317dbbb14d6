using UnityEngine;

/// <summary>
/// Player weapon: Q cycles ammo type and Space fires the chosen type if it has ammo.
/// </summary>
public class shooting : MonoBehaviour
{
	public GameObject shotfire;
	public GameObject shotexplode;
	public GameObject shotwater;
	public Transform shotSpawn;
	private float fireRate = 0.5f;
	private float nextFire;
	private float bulletSpeed = 2.0f;
	/// <summary>
	/// Static counts shared with HUD, pickups and level scripts and kept across scenes.
	/// </summary>
	public static int AmmoAmountFire;
	public static int AmmoAmountWater;
	public static int AmmoAmountBomb;
	private float delay = .2f;
	//the hud can be changed to a different one when creating the game
	public Texture2D[] hudAmmoAmount;
	public GUITexture AmmoAmountHUDGUI;
	public static int ammoselect = 0;

	
	void Start(){
		// Starts on fire (2) each scene; 1 is bomb and 3 is water.
		ammoselect = 2;
		AmmoAmountFire = AmmoAmountFire;
		AmmoAmountWater = AmmoAmountWater;
		AmmoAmountBomb = AmmoAmountBomb;
	}
	
	void Update ()
	{
		//if-Q is pressed, it will do the delay
		if (Input.GetKey(KeyCode.Q) && Time.time > delay)
			{
				delay = Time.time + .2f;
				switch (ammoselect)
				{
					case 1:
					ammoselect = 2;
					break;
					case 2:
					ammoselect = 3;
					break;
					case 3:
					ammoselect = 1;
					break;
				}

		}
		
		//if space is pressed and rate has passed, it will run the code in the if. using case to find what the ammoselect integer
		//is and doing a different if according to the ammoselect is targeting.
		if (Input.GetKey(KeyCode.Space) && Time.time > nextFire)
    	{
        	// Uses the fireRate of the last type fired; the new rate only affects the next shot.
        	nextFire = Time.time + fireRate;
			switch (ammoselect)
			{
						case 1:
						// With no ammo the cooldown is still spent but nothing fires.
						if(AmmoAmountBomb > 0)
						{
						fireRate = 1;
						bulletSpeed = 2.7f;
						GameObject newshot3 = (GameObject)
						Instantiate( shotexplode, transform.position, Quaternion.identity);
						// Moves along the player's up, which charactermove points at the mouse.
						newshot3.rigidbody2D.velocity =  transform.up * bulletSpeed;
						AmmoAmountBomb -= 1;
						}
						break;
						case 2:
						if (AmmoAmountFire > 0)
						{
						fireRate = .5f;
						bulletSpeed = 3.0f;
						GameObject newshot = (GameObject)
						Instantiate( shotfire, transform.position, Quaternion.identity);
            			newshot.rigidbody2D.velocity =  transform.up * bulletSpeed;
						AmmoAmountFire -= 1;
						}
						break;
						case 3:
						if(AmmoAmountWater > 0)
						{
						fireRate = .6f;
						bulletSpeed = 2.2f;
						GameObject newshot2 = (GameObject)
						Instantiate( shotwater, transform.position, Quaternion.identity);
						newshot2.rigidbody2D.velocity =  transform.up * bulletSpeed;
						AmmoAmountWater -= 1;
						}
						break;
			}
    	}
	}
}
