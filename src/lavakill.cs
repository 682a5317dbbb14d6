/*
 * Touching the GameController object drains one health every 0.1 seconds, on a timer shared by all
 * instances.
 */
using UnityEngine;

public class lavakill : MonoBehaviour {
	public static float hitRate = .1f;
	void OnCollisionStay2D(Collision2D hit)
	{
		if (hit.gameObject.tag == "GameController" & Time.time > hitRate)
		{
			hitRate = Time.time + .1f;
			ammogui.playerhealth -= 1;
		}
	}
}
