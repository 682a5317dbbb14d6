using UnityEngine;

/// <summary>
/// Turns the enemy to face the player while in detectionRange.
/// </summary>
public class enemymove2 : MonoBehaviour {
 
 Transform player;
 public float rotSpeed = 90000f; 
 public float movementSpeed = 1f;
 public int detectionRange = 1;
 
 void Update () {
  //player is the object attached to it
  GameObject findtag = GameObject.FindWithTag("GameController");
  player = findtag.transform;
  
  //checks to see if you are within the range of the enemy
  float distance = Vector3.Distance(findtag.transform.position, transform.position);
  if(distance < detectionRange)
  	{
	  //checks for the vector that is moving towards the player
	  Vector3 vector = player.position - transform.position;
	  
	  //turns it into a single vector with x and y ways
	  vector.Normalize();  
	  
	  //turns the vector into an angle by adding the 90 degrees which was the orientation.
	  float rot_z = Mathf.Atan2(vector.y,vector.x) * 180/Mathf.PI - 90f;
	  
	  // With rotSpeed 90000 the turn is effectively instant every frame.
	  transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(0f,0f,rot_z), rotSpeed * Time.deltaTime);
  
  		}
 }
}
