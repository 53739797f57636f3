using UnityEngine;

public class SpawnCash : MonoBehaviour {

	public GameObject dolar;
	public float max_left;
	public float max_right;
	public float posy;
	public float posz;

	/// <summary>
	/// Spawns nrDolari coins from the dolar template at random places between max_left and
	/// max_right.
	/// </summary>
	public void spawnDolari(int nrDolari) {
		for (int i = 0; i < nrDolari; i++) {
			Instantiate(dolar, new Vector3(Random.Range(max_left, max_right), posy, posz), Quaternion.identity);
		}
	}
}
