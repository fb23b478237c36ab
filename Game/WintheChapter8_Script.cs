/*
 * Ends a chapter when a grounded Player-tagged object touches this trigger. It records chapter 9
 * for the save slot and saves score and lives, then plays the sound, destroys the player, spawns a
 * particle burst at the object named Sphere and shows the banner. Two seconds later it loads
 * levelToLoad. Start must run first so the banner starts hidden, and OnTriggerStay repeats the
 * same steps for a player already inside.
 */
using System;
using UnityEngine;

[Serializable]
public class WintheChapter8_Script : MonoBehaviour
{
	private GameObject wonChapter;

	private float startTime;

	public string levelToLoad;

	public int chapterReached;

	public GameObject sphereParticleEmitr;

	public virtual void Start()
	{
		// The scene needs an object named Won_ChapterPlane with a renderer, or Start throws and no
		// banner can show.
		wonChapter = GameObject.Find("Won_ChapterPlane");
		wonChapter.renderer.enabled = false;
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run this as a coroutine, so the two-second wait doesn't
	/// stall the frame.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		if (FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			// Key is prefix plus slot: slot 2 writes "Player SavedChapter2" = 9, on every win
			// whatever chapterReached holds.
			PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 9);
			other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
			// GetInt yields 0 for an unset key, so sound stays off until "sound" is 1.
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				audio.Play();
			}
			// chapterReached 8 or less saves score and lives; 9 or more leaves the stored values
			// alone.
			if (chapterReached <= 8)
			{
				PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
				PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
			}
			UnityEngine.Object.Destroy(other.gameObject);
			CubeControl.noControl = true;
			GameObject sphere = GameObject.Find("Sphere");
			UnityEngine.Object.Instantiate(sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
			wonChapter.transform.rotation = Quaternion.identity;
			wonChapter.renderer.enabled = true;
			yield return new WaitForSeconds(2);
			Application.LoadLevel(levelToLoad);
		}
	}

	public virtual System.Collections.IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			startTime = Time.time;
			// startTime is Time.time, seconds since the game began, so this passes in any frame
			// after the first 4 seconds while grounded.
			if (startTime >= 4f && FPSWalker.grounded)
			{
				ResetTimer();
				PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 9);
				other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
				if (PlayerPrefs.GetInt("sound") == 1)
				{
					audio.Play();
				}
				if (chapterReached <= 8)
				{
					PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
					PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
				}
				UnityEngine.Object.Destroy(other.gameObject);
				CubeControl.noControl = true;
				GameObject sphere = GameObject.Find("Sphere");
				UnityEngine.Object.Instantiate(sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
				wonChapter.transform.rotation = Quaternion.identity;
				wonChapter.renderer.enabled = true;
				yield return new WaitForSeconds(2);
				Application.LoadLevel(levelToLoad);
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			ResetTimer();
		}
	}

	public virtual void ResetTimer()
	{
	}

	public virtual void Main()
	{
		// A slot with no saved chapter reads 0, which passes the <= 8 check.
		chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
	}
}
