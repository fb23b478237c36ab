/*
 * Ends a chapter when a grounded Player-tagged object touches this trigger. It saves 11 as the
 * slot's chapter and records score and lives. It then plays the sound, destroys the player, bursts
 * particles at the object named Sphere and shows the banner, then loads levelToLoad after two
 * seconds. Start hides the banner first, and OnTriggerStay repeats the path for a player who
 * remains inside.
 */
using System;
using UnityEngine;

[Serializable]
public class WintheChapter10_Script : MonoBehaviour
{
	private float startTime;

	private GameObject wonChapter;

	public string levelToLoad;

	public int chapterReached;

	public GameObject sphereParticleEmitr;

	public virtual void Start()
	{
		// A renderer-bearing object named Won_ChapterPlane must exist, or Start throws.
		wonChapter = GameObject.Find("Won_ChapterPlane");
		wonChapter.renderer.enabled = false;
	}

	/// <summary>
	/// As a coroutine, this can yield for two seconds before the level change without blocking
	/// play.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		if (FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			// Slot 3 would write "Player SavedChapter3" = 11, whatever chapterReached holds.
			PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 11);
			other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
			// Unset "sound" reads 0, so audio plays only after it is set to 1.
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				audio.Play();
			}
			// Score and lives are saved only while chapterReached is 10 or lower, so a slot at 11
			// keeps its stored values.
			if (chapterReached <= 10)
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
			// The banner shows during this wait, after the player is destroyed.
			yield return new WaitForSeconds(2);
			Application.LoadLevel(levelToLoad);
		}
	}

	public virtual System.Collections.IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			startTime = Time.time;
			// startTime holds Time.time, so this is true in any frame after the first four seconds
			// of play while grounded.
			if (startTime >= 4f && FPSWalker.grounded)
			{
				ResetTimer();
				PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 11);
				other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
				if (PlayerPrefs.GetInt("sound") == 1)
				{
					audio.Play();
				}
				if (chapterReached <= 10)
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
		// A slot with no saved chapter reads 0, so it passes the <= 10 check.
		chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
	}
}
