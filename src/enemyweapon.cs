using UnityEngine;

/// <summary>
/// Fires a shot along its up vector at fireRate while the player is within attackRange.
/// </summary>
public class enemyweapon : MonoBehaviour
{
	public GameObject shot;
	
	//range from the player to make the enemy shoot
	public int attackRange = 1;
	
	public float bulletSpeed = 5;
    public float fireRate = 1;
    /// <summary>
    /// The first shot can go once Time.time passes 0.1.
    /// </summary>
    private float nextFire = .1f;
	
	void Update()
	{
		//player is the object attached to it
  GameObject findtag = GameObject.FindWithTag("GameController");
  
  //checks to see if you are within the range of the enemy
  float distance = Vector3.Distance(findtag.transform.position, transform.position);
  
  //if the user enters the range then it will fire a single bullet at a set rate.
  if(distance < attackRange && Time.time > nextFire)
  {
	  // The next shot is set before spawning, so fireRate 1 means at most one shot a second.
	  nextFire = Time.time + fireRate;
	  GameObject newshot = (GameObject)Instantiate( shot, transform.position, Quaternion.identity);
      // Fires along the facing, so aiming depends on a turning script like enemymove2.
      newshot.rigidbody2D.velocity = transform.up * bulletSpeed;
  }
	}
}
