/*
 * Turns this object 90 degrees about its local forward axis on Rotate Left or Rotate Right, and
 * parents the Sphere object to it for the turn so the ball is carried along. Input counts only
 * while FPSWalker.grounded is set and noControl, movinBall and FPSWalker.pauseMenu are clear. The
 * static rotating flag keeps a second turn from starting mid-turn.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class CubeControl : MonoBehaviour
{
	/// <summary>
	/// A press at Time.time 10.0 sets nextTurnTime to 10.5, and presses up to and including 10.5
	/// are ignored.
	/// </summary>
	float reloadTime;
	float nextTurnTime;
	[NonSerialized]
	public static bool rotating;
	[NonSerialized]
	public static bool movinBall;
	[NonSerialized]
	public static bool noControl;

	public CubeControl()
    {
		reloadTime = 0.5f;
	}

	/// <summary>
	/// Static flags survive a level load, so the noControl set by a goal trigger, and the rotating
	/// of a turn cut off by the load, must be cleared here.
	/// </summary>
	void Start()
    {
		noControl = false;
		rotating = false;
	}

	void Update()
    {
		if ( !noControl && (FPSWalker.grounded && (!FPSWalker.pauseMenu && !movinBall)))
        {
			if (Input.GetButtonDown("Rotate Left") && !(Time.time <= nextTurnTime))
            {
				nextTurnTime = Time.time + reloadTime;
				StartCoroutine(ParentPlayer());
				StartCoroutine(RotateObject(transform, Vector3.forward * 90f, 0.3f));
			}
			if (Input.GetButtonDown("Rotate Right") && !(Time.time <= nextTurnTime))
            {
				nextTurnTime = Time.time + reloadTime;
				StartCoroutine(ParentPlayer());
				StartCoroutine(RotateObject(transform, Vector3.forward * -90f, 0.3f));
			}
		}
	}

	IEnumerator ParentPlayer()
    {
		GameObject sphere = GameObject.Find("Sphere");
		sphere.transform.parent = transform;
		yield return new WaitForSeconds(0.3f);
		sphere.transform.rotation = Quaternion.identity;
		sphere.transform.parent = null;
		// Sphere is released when RotateObject's 0.3 second turn ends; clearing grounded halts
		// steering and turns until FPSWalker registers ground contact again.
		FPSWalker.grounded = false;
	}

	/// <summary>
	/// Snaps back to the identity rotation; DeathTrigger reaches this through SendMessage on the
	/// root object named Container.
	/// </summary>
	void RotateCube()
    {
		transform.rotation = Quaternion.identity;
	}

	IEnumerator RotateObject(Transform thisTransform, Vector3 degrees, float seconds)
    {
		if (rotating)
        {
			yield break;
        }
		rotating = true;
		Quaternion startRotation = thisTransform.rotation;
		Quaternion endRotation = thisTransform.rotation * Quaternion.Euler(degrees);
		float t = 0f;
		// With 0.3 seconds, rate is about 3.33, so at 60 fps t reaches 1 in about 18 frames; Slerp
		// clamps t to 1, so the turn ends exactly on endRotation.
		float rate = (1f / seconds);
		while (t < 1)
        {
			t += (Time.deltaTime * rate);
			thisTransform.rotation = Quaternion.Slerp(startRotation, endRotation, t);
			yield return null;
		}
		rotating = false;
	}

	public void Main()
    {
    }
}
