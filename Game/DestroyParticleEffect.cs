/*
 * Removes its own GameObject 0.7 seconds of scaled game time after it wakes.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class DestroyParticleEffect : MonoBehaviour
{

	void Awake()
    {
		StartCoroutine(Terminator());
	}

	IEnumerator Terminator()
    {
		yield return new WaitForSeconds(0.7f);
		UnityEngine.Object.Destroy(gameObject);
	}

    public void Main()
    {
    }
}
