/*
 * Fire-tagged hits lower health by one each, and at exactly 0 health self, hitbox and the object
 * that hit are destroyed.
 */
using UnityEngine;

public class fireweakness : MonoBehaviour
{
	public GameObject self;
	public GameObject hitbox;
	public float health;

void OnCollisionEnter2D (Collision2D ammo)
	{
		if(ammo.gameObject.tag == "fire")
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
