/*
 * Five seconds after Awake, opens a How to Play window that almost freezes the game and shows the
 * cursor until OK, Enter or Escape closes it.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class DelayedTuTScript : MonoBehaviour
{
	public Texture2D tut2Texture;
	public Texture2D okButton;
	public bool tut2Window;
	public GUISkin menuSkin;

	void Awake()
    {
		StartCoroutine(waitForActivity());
	}

	IEnumerator waitForActivity()
    {
		yield return new WaitForSeconds(5f);
		tut2Window = true;
	}

	void OnGUI()
    {
		GUI.skin = menuSkin;
		// Lays the window out for a 1050-pixel-tall screen: at 525 pixels the scale is 0.5, so the
		// box at (300, 150) is drawn at (150, 75).
		GUIUtility.ScaleAroundPivot(new Vector2(1f, 1f) * Screen.height / 1050f, Vector2.zero);
		if (this.tut2Window)
        {
			Screen.showCursor = true;
			// A tiny positive scale rather than zero nearly stops physics and scaled timers;
			// closing the window restores 1.
			Time.timeScale = 0.0000001f;
			GUI.Box(new Rect(300f, 150f, 600f, 600f), "How to Play");
			GUI.Box(new Rect(300f, 150f, 600f, 600f), "How to Play");
			GUI.Label(new Rect(320f, 170f, 570f, 570f), tut2Texture);
			if (GUI.Button(new Rect(840f, 680f, 50f, 50f), new GUIContent(string.Empty, okButton)) || (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)))
            {
				Screen.showCursor = false;
				this.tut2Window = false;
				Time.timeScale = 1f;
			}
			if (Input.GetKeyDown(KeyCode.Escape))
            {
				Screen.showCursor = false;
				this.tut2Window = false;
				Time.timeScale = 1f;
			}
		}
	}

    public void Main()
    {
    }
}
