using UnityEngine;
using System;

[Serializable]
public class DeatachFromElv : MonoBehaviour
{

	/// <summary>
	/// When any collider enters, writes a log line and sets PlatformMover.triggerCalled, so the
	/// platform lets the ball go at its next contact.
	/// </summary>
	void OnTriggerEnter(Collider other)
    {
		Debug.Log("DeParent on death");
		PlatformMover.triggerCalled = true;
	}

    public void Main()
    {
    }
}
