/*
 * Runs startup setup. Awake flips fullscreen and then starts a coroutine that waits 0.5 s. If
 * settings have never been saved, the coroutine writes first-run defaults and clamps the native
 * resolution to a preset. Otherwise it reapplies the saved resolution, window mode and quality
 * level. Both paths end by loading the splash scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class start_Script : MonoBehaviour {

	public virtual void Awake (){
     Screen.fullScreen = !Screen.fullScreen;
     StartCoroutine (correctRes());
	}

	public virtual IEnumerator correctRes (){
	yield return new WaitForSeconds (0.5f);
	
	// A missing "quality" key marks the first run; RestoreDefaults in GUIScript writes the same
	// key.
	if (!PlayerPrefs.HasKey ("quality"))
      {
	  PlayerPrefs.SetInt("windowMode", 1);
	  PlayerPrefs.SetInt("controlTexture", 1);
	  Screen.SetResolution (Screen.currentResolution.width, Screen.currentResolution.height,true);
	  PlayerPrefs.SetInt("width", Screen.currentResolution.width);
	  PlayerPrefs.SetInt("height", Screen.currentResolution.height);
	  PlayerPrefs.SetInt("windowMode", 0);

	    // For example, native 2560x1440 is stored as 1920x1080, and 1366x768 is kept because its
	    // width is above 1024.
	    if (PlayerPrefs.GetInt("width") >= 1920 && PlayerPrefs.GetInt("height") >= 1080)
		{
		PlayerPrefs.SetInt("width",1920);
		PlayerPrefs.SetInt("height",1080);
		Screen.SetResolution (1920,1080,true);
	    }
		
	    if (PlayerPrefs.GetInt("width") <= 1024 && PlayerPrefs.GetInt("height") <= 768)
		{
		PlayerPrefs.SetInt("width",1024);
		PlayerPrefs.SetInt("height",768);
		Screen.SetResolution (1024,768,true);
		}
	  PlayerPrefs.SetInt("quality",1);
	  QualitySettings.currentLevel = QualityLevel.Good;
	  PlayerPrefs.SetInt("sound", 1);
	  AudioListener.volume = 1.0f;
	  PlayerPrefs.SetInt("music", 1);
      }
	else
	{
	 // Fullscreen is on when the saved windowMode is 0, which matches what WindowmodeOFF writes.
	 Screen.SetResolution (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height"), PlayerPrefs.GetInt("windowMode") == 0);
	 PlayerPrefs.GetInt("windowMode");
	 PlayerPrefs.GetInt("controlTexture");
	 
	// 0 maps to Fastest, 1 maps to Good, and any other stored value, such as 2 or -1, maps to
	// Fantastic. Each branch also reapplies the saved resolution.
	if (PlayerPrefs.GetInt("quality")==0)
	{
	QualitySettings.currentLevel = QualityLevel.Fastest;
	Screen.SetResolution (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height"), PlayerPrefs.GetInt("windowMode") == 0);
	PlayerPrefs.GetInt("windowMode");
	PlayerPrefs.GetInt("sound");
	PlayerPrefs.GetInt("music");
	}
	
	else if (PlayerPrefs.GetInt("quality")==1)
	{
	QualitySettings.currentLevel = QualityLevel.Good;
	Screen.SetResolution (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height"), PlayerPrefs.GetInt("windowMode") == 0);
	PlayerPrefs.GetInt("windowMode");
	PlayerPrefs.GetInt("sound");
	PlayerPrefs.GetInt("music");
	}

	else
	{
	QualitySettings.currentLevel = QualityLevel.Fantastic;
	Screen.SetResolution (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height"), PlayerPrefs.GetInt("windowMode") == 0);
	PlayerPrefs.GetInt("windowMode");
	PlayerPrefs.GetInt("sound");
	PlayerPrefs.GetInt("music");
	}
	}
		// Runs on both the first-run and the saved-settings paths, after the settings have been
		// applied.
		Application.LoadLevel("SplashScene_Gamebrand");
	}
	

}
