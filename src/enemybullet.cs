using UnityEngine;

/// <summary>
/// Enemy shot that costs the player 1 health and passes through other enemies.
/// </summary>
public class enemybullet : MonoBehaviour
{
	void OnCollisionEnter2D (Collision2D ammo)
	{
		
		//if the tag of the hit object is the player, it will take 1 point off the health
		if(ammo.gameObject.tag == "GameController")
		{
			Object.Destroy(gameObject);
			ammogui.playerhealth -= 1;
		}
		//destroys the bullet but does nothing to other enemies
		if(ammo.gameObject.tag != "enemy")
		{
			Object.Destroy(gameObject);
		}
	}
}
