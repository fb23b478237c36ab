/*
 * A grounded Player entering this trigger resets lives to 3 and score to 0.
 */
using UnityEngine;
 
[System.Serializable]
public class KillTutPoints : MonoBehaviour
{
	
	public void OnTriggerEnter(Collider other)
	{
		if(FPSWalker.grounded && other.gameObject.tag == "Player")
		{
			FPSWalker.playerLives = 3;
			FPSWalker.playerScore = 0;
		}
	}
	
}
