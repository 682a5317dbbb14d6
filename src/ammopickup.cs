using UnityEngine;

/// <summary>
/// One-use pickup; its own tag picks which ammo is added, then it is destroyed.
/// </summary>
public class ammopickup : MonoBehaviour
{
	//ammo amount that will be added to the original ammo amount
	public int fireamount = 5;
	public int wateramount = 5;
	public int bombamount = 5;
	
void OnCollisionEnter2D (Collision2D coll)
	{
		// The player object is tagged "GameController".
		if(coll.gameObject.tag == "GameController")
		{
			//if the object collided is tagged "fire, it will add
			if(gameObject.tag == "fire"  && shooting.AmmoAmountFire <= 30)
			{
				shooting.AmmoAmountFire += fireamount;
			}
			
			//if the object collided is tagged water, it will add
			if(gameObject.tag == "water" && shooting.AmmoAmountWater <= 40)
			{
				shooting.AmmoAmountWater += wateramount;
			}
			
			//if the object collided is tagged bomb, it will add
			if(gameObject.tag == "bomb" && shooting.AmmoAmountBomb <= 25)
			{
				shooting.AmmoAmountBomb += bombamount;
			}
			
			// Destroyed on any player touch, even when the ammo was already over its cap.
			Object.Destroy(gameObject);
		}
	}
}
