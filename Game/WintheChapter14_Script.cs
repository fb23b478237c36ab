/*
 * Chapter 14 goal: when the grounded player enters, or stays in the trigger once Time.time has
 * reached 4 seconds, it records chapter 14 for the current save slot and adds 5000 points. It then
 * removes the player and shows Won_ChapterPlane with a particle burst, and loads levelToLoad after
 * 2 seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class WintheChapter14_Script : MonoBehaviour
{
	float startTime;
	GameObject wonChapter;
	public string levelToLoad;
	public int chapterReached;
	public GameObject sphereParticleEmitr;

	void Start()
    {
		wonChapter = GameObject.Find("Won_ChapterPlane");
		// Kept hidden until the win sequence enables it; Find returns null and this line throws if
		// no object of that name exists.
		wonChapter.renderer.enabled = false;
	}

	IEnumerator OnTriggerEnter(Collider other)
    {
		if (FPSWalker.grounded && (other.gameObject.tag == "Player"))
        {
			PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 14);
			other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
			if (PlayerPrefs.GetInt("sound") == 1)
            {
				audio.Play();
            }
			// Score and lives are saved only while chapterReached is 13 or lower; SendMessage runs
			// the bonus at once, so the saved score already includes the 5000.
			if (this.chapterReached <= 13)
            {
				PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
				PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
			}
			UnityEngine.Object.Destroy(other.gameObject);
			// Stops CubeControl turns during the 2 second wait; CubeControl.Start clears it in the
			// next level.
			CubeControl.noControl = true;
			// Destroy takes effect after the current frame, so an object destroyed above can still
			// be found here.
			GameObject sphere = GameObject.Find("Sphere");
			UnityEngine.Object.Instantiate(this.sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
			wonChapter.transform.rotation = Quaternion.identity;
			wonChapter.renderer.enabled = true;
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(levelToLoad);
		}
	}

	IEnumerator OnTriggerStay(Collider other)
    {
		if (other.gameObject.tag == "Player")
        {
			this.startTime = Time.time;
			// startTime is set to Time.time just above, so this holds whenever 4 seconds have
			// passed since the game started.
			if (this.startTime >= 4f && FPSWalker.grounded)
            {
				ResetTimer();
				PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 14);
				other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
				if (PlayerPrefs.GetInt("sound") == 1)
                {
					audio.Play();
                }
				if (this.chapterReached <= 13)
                {
					PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
					PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
				}
				UnityEngine.Object.Destroy(other.gameObject);
				CubeControl.noControl = true;
				GameObject sphere = GameObject.Find("Sphere");
				UnityEngine.Object.Instantiate(this.sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
				wonChapter.transform.rotation = Quaternion.identity;
				wonChapter.renderer.enabled = true;
				yield return new WaitForSeconds(2f);
				Application.LoadLevel(levelToLoad);
			}
		}
	}

	void OnTriggerExit(Collider other)
    {
		if (other.gameObject.tag == "Player")
        {
			ResetTimer();
        }
	}
	
	public void ResetTimer()
    {
	}

    public void Main()
    {
		// Loads chapterReached from the saved chapter for the current save slot, or 0 if none is
		// stored.
		this.chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
    }
}
