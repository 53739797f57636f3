using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class CreateRain : MonoBehaviour {

	public GameObject initialRaindrop;
	public float max_left;
	public float max_right;
	public float posy;
	public float posz;

	private List<GameObject> newRaindrop = new List<GameObject>();

	// Use this for initialization
	void Start () {
		newRaindrop.Add(initialRaindrop);
	}
	
	// Update is called once per frame
	void Update () {

		// Runs every frame; destroyed drops compare equal to null and are pruned a second later.
		StartCoroutine(removeNullElsFromList(newRaindrop));
	}

	/// <summary>
	/// Clones initialRaindrop, which stays live while the drops in the list are destroyed; the clone
	/// is named by list length, e.g. a third entry gets "Raindrop3".
	/// </summary>
	public void createRaindrop() {

		// spawn new raindrop and add it to the List
		newRaindrop.Add(Instantiate(
			initialRaindrop,
			new Vector3(Random.Range(max_left, max_right), posy, posz),
			Quaternion.identity
		) as GameObject);

		// re-calculate the name for the new raindrop
		newRaindrop[newRaindrop.Count - 1].name = "Raindrop" + newRaindrop.Count;
	}

	// towards the first elemente of the List there will be null spaces, so this following method
	// waits a second and then removes them from the List
	IEnumerator removeNullElsFromList (List<GameObject> list) {
		yield return new WaitForSeconds(1f);

		// read more about the method here: http://stackoverflow.com/questions/4950056/remove-all-elements-from-a-c-sharp-generic-list-based-on-a-predicate
		list.RemoveAll(item => item == null);
	}
}
