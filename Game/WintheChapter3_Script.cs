/*
 * Ends a chapter when the grounded player enters this trigger, or when the player stays inside it
 * and a time check passes. Start finds the win plane by name and hides it. Both trigger handlers
 * then run the same steps: save progress to PlayerPrefs under keys suffixed with
 * SaveID_Maneger.currentSaveID, destroy the player, set CubeControl.noControl, spawn particles at
 * the Sphere and show the plane. As coroutines, they then wait two seconds and load levelToLoad.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class WintheChapter3_Script : MonoBehaviour
{
    private float startTime;

    private GameObject wonChapter;

    public int chapterReached;

    public string levelToLoad;

    public GameObject sphereParticleEmitr;

    public virtual void Start ()
    {
        // Both win paths use this reference, so an object named Won_ChapterPlane must exist in the
        // scene when Start runs.
        wonChapter = GameObject.Find("Won_ChapterPlane");
        wonChapter.renderer.enabled = false;
    }

    public virtual IEnumerator OnTriggerEnter ( Collider other )
    {
        if (FPSWalker.grounded && other.gameObject.tag == "Player")
        {
            // Writes the fixed value 4 as this save slot's chapter.
            PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 4);
            // DontRequireReceiver means the call raises no error if no component on the player
            // handles it.
            other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
            if (PlayerPrefs.GetInt("sound") == 1)
            {
            audio.Play();
            }
            // Score and lives are saved only for values of 3 or less: with chapterReached 3 they
            // are written, with 5 they are skipped.
            if (chapterReached <= 3)
            {
                PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID,FPSWalker.playerScore);
                PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID,FPSWalker.playerLives);
            }

            Destroy(other.gameObject);
            CubeControl.noControl = true;
            GameObject sphere = GameObject.Find("Sphere");
            // The particle prefab is placed at the Sphere's position and rotation.
            Instantiate(sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);

            wonChapter.transform.rotation = Quaternion.identity;
            wonChapter.renderer.enabled = true;
            // Unity runs this IEnumerator handler as a coroutine, so the scene load happens two
            // seconds after the win banner is shown.
            yield return new WaitForSeconds(2);
            Application.LoadLevel(levelToLoad);
        }
    }

    public virtual IEnumerator OnTriggerStay ( Collider other )
    {
        if (other.gameObject.tag == "Player")
        {		
            startTime = Time.time;
            // startTime was just set to Time.time, the seconds since startup, so this holds once
            // that value reaches 4.0 and the player is grounded.
            if (startTime >= 4.0f && FPSWalker.grounded)
            {
                ResetTimer();
                PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 4);
                other.gameObject.SendMessage("AddChapterUnlockScore", SendMessageOptions.DontRequireReceiver);
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                audio.Play();
                }
                if (chapterReached <= 3)
                {
                    PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID,FPSWalker.playerScore);
                    PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID,FPSWalker.playerLives);
                }
                Destroy(other.gameObject);
                CubeControl.noControl = true;
                GameObject sphere = GameObject.Find("Sphere");
                Instantiate(sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);

                wonChapter.transform.rotation = Quaternion.identity;
                wonChapter.renderer.enabled = true;
                yield return new WaitForSeconds(2);
                Application.LoadLevel(levelToLoad);
            }
        }
    }

    public virtual void OnTriggerExit ( Collider other )
    {
        if (other.gameObject.tag == "Player")
        {
            ResetTimer();
        }		
    }

    public virtual void ResetTimer ()
    {
    }

    public virtual void Main ()
    {
        // Loads this slot's saved chapter, which sets whether the handlers save score and lives.
        chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
    }
}
