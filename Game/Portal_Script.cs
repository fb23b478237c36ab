/*
 * Teleports any collider tagged Player to the end point's position on trigger entry, playing its
 * audio if the sound preference equals 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Portal_Script : MonoBehaviour
{
	public Transform portalEndPoint;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			if (PlayerPrefs.GetInt("sound") == 1)
			{
				this.audio.Play();
			}
			other.transform.position = this.portalEndPoint.position;
		}
	}

	public virtual void Main()
	{
	}
}
