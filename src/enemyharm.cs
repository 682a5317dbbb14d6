using UnityEngine;

/// <summary>
/// Contact damage of 1 per second while touching the player.
/// </summary>
public class enemyharm : MonoBehaviour
{
	/// <summary>
	/// Static, so all enemies share one cooldown, not one each.
	/// </summary>
	public static float hitRate = 1f;
	void OnCollisionStay2D(Collision2D hit)
	{
		//if you are touching the player tagged object and hitrate equals time then it will add 1 to time
		if (hit.gameObject.tag == "GameController" & Time.time > hitRate)
		{
			//hit is changed to be a delay from when you originaly hit the player
			hitRate = Time.time + 1f;
			//plays punch aniamtion
			animation.Play("rock punch");
			//lowers health by 1
			ammogui.playerhealth -= 1;
		}
	}
}
