using UnityEngine;
using System;

[Serializable]
public class DeatachFromElv : MonoBehaviour
{

	/// <summary>
	/// Only writes a log line when any collider enters; it changes no state.
	/// </summary>
	void OnTriggerEnter(Collider other)
    {
		Debug.Log("DeParent on death");
	}

    public void Main()
    {
    }
}
