/*
 * Shows a how-to-play panel as soon as the object exists, showing the cursor and nearly freezing
 * game time until the player closes it with the OK button, Enter, keypad Enter or Escape, each of
 * which hides the cursor and restores normal time.
 */
using System;
using UnityEngine;

[Serializable]
public class Tut_Script : MonoBehaviour
{
	public Texture2D tutTexture;

	public Texture2D okButton;

	public bool tutWindow;

	public GUISkin menuSkin;

	public Tut_Script()
	{
		this.tutWindow = true;
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.menuSkin;
		// Layout is authored for a 1050-pixel-tall screen, so a 525-pixel screen scales everything
		// by 0.5 around the top-left corner.
		GUIUtility.ScaleAroundPivot(new Vector2(1, 1) * Screen.height / 1050f, Vector2.zero);
		if (this.tutWindow)
		{
			Screen.showCursor = true;
			// A tiny nonzero scale slows game time almost to a stop while the panel is open.
			Time.timeScale = 0.0000001f;
			GUI.Box(new Rect(300f, 150f, 600, 600), "How to Play");
			GUI.Box(new Rect(300f, 150f, 600, 600), "How to Play");
			GUI.Label(new Rect(320f, 170f, 570f, 570f), this.tutTexture);
			// The button and both Enter keys close the panel through the else branch, and Escape
			// is tested separately with the same effect.
			if ((!GUI.Button(new Rect(840f, 680f, 50, 50), new GUIContent(string.Empty, this.okButton)) && !Input.GetKeyDown(KeyCode.Return)) && !Input.GetKeyDown(KeyCode.KeypadEnter))
			{
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					Screen.showCursor = false;
					this.tutWindow = false;
					Time.timeScale = 1f;
				}
			}
			else
			{
				Screen.showCursor = false;
				this.tutWindow = false;
				Time.timeScale = 1f;
			}
		}
	}

	public virtual void Main()
	{
	}
}
