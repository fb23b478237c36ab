/*
 * Kill zone: when a Player-tagged collider enters, it costs a life and 500 points through messages
 * FPSWalker handles, then resets the Container object's rotation.
 */
using UnityEngine;
using System;

[Serializable]
public class DeathTrigger : MonoBehaviour
{

	void OnTriggerEnter(Collider other)
    {
		if (other.gameObject.tag == "Player")
        {
			other.gameObject.SendMessage("LostPlayerLive", SendMessageOptions.DontRequireReceiver);
			other.gameObject.SendMessage("NegScore", SendMessageOptions.DontRequireReceiver);
			other.gameObject.SendMessage("OnDeath", SendMessageOptions.DontRequireReceiver);
			// Requires a root-level object named Container; Find returns null otherwise.
			GameObject container = GameObject.Find("/Container");
			container.gameObject.SendMessage("RotateCube", SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnDrawGizmos()
    {
		Gizmos.DrawIcon(transform.position, "Skull And Crossbones Icon.tif");
	}

    public void Main()
    {
    }
}
