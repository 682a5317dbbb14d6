using UnityEngine;

/// <summary>
/// Sets each ammo count at level start from the inspector, replacing what earlier scripts left.
/// </summary>
public class levelstart : MonoBehaviour
{
	//starts level with this many ammo for each ammo type
	public int fireammo;
	public int waterammo;
	public int bombammo;
	
	void Start(){
		
		shooting.AmmoAmountFire = fireammo;
		shooting.AmmoAmountWater = waterammo;
		shooting.AmmoAmountBomb = bombammo;
	}
}
