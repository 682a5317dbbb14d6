/*
 * Ammo plays a loading clip, adds 8 to the shared static count while it is under 25, and on Fire1
 * shows the texture for that count before taking one off.
 */
using UnityEngine;

public class ammoscript : MonoBehaviour
{
	public AudioClip MachineGunLoading;
	public AudioClip EmptyGun;
	public static int AmmoAmount = 0;
	public Texture2D[] hudAmmoAmount;
	public GUITexture AmmoAmountHUDGUI;
	
	void Start()
	{
		AmmoAmount = AmmoAmount;
	}
	
	void Update () {
	
	}
	
	void Ammo()
	{
			AudioSource.PlayClipAtPoint(MachineGunLoading, transform.position);
			if(AmmoAmount < 25)
			{
				// The count can reach at most 24 + 8 = 32, so hudAmmoAmount needs 33 entries.
				AmmoAmount += 8;
				AmmoAmountHUDGUI.texture = hudAmmoAmount[AmmoAmount];
			}
			if(Input.GetButtonDown ("Fire1"))
			{
				AmmoAmountHUDGUI.texture = hudAmmoAmount[AmmoAmount];
				AmmoAmount -= 1;
			}
			
	}
}
