/*
 * Each frame moves the object with W, A, S and D at movingSpeed units per second, then turns it so
 * its up axis points at the mouse's world position.
 */
using UnityEngine;

public class charactermove : MonoBehaviour
{
    public float smoothTime = 0.5f;
    public float movingSpeed = 10;

    void Update()
    {
		Movement();
		Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.rotation = Quaternion.LookRotation(Vector3.forward,mousePosition-transform.position);
    }
	
	void Movement()
	{
		  if (Input.GetKey(KeyCode.W))
    	{
        	// The keys add together, so W plus D moves diagonally at about 1.41 times movingSpeed.
        	transform.position += Vector3.up * movingSpeed * Time.deltaTime;
		}
    	if (Input.GetKey(KeyCode.S))
    	{
        	transform.position += Vector3.down * movingSpeed * Time.deltaTime;
    	}
    	if (Input.GetKey(KeyCode.A))
    	{
        	transform.position += Vector3.left * movingSpeed * Time.deltaTime;
    	}
    	if (Input.GetKey(KeyCode.D))
    	{
        	transform.position += Vector3.right * movingSpeed * Time.deltaTime;
    	}
	}
}
