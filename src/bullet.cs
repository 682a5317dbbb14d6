/*
 * Destroys this bullet on hitting anything not tagged GameController.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
	void OnCollisionEnter2D (Collision2D ammo)
	{
		if(ammo.gameObject.tag != "GameController")
		{
			Object.Destroy(gameObject);
		}
	}
}
