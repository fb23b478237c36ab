/*
 * Draws an immediate-mode image button. One texture shows normally, a larger hover texture shows
 * while the mouse is inside mL, and a left click there loads "GUIScene1".
 */
using UnityEngine;

[System.Serializable]
public class guilabelscripttest : MonoBehaviour {
	public Texture2D hovertest1;
	public Texture2D hovertest2;
	public bool textureTwoHover;
	public Rect mL = new Rect(200, 420, 200, 50);

public virtual void OnGUI (){
// Scales all GUI uniformly by Screen.height / 1050 around the top-left corner, so the rects are
// laid out for a 1050-pixel-tall screen. At 1080 pixels the factor is about 1.03.
GUIUtility.ScaleAroundPivot(new Vector2(1,1) * Screen.height / 1050, Vector2.zero);

    var currentEvent = Event.current;
        // textureTwoHover comes from the previous OnGUI pass, so the normal texture disappears one
        // pass after hovering begins.
        if (!textureTwoHover)
    {
    GUI.Label( new Rect( 200, 420, 200, 50 ), new GUIContent("",hovertest1) );
    }
    if (mL.Contains (currentEvent.mousePosition))
    {
        textureTwoHover = true;
		GUI.Label(new Rect(160, 415, 400, 100 ), new GUIContent("", hovertest2));
	if (Input.GetMouseButtonDown(0))
    Application.LoadLevel("GUIScene1");
    }
    else
        textureTwoHover = false;
	}
}
