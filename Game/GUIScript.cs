/*
 * Holds the button callbacks for the main menu and options screens. They start a game, choose a
 * chapter, set window mode, sound and music flags and resolution presets, restore defaults, and
 * hide or show submenus. Most settings are written to PlayerPrefs keys that start_Script reads
 * back on the next launch. chapterReached gates chapter selection: Start marks the unlocked
 * chapter buttons, and each CP_ method loads its scene only if that chapter is reached.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GUIScript : MonoBehaviour {
	public string Username = "";

	public GameObject optionsMenu;
	public GameObject resolutionMenu;
	public GameObject controlsMenu;
    public GameObject restoreDefaultsMenu;

	/// <summary>
	/// Main fills this from PlayerPrefs. Start and the CP_ methods use whatever value it holds when
	/// they run, which is the serialized value if Main has not run yet.
	/// </summary>
	public int chapterReached;

    public Sprite spriteCP02;
	public Sprite spriteCP03;
	public Sprite spriteCP04;
	public Sprite spriteCP05;
	public Sprite spriteCP06;
	public Sprite spriteCP07;
	public Sprite spriteCP08;
	public Sprite spriteCP09;
	public Sprite spriteCP10;
	public Sprite spriteCP11;
	public Sprite spriteCP12;
	public Sprite spriteCP13;
	public Sprite spriteCP14;

	public Button buttonCP02;
	public Button buttonCP03;
	public Button buttonCP04;
	public Button buttonCP05;
	public Button buttonCP06;
	public Button buttonCP07;
	public Button buttonCP08;
	public Button buttonCP09;
	public Button buttonCP10;
	public Button buttonCP11;
	public Button buttonCP12;
	public Button buttonCP13;
	public Button buttonCP14;

	public GameObject eventGO1;
	public GameObject sceneGO1;

	public  virtual void Start (){

	     // The checks are cumulative. For example, chapterReached 5 gives buttons CP02 through
	     // CP05 their override sprites, while CP06 through CP14 keep their base image.
	     if (chapterReached >= 2) {
	     buttonCP02.image.overrideSprite = spriteCP02;
     }
	     if (chapterReached >= 3) {
	     buttonCP03.image.overrideSprite = spriteCP03;
     	}
	     if (chapterReached >= 4) {
	     buttonCP04.image.overrideSprite = spriteCP04;
     	}
	     if (chapterReached >= 5) {
	     buttonCP05.image.overrideSprite = spriteCP05;
	    }
	     if (chapterReached >= 6) {
	     buttonCP06.image.overrideSprite = spriteCP06;
     	}
	     if (chapterReached >= 7) {
	     buttonCP07.image.overrideSprite = spriteCP07;
     	}
	     if (chapterReached >= 8) {
	     buttonCP08.image.overrideSprite = spriteCP08;
     	}
	     if (chapterReached >= 9) {
	     buttonCP09.image.overrideSprite = spriteCP09;
     	}
	     if (chapterReached >= 10) {
	     buttonCP10.image.overrideSprite = spriteCP10;
     	}
	     if (chapterReached >= 11) {
	     buttonCP11.image.overrideSprite = spriteCP11;
     	}
	     if (chapterReached >= 12) {
	     buttonCP12.image.overrideSprite = spriteCP12;
     	}
	     if (chapterReached >= 13) {
	     buttonCP13.image.overrideSprite = spriteCP13;
     	}
	     if (chapterReached >= 14) {
	     buttonCP14.image.overrideSprite = spriteCP14;
     	}

	}

	public virtual void Update (){

	}
	
	public virtual void ButtonStartGame (){
 		PlayerPrefs.GetString("Player Name" + SaveID_Maneger.saveID_1,"No Name Set");
		// Later keys built from currentSaveID, such as the chapter key in Main, now refer to slot
		// 1.
		SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_1;
	   	Application.LoadLevel("GuiScene2");
	}

	public virtual void WindowmodeOFF (){
	// windowMode 0 means fullscreen, and start_Script turns windowMode == 0 into the fullscreen
	// argument on startup.
	Screen.fullScreen = true;
	PlayerPrefs.SetInt("windowMode",0);
	}

	public virtual void WindowmodeON (){
	Screen.fullScreen = false;
	PlayerPrefs.SetInt("windowMode",1);
	}

	public virtual void SoundON (){
     // These four methods only store flags; none of them changes any volume here.
     PlayerPrefs.SetInt("sound", 1);
	}
	public virtual void SoundOFF (){
     PlayerPrefs.SetInt("sound", 0);
	}
	
	public virtual void MusicON (){
     PlayerPrefs.SetInt("music", 1);
	}
	public virtual void MusicOFF (){
     PlayerPrefs.SetInt("music", 0);
	}
	
	public virtual void RestoreDefaults (){
	PlayerPrefs.SetInt("windowMode",0);
	// Starts from the monitor's native resolution, then clamps it into the supported presets.
	Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height,true);
	PlayerPrefs.SetInt("width", Screen.currentResolution.width);
	PlayerPrefs.SetInt("height", Screen.currentResolution.height);
	
		// Both sides must exceed the bound. For example, 2560x1440 becomes 1920x1080, but
		// 1920x1200 is kept because its width is not above 1921.
		if (PlayerPrefs.GetInt("width") > 1920 + 1 && PlayerPrefs.GetInt("height") > 1080 + 1)
		{
		PlayerPrefs.SetInt("width",1920);
		PlayerPrefs.SetInt("height",1080);
		Screen.SetResolution (1920,1080,true);
	    }
		
	    // For example, 800x600 becomes 1024x768, while 1024x600 is kept because its width is not
	    // below 1023.
	    if (PlayerPrefs.GetInt("width") < 1023 && PlayerPrefs.GetInt("height") < 767)
		{
		PlayerPrefs.SetInt("width",1024);
		PlayerPrefs.SetInt("height",768);
		Screen.SetResolution (1024,768,true);
		}
		
	// Quality 1 matches the Good branch in start_Script.
	PlayerPrefs.SetInt("quality",1);
	QualitySettings.currentLevel = QualityLevel.Good;
	PlayerPrefs.SetInt("sound", 1);
	AudioListener.volume = 1.0f;
	PlayerPrefs.SetInt("music", 1);
	}
      public void CloseOptionsMenu (){
	  Debug.Log("Close OptionMenu Function Called");
	  optionsMenu.SetActive(false);
	  }

	  public virtual void Resolution1024 (){
     // Each preset applies fullscreen and stores width and height, which the resolution labels
     // display and start_Script reapplies on the next launch.
     Screen.SetResolution (1024,768,true);
	 PlayerPrefs.GetInt("windowMode");
	 PlayerPrefs.SetInt("width", 1024);
	 PlayerPrefs.SetInt("height", 768);
     }

	  public virtual void Resolution1440 (){
	 Screen.SetResolution (1440,900,true);
	 PlayerPrefs.GetInt("windowMode");
	 PlayerPrefs.SetInt("width", 1440);
	 PlayerPrefs.SetInt("height", 900);
     }

	  public virtual void Resolution1680 (){
	 Screen.SetResolution (1680,1050,true);
	 PlayerPrefs.GetInt("windowMode");
	 PlayerPrefs.SetInt("width", 1680);
	 PlayerPrefs.SetInt("height", 1050);
     }

	  public virtual void Resolution1920 (){
	 Screen.SetResolution (1920,1080,true);
	 PlayerPrefs.GetInt("windowMode");
	 PlayerPrefs.SetInt("width", 1920);
	 PlayerPrefs.SetInt("height", 1080);
     }

	  public virtual void StartResolutionMenu (){ 
	  Debug.Log("Close ResolutionMenu Function Called");
	  optionsMenu.SetActive(false);
      // Swaps the options panel for the resolution panel. The Close methods below only hide their
      // own panel and do not show the options panel again.
      resolutionMenu.SetActive(true);  
      }

	  public virtual void CloseResolutionMenu (){
	  Debug.Log("Close ResolutionMenu Function Called");
	  resolutionMenu.SetActive(false);
      
      }

	     public virtual void CloseControlsMenu (){
	  Debug.Log("Close ResolutionMenu Function Called");
	  controlsMenu.SetActive(false);
      
      }

	  	  public virtual void CloseRestoreMenu (){
	  Debug.Log("Close RestoreMenu Function Called");
	  restoreDefaultsMenu.SetActive(false);
      
      }


	  public virtual void ButtonQuitGame (){
	  Application.Quit();
	  }
	
	  public virtual void KillGOs (){
        Destroy(eventGO1);
        Destroy(sceneGO1);
      }
	  public virtual void BackToMainMenu (){
      Application.LoadLevel("GuiScene1");
	 }

	    /// <summary>
	    /// Chapter 1 always loads. Every other CP_n method loads only when chapterReached is at
	    /// least n, so clicks on locked buttons do nothing.
	    /// </summary>
	    public virtual void CP_01 (){
		    Application.LoadLevel("CP_In_01");
	}
	    public virtual void CP_02 (){
		if (chapterReached >= 2) {
		    Application.LoadLevel("CP_In_02");
     }
	}
	    public virtual void CP_03 (){
  	  if (chapterReached >= 3) {
		    Application.LoadLevel("CP_In_03");
     }

	}
	    public virtual void CP_04 (){

  	  if (chapterReached >= 4) {
		    Application.LoadLevel("CP_In_04");
     }

	}
	    public virtual void CP_05 (){
		if (chapterReached >= 5) {
		    Application.LoadLevel("CP_In_05");
     }

	}
	    public virtual void CP_06 (){

  	  if (chapterReached >= 6) {
		    Application.LoadLevel("CP_In_06");
     }

	}
	    public virtual void CP_07 (){
  	  if (chapterReached >= 7) {
		    Application.LoadLevel("CP_In_07");
     }

	}
	    public virtual void CP_08 (){
  	  if (chapterReached >= 8) {
		    Application.LoadLevel("CP_In_08");
     }
	
	}
	    public virtual void CP_09 (){
  	  if (chapterReached >= 9) {
		    Application.LoadLevel("CP_In_09");
     }
	
	}
	    public virtual void CP_10 (){
	  	  if (chapterReached >= 10) {
		    Application.LoadLevel("CP_In_10");
     }

	}
	    public virtual void CP_11 (){
  	  if (chapterReached >= 11) {
		    Application.LoadLevel("CP_In_11");
     }

	}
	    public virtual void CP_12 (){	  
	  	  if (chapterReached >= 12) {
		    Application.LoadLevel("CP_In_12");
     }

	}
	    public virtual void CP_13 (){
  	  if (chapterReached >= 13) {
		    // Scene names do not follow the button numbers from here on: CP_13 opens the bonus
		    // scene and CP_14 opens "CP_In_13".
		    Application.LoadLevel("CP_Bonus1_In");
     }
	
	}
	    public virtual void CP_14 (){
  	  if (chapterReached >= 14) {
		    Application.LoadLevel("CP_In_13");
     }
	}


	public virtual void Main (){
	// The key is "Player SavedChapter" followed by the current save ID.
	chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
	}
}
