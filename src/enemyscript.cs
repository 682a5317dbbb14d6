using UnityEngine;

/// <summary>
/// 3D sight check: sets the shared playerInSight when the player is in the cone and not blocked.
/// </summary>
public class enemyscript : MonoBehaviour
{
	/// <summary>
	/// Static, so every enemy writes to the same flag and the last one wins.
	/// </summary>
	public static bool playerInSight;
	public float fieldOfViewAngle = 120f;           // Number of degrees, centred on forward, for the enemy see.
	
	public int rotationDamping = 10;
    public int moveSpeed = 6;  // Rate of movement if the player isn't in range of attack!.
	private GameObject player;
    private SphereCollider col;
	
	void Awake()
	{
		// Needs a SphereCollider; its radius limits the sight ray length.
		col = GetComponent<SphereCollider>();
		player = GameObject.FindGameObjectWithTag("GameController");
	}
	
	//checks to see if the player is within you radius
	void OnTriggerStay(Collider other)
	{
		//yes it the object is tagged game controller. it will do the command
		if (other.gameObject.tag == "GameController")
			{
				//playerInSight is set to false, will change accordingly
				playerInSight = false;
				
				//finds the direction the enemy is facing
				Vector3 direction = other.transform.position - transform.position;
				
				//checks to see if the direction is within the angle 
				float angle = Vector3.Angle(direction, transform.forward);
				
				//checks if angle is within 120 degrees
				if(angle < fieldOfViewAngle * 0.5f)
				{
					//Ray is made in the direction of the player
					RaycastHit hit;

                    //sends out ray that is the direction of the player and is within the collider
                    if (Physics.Raycast(transform.position + transform.up, direction.normalized, out hit, col.radius))
                    {
						//if the ray hits the player then playerinsight will go true
                        if (hit.collider.gameObject.tag == "GameController")
                        {
                            playerInSight = true;
			
							if (playerInSight)
							{
								//turns the enemy in the direction of the player
								Vector3 rotation = transform.rotation.eulerAngles;
								rotation = new Vector3 (0, rotation.y, 0);
        						transform.rotation = Quaternion.Euler(rotation);
							}
						}
					}             
				}
			}
	}
}
