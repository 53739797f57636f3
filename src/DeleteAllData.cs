/*
 * Wipes every stored PlayerPrefs key, including score, counters and settings.
 */
using UnityEngine;

public class DeleteAllData : MonoBehaviour {
	
	public void delete()
	{
		PlayerPrefs.DeleteAll();
	}
}
