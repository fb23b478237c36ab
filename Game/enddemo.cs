/*
 * Draws a 700-by-700 end-of-demo screen centred on the display, with three image buttons along its
 * bottom. Play again loads GuiScene1, buy opens a web page and quits two seconds later, and exit
 * quits after two seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class enddemo : MonoBehaviour
{
	public Texture2D endDemoTexture;

	public Texture2D playagainButton;

	public Texture2D buyButton;

	public Texture2D exitButton;

	public GUISkin menuSkin;

	public enddemo()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.menuSkin;
		// The group's origin is the screen centre minus half the panel, which is (610, 190) on a
		// 1920x1080 screen; every rect below is relative to it.
		GUI.BeginGroup(new Rect((float)(Screen.width / 2 - 350), (float)(Screen.height / 2 - 350), (float)700, (float)700));
		GUI.DrawTexture(new Rect((float)0, (float)0, (float)700, (float)700), this.endDemoTexture);
		// The label style draws each button as a bare image. Buttons sit at x 15, 245 and 475,
		// each 210 wide with 20-pixel gaps between them.
		if (GUI.Button(new Rect((float)15, (float)600, (float)210, (float)70), new GUIContent(this.playagainButton), "label"))
		{
			Application.LoadLevel("GuiScene1");
		}
		if (GUI.Button(new Rect((float)245, (float)600, (float)210, (float)70), new GUIContent(this.buyButton), "label"))
		{
			this.StartCoroutine(this.goToWebsite());
		}
		if (GUI.Button(new Rect((float)475, (float)600, (float)210, (float)70), new GUIContent(this.exitButton), "label"))
		{
			this.StartCoroutine(this.quitDemo());
		}
		GUI.contentColor = Color.white;
		GUI.EndGroup();
	}

	public virtual IEnumerator goToWebsite()
	{
		Application.OpenURL("http://shop.example/games/full-version");
		// The app quits two seconds after asking the platform to open the page.
		yield return new WaitForSeconds(2f);
		Application.Quit();
	}

	public virtual IEnumerator quitDemo()
	{
		yield return new WaitForSeconds(2f);
		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
