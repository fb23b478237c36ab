/*
 * Keeps the music object alive across scene loads and plays two clips in turn while the "music"
 * preference is 1. Jukebox waits out each clip plus 0.1 seconds, then restarts itself; the static
 * musicIsPlaying flag tells Awake and FixedUpdate whether to start it.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class MusicScript : MonoBehaviour
{
    	public AudioClip myClip1;
    	public AudioClip myClip2;
    	[System.NonSerialized]
    	public static bool musicIsPlaying = false;
 
   	public void Awake ()
	{
       		DontDestroyOnLoad(gameObject);
		    if(!musicIsPlaying)
		    {
                		StartCoroutine(Jukebox());
            	}
    	}
 
	public void PlayAgain()
	{
        	StartCoroutine(Jukebox());
    	}

	public IEnumerator Jukebox()
	{
        	// The flag is set before the check, so with music off it becomes false and FixedUpdate
        	// can restart the loop once the preference returns to 1.
        	musicIsPlaying = PlayerPrefs.GetInt("music") == 1;
        	if(PlayerPrefs.GetInt("music") == 1)
		{
        	    	audio.clip = myClip1;
        	    	audio.Play();
        	    	yield return new WaitForSeconds(audio.clip.length);
			    yield return new WaitForSeconds(0.1f);
        	    	audio.clip = myClip2;
        	    	audio.Play();
        	    	yield return new WaitForSeconds(audio.clip.length);
			    yield return new WaitForSeconds(0.1f);
            		PlayAgain();
        	}
    	}

	public void FixedUpdate()
	{
		// Playback stops on any physics step while the setting is 0, and the jukebox starts again
		// once it is 1.
		if(PlayerPrefs.GetInt("music") == 0)
		{
			audio.Stop();
		} 
		else if(!musicIsPlaying)
		{
			PlayAgain();
		}
	}
}
