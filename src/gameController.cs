/*
 * After startWait, spawns waves in an endless loop: hazard1Count copies of hazard1, then
 * hazard2Count of hazard2, then hazard3Count of hazard3, each spawnWait apart, with waveWait
 * between waves.
 */
using UnityEngine;
using System.Collections;

public class gameController : MonoBehaviour
{
	public GameObject hazard1;
	public GameObject hazard2;
	public GameObject hazard3;
	public Vector3 spawnValues;
	public int hazard1Count;
	public int hazard2Count;
	public int hazard3Count;
	public float spawnWait;
	public float startWait;
	public float waveWait;
	
	void Start() {
		StartCoroutine (SpawnWaves());
	}

	IEnumerator SpawnWaves() {
		yield return new WaitForSeconds (startWait);
		while (true) {
			for (int i = 0; i < hazard1Count; i++) {
				// With floats, Random.Range includes both ends, so spawnValues.x = 6 puts x
				// anywhere in [-6, 6], while y and z stay fixed.
				Vector3 spawnPosition = new Vector3 (Random.Range (-spawnValues.x, spawnValues.x), spawnValues.y, spawnValues.z);
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate (hazard1, spawnPosition, spawnRotation);
				yield return new WaitForSeconds (spawnWait);
			}
			
			for (int i = 0; i < hazard2Count; i++) {
				Vector3 spawnPosition = new Vector3 (Random.Range (-spawnValues.x, spawnValues.x), spawnValues.y, spawnValues.z);
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate (hazard2, spawnPosition, spawnRotation);
				yield return new WaitForSeconds (spawnWait);
			}
			
			for (int i = 0; i < hazard3Count; i++) {
				Vector3 spawnPosition = new Vector3 (Random.Range (-spawnValues.x, spawnValues.x), spawnValues.y, spawnValues.z);
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate (hazard3, spawnPosition, spawnRotation);
				yield return new WaitForSeconds (spawnWait);
			}
			
			// With counts 2, 1 and 0, spawnWait 0.5 and waveWait 3, one full cycle takes 1.5 + 3 =
			// 4.5 seconds.
			yield return new WaitForSeconds (waveWait);
		}
	}
}
