/*
 * Grows an object from initial_size toward max_size each frame, and when it passes max_size it
 * resets the object and pays out: a pop sound, spawned dollars, points added through the camera's
 * Score, achievement increments, and a count stored under "pateeCrescute" and sent to a
 * leaderboard. Each Rain object it touches is destroyed and makes the object jump in size at once,
 * but it also marks that cycle as not rain-free.
 */
using UnityEngine;
using GooglePlayGames; // required for using PlayGamesPlatform
using UnityEngine.SocialPlatforms; // required for using ISocialPlatform
public class CrestePateul : MonoBehaviour {
	public float initial_size=0.1f;
	public float max_size=0.7f;
	public GameObject sound;
	public float grow_speed;
	public float rain_grow;
	public int valoare_pateu;
	public Score value;
	public AudioClip pop;
	public SpawnCash script;
	public int nrDolari;
	/// <summary>
	/// True while the current growth cycle has had no rain; a rain hit sets it false, and the next
	/// pop sets it back to true.
	/// </summary>
	bool fotosinteza;
	
	
	void Start () {

		fotosinteza=true;
		transform.localScale=new Vector3(initial_size,initial_size,0);
		
		GameObject mainCamera = GameObject.FindWithTag("MainCamera");
		if (mainCamera != null){
			value= mainCamera.GetComponent<Score>();
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.localScale+=new Vector3(grow_speed,grow_speed,0)*Time.deltaTime;
		// Example: growing from 0.1 to 0.7 at a grow_speed of 0.2 takes 3 seconds, and each rain
		// hit with a rain_grow of 0.1 cuts that by half a second; a scale of exactly max_size does
		// not yet pop.
		if(transform.localScale.x>max_size||transform.localScale.y>max_size)
		{
			transform.localScale=new Vector3(initial_size,initial_size,0);
			sound.GetComponent<AudioSource>().PlayOneShot(pop);
			script.spawnDolari(nrDolari);
			value.AddPateu(valoare_pateu);
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_2",1,(bool succ)=>{});
			GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_3",1,(bool succ)=>{});
			PlayerPrefs.SetInt("pateeCrescute",PlayerPrefs.GetInt("pateeCrescute")+1);
			Social.ReportScore(PlayerPrefs.GetInt("pateeCrescute"),"LEADERBOARD_ID_2", (bool succe) =>{});
			if(fotosinteza==true)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0f, (bool succe) =>{});
				GooglePlayGames.PlayGamesPlatform.Instance.IncrementAchievement("ACHIEVEMENT_ID_4",1,(bool succ)=>{});
			}
			else
				fotosinteza=true;
		}
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		switch(coll.gameObject.tag)
		{
			case "Rain":
				fotosinteza=false;
			    Destroy(coll.gameObject);
		    	transform.localScale+=new Vector3(rain_grow,rain_grow,0);
			break;
		}
	}
}
