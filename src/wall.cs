using UnityEngine;

/// <summary>
/// Meant to remove anything touching the wall.
/// </summary>
public class wall : MonoBehaviour {

/// <summary>
/// This method name is not a Unity message, so Unity never calls it.
/// </summary>
void OnTriggerCollision2D (Collision2D ammo)
	{
		Object.Destroy(ammo.gameObject);
	}
}
