/*
 * Ends a level when the player reaches this trigger while grounded. It locks cube control, spawns
 * the particle prefab at the object named Sphere, destroys the player, reveals the win plane
 * hidden in Start, optionally plays sound, then loads levelToLoad two seconds later. OnTriggerStay
 * runs the same sequence once game time reaches four seconds, which catches a player who entered
 * before being grounded, and OnTriggerExit calls ResetTimer.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WintheGameScript : MonoBehaviour
{
	public string levelToLoad;

	public GameObject sphereParticleEmitr;

	private GameObject wonLevel;

	private int startTime;

	public virtual void Start()
	{
		// Start has to run before any trigger fires, because both win paths use this plane's
		// renderer.
		this.wonLevel = GameObject.Find("Won_LevelPlane");
		this.wonLevel.renderer.enabled = false;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Only this entry path clears the tutorial flag, and the Stay path leaves it unchanged.
		if (FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			FPSWalker.inTutLevel = false;
			CubeControl.noControl = true;
			GameObject sphere = GameObject.Find("Sphere");
			UnityEngine.Object.Instantiate(this.sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
			UnityEngine.Object.Destroy(other.gameObject);
			other.gameObject.SendMessage("AddScore", SendMessageOptions.DontRequireReceiver);
			this.wonLevel.transform.rotation = Quaternion.identity;
			this.wonLevel.renderer.enabled = true;
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				this.audio.Play();
			}
			// The coroutine waits two seconds of scaled time, so the effect and sound play before
			// the scene changes.
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(this.levelToLoad);
		}
	}

	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			// Time.time is the number of seconds since the game started, truncated here, so 3.9
			// becomes 3 and fails the check while 4.2 becomes 4 and passes.
			this.startTime = (int)Time.time;
			if (this.startTime >= 4f && FPSWalker.grounded)
			{
				this.ResetTimer();
				CubeControl.noControl = true;
				GameObject sphere = GameObject.Find("Sphere");
				UnityEngine.Object.Instantiate(this.sphereParticleEmitr, sphere.transform.position, sphere.transform.rotation);
				UnityEngine.Object.Destroy(other.gameObject);
				other.gameObject.SendMessage("AddScore", SendMessageOptions.DontRequireReceiver);
				this.wonLevel.transform.rotation = Quaternion.identity;
				this.wonLevel.renderer.enabled = true;
				if (PlayerPrefs.GetInt("sound") == 1)
				{
					this.audio.Play();
				}
				yield return new WaitForSeconds(2f);
				Application.LoadLevel(this.levelToLoad);
			}
		}
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			this.ResetTimer();
		}
	}

	public virtual void ResetTimer()
	{
	}

	public virtual void Main()
	{
	}
}
