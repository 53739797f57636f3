using UnityEngine;
using GooglePlayGames; // required for using PlayGamesPlatform
using UnityEngine.SocialPlatforms; // required for using ISocialPlatform
public class DolarScript : MonoBehaviour {
    public Rigidbody2D dolar;
	public float speed;
	void Update () {
	    // The force is scaled by frame time and follows the object's own up direction, so a
	    // rotated coin is pushed along its rotation.
	    dolar.AddForce(transform.up*speed*Time.deltaTime);
	}
}
