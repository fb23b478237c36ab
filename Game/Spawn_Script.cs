/*
 * Moves the object to spawnPoint one second after it wakes and one second after each OnDeath call.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class Spawn_Script : MonoBehaviour
{
	public Transform spawnPoint;
	
	public void Awake()
	{
		StartCoroutine(Spawn());
	}
	
	public IEnumerator Spawn()
	{
		yield return new WaitForSeconds(1f);
		transform.position = spawnPoint.position;
	}

	public void OnDeath()
    	{
       		 StartCoroutine(Spawn());
   	}
}
