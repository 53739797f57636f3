/*
 * Keeps the running total in the "grame" PlayerPrefs key, shows it in a GUIText with a " P"
 * suffix, and reports it to LEADERBOARD_ID_1. AddPateu is the only method here that writes the
 * key: it clamps a negative stored total to zero, refuses any change that would take the total
 * below zero, and reports an achievement as complete for certain exact amounts added. refreshScore
 * redraws the text after other code changes the key.
 */
using UnityEngine;
using GooglePlayGames; // required for using PlayGamesPlatform
using UnityEngine.SocialPlatforms; // required for using ISocialPlatform
public class Score : MonoBehaviour {
	
	public GUIText pateu_score;
	
	
	// Use this for initialization
	void Start () {
		pateu_score.text = PlayerPrefs.GetInt("grame")+" P";
	}
	
	/// <summary>
	/// Returns false and changes nothing when the result would be negative; for example, a total of
	/// 3 with grame -5 gives -2 and is refused, while -3 brings the total to 0 and is accepted.
	/// </summary>
	public bool AddPateu(int grame) {
		if(PlayerPrefs.GetInt("grame")<0)
		{
			PlayerPrefs.SetInt("grame",0);
		}
		if(PlayerPrefs.GetInt("grame")+grame<0) {
			return false;
		}
		else {
			PlayerPrefs.SetInt("grame",PlayerPrefs.GetInt("grame")+grame);
			pateu_score.text = PlayerPrefs.GetInt("grame")+" P";
		    Social.ReportScore(PlayerPrefs.GetInt("grame"),"LEADERBOARD_ID_1", (bool success) =>{});
			// Keyed on the amount added, not on the new total: adding 10 reports ACHIEVEMENT_ID_8
			// whatever the total is, and amounts not listed report nothing.
			switch (grame)
			{
				case 1:
					Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0f, (bool success) => {});
				    break;
				case 2:
					Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0f, (bool success) => {});
				    break;
				case 5:
					Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0f, (bool success) =>{});
				    break;
				case 10:
					Social.ReportProgress("ACHIEVEMENT_ID_8", 100.0f, (bool success) =>{});
				    break;
				case 25:
					Social.ReportProgress("ACHIEVEMENT_ID_9", 100.0f, (bool success) =>{});
				    break;
				case 50:
					Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0f, (bool success) =>{});
				    break;
				case 100:
					Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0f, (bool success) =>{});
				    break;
				        case 250:
					Social.ReportProgress("ACHIEVEMENT_ID_12", 100.0f, (bool success) =>{});
				    break;
				        case 500:
					Social.ReportProgress("ACHIEVEMENT_ID_13", 100.0f, (bool success) =>{});
				    break;
				        case 1000:
					Social.ReportProgress("ACHIEVEMENT_ID_14", 100.0f, (bool success) =>{});
				    break;
				        case 1500:
					Social.ReportProgress("ACHIEVEMENT_ID_15", 100.0f, (bool success) =>{});
				    break;
				        case 2000:
					Social.ReportProgress("ACHIEVEMENT_ID_16", 100.0f, (bool success) =>{});
				    break;
				        case 2500:
					Social.ReportProgress("ACHIEVEMENT_ID_17", 100.0f, (bool success) =>{});
				    break;
				        case 3500:
					Social.ReportProgress("ACHIEVEMENT_ID_18", 100.0f, (bool success) =>{});
				    break;
				        case 5000:
					Social.ReportProgress("ACHIEVEMENT_ID_19", 100.0f, (bool success) =>{});
				    break;
				
			}
			return true;
		}
		
	}
	public void refreshScore() {
		pateu_score.text = PlayerPrefs.GetInt("grame")+" P";
	}	
}
