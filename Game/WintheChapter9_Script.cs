/*
 * Ends a chapter when a grounded Player-tagged object touches this trigger. It stores 10 as the
 * slot's saved chapter and saves score and lives. It then plays the sound, destroys the player,
 * spawns a particle burst at the object named Sphere and reveals the banner before loading
 * levelToLoad after two seconds. Start hides the banner first, and OnTriggerStay runs the same
 * steps for a player who stays inside.
 */
using System;
using UnityEngine;

[Serializable]
public class WintheChapter9_Script : MonoBehaviour
{
	private float startTime;

	private GameObject wonChapter;

	public string levelToLoad;

	public int chapterReached;

	public GameObject sphereParticleEmitr;

	public virtual void Start()
	{
		// Needs an object named Won_ChapterPlane with a renderer in the scene, or this throws.
		wonChapter = GameObject.Find("Won_ChapterPlane");
		wonChapter.renderer.enabled = false;
	}

	/// <summary>
	/// Unity starts this as a coroutine because it returns IEnumerator, letting the wait below span
	/// frames.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		if (FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			// Slot 1, for example, writes "Player SavedChapter1" = 10; this happens on every win.
			PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 10);
			other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
			// SendMessageOptions.DontRequireReceiver means no error if the player has no
			// AddChapterUnlockScore handler.
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				audio.Play();
			}
			// With chapterReached 9 the score and lives are saved; with 10 or more they are left
			// as stored.
			if (chapterReached <= 9)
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
			// Loading waits two seconds, while the burst and banner are visible.
			yield return new WaitForSeconds(2);
			Application.LoadLevel(levelToLoad);
		}
	}

	public virtual System.Collections.IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			startTime = Time.time;
			// Compares Time.time with 4, so after four seconds of play any grounded frame inside
			// the trigger runs the win steps.
			if (startTime >= 4f && FPSWalker.grounded)
			{
				ResetTimer();
				PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 10);
				other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
				if (PlayerPrefs.GetInt("sound") == 1)
				{
					audio.Play();
				}
				if (chapterReached <= 9)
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
		// Unset slots read 0, so they pass the <= 9 check.
		chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
	}
}
