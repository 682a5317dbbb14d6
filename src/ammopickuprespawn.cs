using UnityEngine;
using System.Collections;

/// <summary>
/// Like ammopickup but hides itself instead of being destroyed; adds fixed amounts, not the public
/// fields.
/// </summary>
public class ammopickuprespawn : MonoBehaviour
{
	public int fireamount = 10;
	public int wateramount = 12;
	public int bombamount = 5;
	
	IEnumerator wait ()
{
	// Hidden rather than deactivated, since a deactivated object's coroutines stop.
	Debug.Log("waiting");
	//hides this object while wait
	renderer.enabled = false;
	collider2D.enabled = false;
	yield return new WaitForSeconds(1.0F);
	
	renderer.enabled = true;
	collider2D.enabled = true;
	Debug.Log("Not waiting");
}

void OnCollisionEnter2D (Collision2D coll)
	{
		if(coll.gameObject.tag == "GameController")
		{
			//if the object collided is tagged "fire, it will add
			if(gameObject.tag == "fire"  && shooting.AmmoAmountFire <= 30)
			{
				// Fixed amount of 10; the fireamount field is not used.
				shooting.AmmoAmountFire += 10;
				
				//activates wait that is above
				StartCoroutine(wait());
			}
			//if the object collided is tagged water, it will add
			if(gameObject.tag == "water" && shooting.AmmoAmountWater <= 40)
			{
				shooting.AmmoAmountWater += 12;
				
				//activates wait that is above
				StartCoroutine(wait());
			}
			//if the object collided is tagged bomb, it will add
			if(gameObject.tag == "bomb" && shooting.AmmoAmountBomb <= 25)
			{
				shooting.AmmoAmountBomb += 5;
				//activates wait that is above
				StartCoroutine(wait());
			}
		}
	}
}
