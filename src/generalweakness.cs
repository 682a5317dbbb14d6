using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy taking per element damage, dropping an item at zero health and flashing when hit.
/// </summary>
public class generalweakness : MonoBehaviour
{
	public GameObject self;
	public GameObject drop;
	public float health;
	public float firedamage;
	public float waterdamage;
	public float bombdamage;
void OnCollisionEnter2D (Collision2D ammo)
	{
		//if the g tagged fire then it will take away damage specified under the enemies inspector tab.
		if(ammo.gameObject.tag == "fire" && firedamage != 0)
			{
				health = health - firedamage;
				//after code is done it will run the coroutine that is defined below
				StartCoroutine(DamageParticle());
			}
		//if the g tagged water then it will take away damage specified under the enemies inspector tab.
		if(ammo.gameObject.tag == "water" && waterdamage != 0)
			{
				health = health - waterdamage;
				//after code is done it will run the coroutine that is defined below
				StartCoroutine(DamageParticle());
			}
		//if the g tagged bomb then it will take away damage specified under the enemies inspector tab.
		if(ammo.gameObject.tag == "bomb" && bombdamage != 0)
			{
				health = health - bombdamage;
				//after code is done it will run the coroutine that is defined below
				StartCoroutine(DamageParticle());
			}
//if the health is below or equal to zero then it will destroy the origonal enemy
if(health <= 0)
{
    Instantiate (drop, transform.position, Quaternion.identity);
    // self is destroyed, not this script's object, so self must be set to the enemy.
    Object.Destroy (self);
}
	}
	IEnumerator DamageParticle ()
{
	//disables the enemy texture while the wait is happening
	//this gives the appearance of damage to the enemy
	renderer.enabled = false;

	// Hidden for 0.1 scaled seconds, so the flash holds while paused.
	yield return new WaitForSeconds(0.1f);

	//enables the enemy texture after wait
	renderer.enabled = true;
}	
}
