/*
 * Stores x as the selected pateuC, which Initialisation reads at load.
 */
using UnityEngine;

public class SetPateuCurent : MonoBehaviour {
	public int x;
	public void pateuCurent()
	{
		PlayerPrefs.SetInt("pateuC",x);
	}
}
