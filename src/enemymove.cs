using UnityEngine;

/// <summary>
/// Walks forward along its own up vector while the player is within detectionRange.
/// </summary>
public class enemymove : MonoBehaviour
{
	private float timeToMeasureAgainst;
	private Transform playerTransform;
    private Transform myTransform; 
	public int movementSpeed = 1;
	/// <summary>
	/// rotationSpeed is not used in this class.
	/// </summary>
	private int rotationSpeed = 1000;
	public int detectionRange = 1;
	private int attackRange = 1;
	void Awake()
	{
		//the object this script is attached to
		myTransform = transform;
	}
 
void Start()
{
    //sets the player tagged object as the player variable
    playerTransform = GameObject.FindGameObjectWithTag("GameController").transform;
}

void Update()
{
    //finds distance between the player and enemy
    float distance = Vector3.Distance(playerTransform.position, myTransform.position);
    //if the distance is less than the detection range then it will follow the player
    if (distance < detectionRange)
    {
		//if the distance is less then the attack range and time then it will change time to measure against to equal time
		if (distance < attackRange && Time.time > timeToMeasureAgainst + 2)
		{
		    timeToMeasureAgainst = Time.time;
		}
		//if the distance is greater then .01 then it will follow the player
		if(distance > 0.01)
		{
        // Moves along the facing only, so turning must come from another script such as
        // enemymove2.
        myTransform.position += myTransform.up * movementSpeed * Time.deltaTime;
		}
     }
}
}
