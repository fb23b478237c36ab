/*
 * Draws the chapter-select menu and loads the scene for a clicked chapter, or returns to the main
 * menu, or quits. Awake fixes the frame rate and shows the cursor. Each OnGUI pass sets the skin,
 * scales the layout to the screen height, then draws the logo, the player name for the current
 * save slot and a grid of chapter buttons. Whether each button is locked or unlocked depends on
 * chapterReached, which Main reads from PlayerPrefs for the current save slot.
 */
using System;

[Serializable]
public class GUISkin_2_Script : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Set to true by the constructor, but as a public serialized field its inspector value can
    /// override this.
    /// </summary>
    public bool unlockedChapter1;
    public UnityEngine.Texture lockedTextureChapter2;
    public UnityEngine.Texture lockedTextureChapter3;
    public UnityEngine.Texture lockedTextureChapter4;
    public UnityEngine.Texture lockedTextureChapter5;
    public UnityEngine.Texture lockedTextureChapter6;
    public UnityEngine.Texture lockedTextureChapter7;
    public UnityEngine.Texture lockedTextureChapter8;
    public UnityEngine.Texture lockedTextureChapter9;
    public UnityEngine.Texture lockedTextureChapter10;
    public UnityEngine.Texture lockedTextureChapter11;
    public UnityEngine.Texture lockedTextureChapter12;
    public UnityEngine.Texture lockedTextureChapter13;
    public UnityEngine.Texture lockedTextureChapterBonus01;
    public UnityEngine.Texture lockedTextureChapterBonus02;
    public UnityEngine.Texture unlockedTextureChapter1;
    public UnityEngine.Texture unlockedTextureChapter2;
    public UnityEngine.Texture unlockedTextureChapter3;
    public UnityEngine.Texture unlockedTextureChapter4;
    public UnityEngine.Texture unlockedTextureChapter5;
    public UnityEngine.Texture unlockedTextureChapter6;
    public UnityEngine.Texture unlockedTextureChapter7;
    public UnityEngine.Texture unlockedTextureChapter8;
    public UnityEngine.Texture unlockedTextureChapter9;
    public UnityEngine.Texture unlockedTextureChapter10;
    public UnityEngine.Texture unlockedTextureChapter11;
    public UnityEngine.Texture unlockedTextureChapter12;
    public UnityEngine.Texture unlockedTextureChapter13;
    public UnityEngine.Texture unlockedTextureChapterBonus01;
    public UnityEngine.Texture unlockedTextureChapterBonus02;
    public UnityEngine.Texture2D menulogo;
    /// <summary>
    /// Highest chapter unlocked; a chapter n button is clickable once this is at least n.
    /// </summary>
    public int chapterReached;
    public UnityEngine.GUISkin menuSkin;
    public UnityEngine.Texture2D NotOkButton;
    public GUISkin_2_Script()
    {
        unlockedChapter1 = true;
    }
    public virtual void Awake()
    {
        UnityEngine.Application.targetFrameRate = 60;
        UnityEngine.Screen.showCursor = true;
    }
    public virtual void OnGUI()
    {
        // Drawn before the skin and the scaling are applied, so it uses the previous skin and
        // unscaled screen coordinates along the bottom edge.
        UnityEngine.GUI.Label(new UnityEngine.Rect(0, UnityEngine.Screen.height - 30, 1024, 50), "Copyright 2011-2012 Jane Roe, Rotieer - The Game, www.game-home.example");
        UnityEngine.GUI.skin  = menuSkin;
        // All later rectangles are laid out for a 1050-pixel-high screen and scaled by
        // Screen.height / 1050 around the top-left corner, so on a 525-pixel-high screen every
        // element is drawn at half size.
        UnityEngine.GUIUtility.ScaleAroundPivot(new UnityEngine.Vector2(1, 1) * UnityEngine.Screen.height / 1050, UnityEngine.Vector2.zero);
        UnityEngine.GUI.Label(new UnityEngine.Rect(25, 20, 704, 440), new UnityEngine.GUIContent(string.Empty, this.menulogo));
        // The save slot number is appended to the key, and "No Name Set" is shown when that slot
        // has no name. The leading line breaks move the name down inside the box.
        UnityEngine.GUI.Box(new UnityEngine.Rect(200, 380, 300, 110), "\n \n" + UnityEngine.PlayerPrefs.GetString("Player Name" + SaveID_Maneger.currentSaveID, "No Name Set"));
        // Chapter 1 depends only on unlockedChapter1, not on chapterReached.
        if (unlockedChapter1 && UnityEngine.GUI.Button(new UnityEngine.Rect(535, 360, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter1, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_01");
        }
        // For each chapter n from 2 to 13, a locked button is drawn when chapterReached is n-1 or
        // below, and a clickable unlocked one when it is n or above. Both share the same
        // rectangle, so exactly one appears. With chapterReached 3, chapters 2 and 3 are clickable
        // and 4 onward show the locked texture. The locked button's click result is ignored.
        if (this.chapterReached <= 1)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(535, 530, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter2, string.Empty));
        }
        if (this.chapterReached >= 2 && UnityEngine.GUI.Button(new UnityEngine.Rect(535, 530, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter2, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_02");
        }
        if (this.chapterReached <= 2)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(535, 700, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter3, string.Empty));
        }
        if (this.chapterReached >= 3 && UnityEngine.GUI.Button(new UnityEngine.Rect(535, 700, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter3, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_03");
        }
        if (this.chapterReached <= 3)
        {
            // Buttons fill a grid of columns at x 535, 710, 880 and 1050 and rows at y 190, 360,
            // 530 and 700, all 150 units square.
            UnityEngine.GUI.Button(new UnityEngine.Rect(710, 190, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter4, string.Empty));
        }
        if (this.chapterReached >= 4 && UnityEngine.GUI.Button(new UnityEngine.Rect(710, 190, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter4, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_04");
        }
        if (this.chapterReached <= 4)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(710, 360, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter5, string.Empty));
        }
        if (this.chapterReached >= 5 && UnityEngine.GUI.Button(new UnityEngine.Rect(710, 360, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter5, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_05");
        }
        if (this.chapterReached <= 5)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(710, 530, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter6, string.Empty));
        }
        if (this.chapterReached >= 6 && UnityEngine.GUI.Button(new UnityEngine.Rect(710, 530, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter6, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_06");
        }
        if (this.chapterReached <= 6)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(710, 700, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter7, string.Empty));
        }
        if (this.chapterReached >= 7 && UnityEngine.GUI.Button(new UnityEngine.Rect(710, 700, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter7, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_07");
        }
        if (this.chapterReached <= 7)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(880, 190, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter8, string.Empty));
        }
        if (this.chapterReached >= 8 && UnityEngine.GUI.Button(new UnityEngine.Rect(880, 190, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter8, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_08");
        }
        if (this.chapterReached <= 8)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(880, 360, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter9, string.Empty));
        }
        if (this.chapterReached >= 9 && UnityEngine.GUI.Button(new UnityEngine.Rect(880, 360, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter9, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_09");
        }
        if (this.chapterReached <= 9)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(880, 530, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter10, string.Empty));
        }
        if (this.chapterReached >= 10 && UnityEngine.GUI.Button(new UnityEngine.Rect(880, 530, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter10, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_10");
        }
        if (this.chapterReached <= 10)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(880, 700, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter11, string.Empty));
        }
        if (this.chapterReached >= 11 && UnityEngine.GUI.Button(new UnityEngine.Rect(880, 700, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter11, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_11");
        }
        if (this.chapterReached <= 11)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(1050, 190, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter12, string.Empty));
        }
        if (this.chapterReached >= 12 && UnityEngine.GUI.Button(new UnityEngine.Rect(1050, 190, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter12, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_12");
        }
        if (this.chapterReached <= 12)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(1050, 360, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapter13, string.Empty));
        }
        // The chapter 13 slot loads "CP_Bonus1_In", not a CP_In scene.
        if (this.chapterReached >= 13 && UnityEngine.GUI.Button(new UnityEngine.Rect(1050, 360, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapter13, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_Bonus1_In");
        }
        if (this.chapterReached <= 13)
        {
            UnityEngine.GUI.Button(new UnityEngine.Rect(1050, 530, 150, 150), new UnityEngine.GUIContent(this.lockedTextureChapterBonus01, string.Empty));
        }
        // The first bonus slot needs chapterReached of at least 14 and loads "CP_In_13".
        if (this.chapterReached >= 14 && UnityEngine.GUI.Button(new UnityEngine.Rect(1050, 530, 150, 150), new UnityEngine.GUIContent(this.unlockedTextureChapterBonus01, string.Empty)))
        {
            UnityEngine.Application.LoadLevel("CP_In_13");
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 500, 300, 50), "Back to MainMenu"))
        {
            UnityEngine.Application.LoadLevel("GuiScene1");
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 560, 300, 50), new UnityEngine.GUIContent("Exit", string.Empty)))
        {
            UnityEngine.Application.Quit();
        }
    }
    public virtual void Main()
    {
        // GetInt without a default returns 0 for a missing key, which leaves only chapter 1 open.
        // The shown code assigns chapterReached only here.
        this.chapterReached = UnityEngine.PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
    }
}
