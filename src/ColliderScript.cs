/*
 * Destroys objects tagged Rain or Dolar that enter this 2D trigger; others are ignored.
 */
using UnityEngine;

public class ColliderScript : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll){

			switch(coll.gameObject.tag) {
				case "Rain":
					Destroy(coll.gameObject);
					break;
				case "Dolar":
					Destroy(coll.gameObject);
					break;
			}
	}
	
}
