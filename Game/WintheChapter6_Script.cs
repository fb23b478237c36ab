/*
 * Ends a level when the player reaches this goal trigger. Saving comes first: chapter 7 is saved
 * as reached, the player object gets an unlock bonus, and score and lives may be stored. Then the
 * player is removed, CubeControl input is blocked, a particle burst is spawned and the banner is
 * shown. Two seconds later the next scene loads. OnTriggerEnter fires on first contact, and
 * OnTriggerStay repeats the same sequence while the player remains inside.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WintheChapter6_Script : MonoBehaviour
{
	private GameObject wonChapter;

	private float startTime;

	public string levelToLoad;

	public int chapterReached;

	public GameObject sphereParticleEmitr;

	public virtual void Start()
	{
		// Start needs a scene object named "Won_ChapterPlane". It stays hidden until the goal is
		// reached.
		wonChapter = GameObject.Find("Won_ChapterPlane");
		wonChapter.renderer.enabled = false;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			// The key joins "Player SavedChapter" with the current save ID, so each save slot
			// keeps its own progress.
			PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 7);
			// The message is sent before Destroy, while the player still exists.
			// DontRequireReceiver avoids an error if nothing handles it.
			other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				audio.Play();
			}
			// This uses the chapterReached field from Main, not the 7 just written. With 6, score
			// and lives are stored; with 7 or more, the saved values are kept.
			if (chapterReached <= 6)
			{
				PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
				PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
			}
			UnityEngine.Object.Destroy(other.gameObject);
			CubeControl.noControl = true;
			GameObject sphere = GameObject.Find("Sphere");
			// The burst spawns at the position and rotation of the object named "Sphere".
			UnityEngine.Object.Instantiate(sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
			wonChapter.transform.rotation = Quaternion.identity;
			wonChapter.renderer.enabled = true;
			// Unity runs this handler as a coroutine, so the banner stays visible for two seconds
			// before levelToLoad replaces the scene.
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(levelToLoad);
		}
    }
	
	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			startTime = Time.time;
			// startTime holds Time.time, the seconds since the game started. The test therefore
			// passes once that reaches 4 and the player is grounded.
			if (startTime >= 4f && FPSWalker.grounded)
			{
				ResetTimer();
				PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 7);
				other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
				if (PlayerPrefs.GetInt("sound") == 1)
				{
					audio.Play();
				}
				if (chapterReached <= 6)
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
				yield return new WaitForSeconds(2f);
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
		// This reads the current slot's saved chapter, which is 0 if never set, into the value
		// that gates saving score and lives.
		chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
	}
}
