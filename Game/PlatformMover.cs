/*
 * Slides a platform between two targets and carries the player by parenting its transform on
 * collision, setting FPSWalker.grounded. The player is released on exit, on move or rotate input,
 * or when the static triggerCalled flag is set, which is then cleared.
 */
using UnityEngine;
 
[System.Serializable]
public class PlatformMover : MonoBehaviour
{
	public GameObject targetA;
	public GameObject targetB;
	
	public float speed = 0.1f;
 	
	public Transform playerTransform;
	
	[System.NonSerialized]
	public static bool triggerCalled = false;
	
	public void FixedUpdate()
	{
		// With speed 0.1 a cycle takes 10 seconds: at t=0 cos is 1, pos is 1 and the platform sits
		// at targetA; at t=5 cos is -1, pos is 0 and it sits at targetB.
		var pos = Mathf.Cos(Time.time * speed * 2 * Mathf.PI) * 0.5f + 0.5f;
		transform.position = targetA.transform.position * pos + targetB.transform.position * (1 - pos);
	}
	
	public void OnCollisionEnter(Collision other){
		if(other.gameObject.tag == "Player")
		{
			FPSWalker.grounded = true;
			
			//parente the characterController to the platform
			playerTransform = other.transform;
			playerTransform.parent = transform;
			
			if(Input.GetAxis("Move Ball")!=0)
				playerTransform.parent = null;
			
			if(Input.GetButtonDown("Rotate Left"))
				playerTransform.parent = null;
			
			if(Input.GetButtonDown("Rotate Right"))
				playerTransform.parent = null;
						
			if(triggerCalled)
			{
	   			Debug.Log("called Trigger inside Plattformmover");
				playerTransform.parent = null;
				resetTrigger();
			}
		}
	}
	public void resetTrigger()
	{
		triggerCalled = false;
	}
	            
	public void OnCollisionExit(Collision other)
	{
		if(other.gameObject.tag == "Player")
			playerTransform.parent = null;
	}
	
}
