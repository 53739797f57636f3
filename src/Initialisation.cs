/*
 * Sets up a scene at load: it sets a 60 fps target, makes Play Games the Social backend, and
 * restores saved state from PlayerPrefs. initialise walks slots 1 to 15 and shows only the P
 * object whose number matches the saved "pateuC" choice. For slots 2 to 15, it switches each
 * slot's AP, CP, LK, D and DH objects between two states using that slot's "pateuN" flag. It then
 * restores the mute setting and which of the two mute buttons shows. Start signs in and resends
 * the two stored totals to their leaderboards, while muteAudio and unMuteAudio change and store
 * the mute flag.
 */
using UnityEngine;
using GooglePlayGames; // required for using PlayGamesPlatform
using UnityEngine.SocialPlatforms; // required for using ISocialPlatform
public class Initialisation : MonoBehaviour {
	/// <summary>
	/// Object whose AudioSource gets muted or unmuted; it must carry an AudioSource, or
	/// GetComponent returns null and setting mute throws.
	/// </summary>
	public GameObject soundSource;
	/// <summary>
	/// initialise always leaves exactly one of butonMute and butonUnMute active, chosen from the
	/// stored Mute flag.
	/// </summary>
	public GameObject butonMute;
	public GameObject butonUnMute;

	/// <summary>
	/// P1 to P15 are one object per slot; initialise sets all fifteen only when pateuC is 1 to 15,
	/// leaving exactly that one active, and otherwise leaves them as the scene has them.
	/// </summary>
	public GameObject P1;
	/// <summary>
	/// For each slot N from 2 to 15, APN and DNH show together when the stored pateuN flag is 1,
	/// and CPN, LKN and DN show otherwise; slot 1 has no such group.
	/// </summary>
	public GameObject AP2;
	public GameObject CP2;
	public GameObject LK2;
	public GameObject D2;
	public GameObject D2H;
	public GameObject P2;
	public GameObject AP3;
	public GameObject CP3;
	public GameObject LK3;
	public GameObject D3;
	public GameObject D3H;
	public GameObject P3;
	public GameObject AP4;
	public GameObject CP4;
	public GameObject LK4;
	public GameObject D4;
	public GameObject D4H;
	public GameObject P4;
	public GameObject AP5;
	public GameObject CP5;
	public GameObject LK5;
	public GameObject D5;
	public GameObject D5H;
	public GameObject P5;
	public GameObject AP6;
	public GameObject CP6;
	public GameObject LK6;
	public GameObject D6;
	public GameObject D6H;
	public GameObject P6;
	public GameObject AP7;
	public GameObject CP7;
	public GameObject LK7;
	public GameObject D7;
	public GameObject D7H;
	public GameObject P7;
	public GameObject AP8;
	public GameObject CP8;
	public GameObject LK8;
	public GameObject D8;
	public GameObject D8H;
	public GameObject P8;
	public GameObject AP9;
	public GameObject CP9;
	public GameObject LK9;
	public GameObject D9;
	public GameObject D9H;
	public GameObject P9;
	public GameObject AP10;
	public GameObject CP10;
	public GameObject LK10;
	public GameObject D10;
	public GameObject D10H;
	public GameObject P10;
	public GameObject AP11;
	public GameObject CP11;
	public GameObject LK11;
	public GameObject D11;
	public GameObject D11H;
	public GameObject P11;
	public GameObject AP12;
	public GameObject CP12;
	public GameObject LK12;
	public GameObject D12;
	public GameObject D12H;
	public GameObject P12;
	public GameObject AP13;
	public GameObject CP13;
	public GameObject LK13;
	public GameObject D13;
	public GameObject D13H;
	public GameObject P13;
	public GameObject AP14;
	public GameObject CP14;
	public GameObject LK14;
	public GameObject D14;
	public GameObject D14H;
	public GameObject P14;
	public GameObject AP15;
	public GameObject CP15;
	public GameObject LK15;
	public GameObject D15;
	public GameObject D15H;
	public GameObject P15;
	/// <summary>
	/// Number of passes the loop in initialise makes; the switch there handles only 1 to 15, so a
	/// larger number does nothing for the extra passes unless matching cases and fields are added.
	/// </summary>
	private int nrpateuri=15;

	/// <summary>
	/// Awake runs before any Start in the scene, so the restored objects and mute state are in
	/// place before other scripts' Start methods use them.
	/// </summary>
	void Awake () {
		// Asks Unity for 60 frames per second; CrestePateul scales its growth by Time.deltaTime,
		// so its speed per second does not hang on this value.
		Application.targetFrameRate=60;
		// Global listener volume is set to full at each launch; muting is done separately on the
		// one AudioSource.
		AudioListener.volume = 1;
		// Activate sets the Play Games platform as Social's backend, so it has to run before any
		// Social call in this or other scripts.
		GooglePlayGames.PlayGamesPlatform.Activate();
		// Because initialise is public and reads the keys fresh each time, it can also be run
		// again after the stored keys change.
		initialise();
	}
	
	void Start () {
		// Sign-in runs at each launch, and once it is done the stored totals are resent so the
		// leaderboards can catch up on scores whose earlier reports failed or were made offline.
		Social.localUser.Authenticate((bool success) => {
			// Both reports run inside the callback whether sign-in succeeded or not, since success
			// is not checked; a missing key is read as 0.
			Social.ReportScore(PlayerPrefs.GetInt("grame"),"LEADERBOARD_ID_1", (bool success) =>{});
			Social.ReportScore(PlayerPrefs.GetInt("pateeCrescute"),"LEADERBOARD_ID_2", (bool success) =>{});
		});
		// This is set right after Authenticate starts, not inside its callback, so it is 1 even if
		// the sign-in later fails.
		PlayerPrefs.SetInt("gpluslogin",1);
	}
	




		/// <summary>
		/// Every object field used by the branch that runs must be assigned in the Inspector, or
		/// its SetActive call throws and the rest of the setup, including mute, is skipped.
		/// </summary>
		public void initialise()
		{
			// Each number is visited once and runs only its own case; no case reads what another
			// wrote, so the order of passes does not change the result.
			for(int i=1;i<=nrpateuri;i++)
			{
				switch(i)
				{
						// Slot 1 has only the P1 choice and no flag group, so nothing else is
						// changed for it.
						case 1:
							// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run no
							// case matches here and P1 to P15 keep their scene state.
							if(PlayerPrefs.GetInt("pateuC")==1)
							{
								// Each matching case writes all fifteen P objects, so the result
								// does not depend on which ones were active in the scene
								// beforehand.
								P1.SetActive(true);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
						break;
						case 2:
							if(PlayerPrefs.GetInt("pateuC")==2)
							{
								P1.SetActive(false);P2.SetActive(true);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							// Example: with pateu2 stored as 1, AP2 and D2H show and CP2, LK2 and
							// D2 are hidden; any other value, including 0 for a missing key, gives
							// the reverse.
							if(PlayerPrefs.GetInt("pateu2")==1)
							{
								AP2.SetActive(true);
								CP2.SetActive(false);
								LK2.SetActive(false);
								D2.SetActive(false);
								D2H.SetActive(true);
							}
							else
							{
								AP2.SetActive(false);
								CP2.SetActive(true);
								LK2.SetActive(true);
								D2.SetActive(true);
								D2H.SetActive(false);
							}
						break;
						case 3:
							// Example: with pateuC stored as 3, this branch fires only on the
							// third pass and leaves P3 as the one active P object.
							if(PlayerPrefs.GetInt("pateuC")==3)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(true);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							// Same two-state switch as slot 2, keyed on pateu3; the flag is read
							// whatever pateuC holds, so every slot's group is refreshed on each
							// call.
							if(PlayerPrefs.GetInt("pateu3")==1)
							{
								AP3.SetActive(true);
								CP3.SetActive(false);
								LK3.SetActive(false);
								D3.SetActive(false);
								D3H.SetActive(true);
							}
							else
							{
								AP3.SetActive(false);
								CP3.SetActive(true);
								LK3.SetActive(true);
								D3.SetActive(true);
								D3H.SetActive(false);
							}
						break;
						case 4:
							if(PlayerPrefs.GetInt("pateuC")==4)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(true);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu4")==1)
							{
								AP4.SetActive(true);
								CP4.SetActive(false);
								LK4.SetActive(false);
								D4.SetActive(false);
								D4H.SetActive(true);
							}
							else
							{
								AP4.SetActive(false);
								CP4.SetActive(true);
								LK4.SetActive(true);
								D4.SetActive(true);
								D4H.SetActive(false);
							}
						break;
						case 5:
							if(PlayerPrefs.GetInt("pateuC")==5)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(true);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu5")==1)
							{
								AP5.SetActive(true);
								CP5.SetActive(false);
								LK5.SetActive(false);
								D5.SetActive(false);
								D5H.SetActive(true);
							}
							else
							{
								AP5.SetActive(false);
								CP5.SetActive(true);
								LK5.SetActive(true);
								D5.SetActive(true);
								D5H.SetActive(false);
							}
						break;
						case 6:
							if(PlayerPrefs.GetInt("pateuC")==6)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(true);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu6")==1)
							{
								AP6.SetActive(true);
								CP6.SetActive(false);
								LK6.SetActive(false);
								D6.SetActive(false);
								D6H.SetActive(true);
							}
							else
							{
								AP6.SetActive(false);
								CP6.SetActive(true);
								LK6.SetActive(true);
								D6.SetActive(true);
								D6H.SetActive(false);
							}
						break;
						case 7:
							if(PlayerPrefs.GetInt("pateuC")==7)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(true);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu7")==1)
							{
								AP7.SetActive(true);
								CP7.SetActive(false);
								LK7.SetActive(false);
								D7.SetActive(false);
								D7H.SetActive(true);
							}
							else
							{
								AP7.SetActive(false);
								CP7.SetActive(true);
								LK7.SetActive(true);
								D7.SetActive(true);
								D7H.SetActive(false);
							}
						break;
						case 8:
							if(PlayerPrefs.GetInt("pateuC")==8)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(true);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu8")==1)
							{
								AP8.SetActive(true);
								CP8.SetActive(false);
								LK8.SetActive(false);
								D8.SetActive(false);
								D8H.SetActive(true);
							}
							else
							{
								AP8.SetActive(false);
								CP8.SetActive(true);
								LK8.SetActive(true);
								D8.SetActive(true);
								D8H.SetActive(false);
							}
						break;
						case 9:
							if(PlayerPrefs.GetInt("pateuC")==9)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(true);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu9")==1)
							{
								AP9.SetActive(true);
								CP9.SetActive(false);
								LK9.SetActive(false);
								D9.SetActive(false);
								D9H.SetActive(true);
							}
							else
							{
								AP9.SetActive(false);
								CP9.SetActive(true);
								LK9.SetActive(true);
								D9.SetActive(true);
								D9H.SetActive(false);
							}
						break;
						case 10:
							if(PlayerPrefs.GetInt("pateuC")==10)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(true);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu10")==1)
							{
								AP10.SetActive(true);
								CP10.SetActive(false);
								LK10.SetActive(false);
								D10.SetActive(false);
								D10H.SetActive(true);
							}
							else
							{
								AP10.SetActive(false);
								CP10.SetActive(true);
								LK10.SetActive(true);
								D10.SetActive(true);
								D10H.SetActive(false);
							}
						break;
						case 11:
							if(PlayerPrefs.GetInt("pateuC")==11)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(true);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu11")==1)
							{
								AP11.SetActive(true);
								CP11.SetActive(false);
								LK11.SetActive(false);
								D11.SetActive(false);
								D11H.SetActive(true);
							}
							else
							{
								AP11.SetActive(false);
								CP11.SetActive(true);
								LK11.SetActive(true);
								D11.SetActive(true);
								D11H.SetActive(false);
							}
						break;
						case 12:
							if(PlayerPrefs.GetInt("pateuC")==12)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(true);P13.SetActive(false);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu12")==1)
							{
								AP12.SetActive(true);
								CP12.SetActive(false);
								LK12.SetActive(false);
								D12.SetActive(false);
								D12H.SetActive(true);
							}
							else
							{
								AP12.SetActive(false);
								CP12.SetActive(true);
								LK12.SetActive(true);
								D12.SetActive(true);
								D12H.SetActive(false);
							}
						break;
						case 13:
							if(PlayerPrefs.GetInt("pateuC")==13)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(true);P14.SetActive(false);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu13")==1)
							{
								AP13.SetActive(true);
								CP13.SetActive(false);
								LK13.SetActive(false);
								D13.SetActive(false);
								D13H.SetActive(true);
							}
							else
							{
								AP13.SetActive(false);
								CP13.SetActive(true);
								LK13.SetActive(true);
								D13.SetActive(true);
								D13H.SetActive(false);
							}
						break;
						case 14:
							if(PlayerPrefs.GetInt("pateuC")==14)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(true);P15.SetActive(false);
							}
							if(PlayerPrefs.GetInt("pateu14")==1)
							{
								AP14.SetActive(true);
								CP14.SetActive(false);
								LK14.SetActive(false);
								D14.SetActive(false);
								D14H.SetActive(true);
							}
							else
							{
								AP14.SetActive(false);
								CP14.SetActive(true);
								LK14.SetActive(true);
								D14.SetActive(true);
								D14H.SetActive(false);
							}
						break;
						// Last slot; a pateuC above 15 or below 1 matches none of the cases,
						// leaving every P object as the scene set it.
						case 15:
							if(PlayerPrefs.GetInt("pateuC")==15)
							{
								P1.SetActive(false);P2.SetActive(false);P3.SetActive(false);P4.SetActive(false);P5.SetActive(false);P6.SetActive(false);P7.SetActive(false);P8.SetActive(false);P9.SetActive(false);P10.SetActive(false);P11.SetActive(false);P12.SetActive(false);P13.SetActive(false);P14.SetActive(false);P15.SetActive(true);
							}
							// Only the exact value 1 counts as set; a stored 2 would still show
							// the CP15, LK15 and D15 side.
							if(PlayerPrefs.GetInt("pateu15")==1)
							{
								AP15.SetActive(true);
								CP15.SetActive(false);
								LK15.SetActive(false);
								D15.SetActive(false);
								D15H.SetActive(true);
							}
							else
							{
								AP15.SetActive(false);
								CP15.SetActive(true);
								LK15.SetActive(true);
								D15.SetActive(true);
								D15H.SetActive(false);
							}
						break;
				}
			}

			// Any value other than 1, including 0 for a missing key, counts as not muted, so sound
			// is on by default.
			if(PlayerPrefs.GetInt("Mute")==1)
			{
				
				soundSource.GetComponent<AudioSource>().mute = true;
				// When muted, butonUnMute is the one left active; when not, butonMute is.
				butonMute.SetActive(false);
				butonUnMute.SetActive(true);
			}
			else
			{
				soundSource.GetComponent<AudioSource>().mute = false;
				butonMute.SetActive(true);
				butonUnMute.SetActive(false);
			}
		}
	
	/// <summary>
	/// Sets the AudioSource and the stored Mute flag only; the button objects are not changed here
	/// and follow the flag the next time initialise runs.
	/// </summary>
	public void muteAudio() {
		soundSource.GetComponent<AudioSource>().mute = true;
		PlayerPrefs.SetInt("Mute",1);
	}
	
	/// <summary>
	/// Stores 0 rather than deleting the key, and initialise treats 0 and a missing key the same.
	/// </summary>
	public void unMuteAudio() {
		soundSource.GetComponent<AudioSource>().mute = false;
		PlayerPrefs.SetInt("Mute",0);
	}
}
