using UnityEngine;

/// <summary>
/// Removes anything touching the wall.
/// </summary>
public class wall : MonoBehaviour {

void OnCollisionEnter2D (Collision2D ammo)
	{
		Object.Destroy(ammo.gameObject);
	}
}
