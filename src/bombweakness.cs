/*
 * Each bomb-tagged hit takes one health, and when health is exactly 0 it destroys self, hitbox and
 * the object that hit.
 */
using UnityEngine;

public class bombweakness : MonoBehaviour
{
	public GameObject self;
	public GameObject hitbox;
	public float health;

void OnCollisionEnter2D (Collision2D ammo)
	{
		if(ammo.gameObject.tag == "bomb")
			{
				health = health - 1;
			}
		if(health == 0)
			{
				Object.Destroy(self.gameObject);
				Object.Destroy(hitbox.gameObject);
				Object.Destroy(ammo.gameObject);
			}
	}
}
