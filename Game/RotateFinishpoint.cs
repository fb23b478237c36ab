/*
 * Spins the object 0.1 degrees about its local Y axis each physics step.
 */
using UnityEngine;
 
[System.Serializable]
public class RotateFinishpoint : MonoBehaviour
{
	public void FixedUpdate()
	{
		transform.Rotate(0, 0.1f, 0, Space.Self);
	}
}
