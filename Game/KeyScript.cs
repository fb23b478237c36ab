/*
 * Removes a key pickup and its shield when a Player-tagged collider touches it while
 * FPSWalker.grounded is set, first playing a door sound if the "sound" setting is 1. Entering
 * collects at once; staying inside collects once Time.time, the seconds since play began, reaches
 * four.
 */
using UnityEngine;
 
[System.Serializable]
public class KeyScript : MonoBehaviour
{
	public GameObject keyShield;
	private float startTime;
	
	public void OnTriggerEnter(Collider other)
	{
		if(FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			if(PlayerPrefs.GetInt("sound") == 1)
			{
				// DontRequireReceiver keeps the call from logging an error when no component on
				// the player defines PlayDoorSound.
				other.gameObject.SendMessage("PlayDoorSound",SendMessageOptions.DontRequireReceiver);
			}
			Destroy(gameObject);
			Destroy(keyShield);
		}
	}
	
	public void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			startTime = Time.time;
			if(startTime >= 4.0f && FPSWalker.grounded)
			{
				if(PlayerPrefs.GetInt("sound") == 1)
				{
					other.gameObject.SendMessage("PlayDoorSound",SendMessageOptions.DontRequireReceiver);
				}
				ResetTimer();
				Destroy(gameObject);
				Destroy(keyShield);
			}	
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			ResetTimer();
		}	
	}
	
	public void ResetTimer()
	{
	}
}
