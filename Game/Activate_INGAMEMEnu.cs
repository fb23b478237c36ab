/*
 * Opens and closes an in-game pause panel with the Cancel button, but only in scenes at build
 * index 6 or above. Opening pauses the game by cutting time scale to almost zero, shows the cursor
 * and sets the shared FPSWalker.pauseMenu flag. Closing undoes all three. The open and close
 * coroutines each wait 0.1 s before acting, while LoadCloseWindoFunction closes the panel at once.
 * BackToMenu unpauses the game, loads scene 3 and destroys the event system and canvas objects.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;

[System.Serializable]
public class Activate_INGAMEMEnu : MonoBehaviour {
	public GameObject panelInGameMenu;
	public GameObject hidedButton;
	public GameObject menuButton;
	public GameObject eventGO;
	public GameObject canvasGO;
	public virtual void Update (){
		if (Application.loadedLevel >= 6)
		{	
		 if (!panelInGameMenu.gameObject.activeSelf && Input.GetButtonDown("Cancel"))
		    {
			  StartCoroutine(OpenWindow());
			  EventSystem.current.SetSelectedGameObject(hidedButton);
		    }
		
		 // Both checks see the same frame's state, and the panel only changes state after the
		 // 0.1 s delay, so one press never both opens and closes it.
		 if (panelInGameMenu.gameObject.activeSelf && Input.GetButtonDown("Cancel"))
		    {
			  // Time is restored before CloseWindow starts because WaitForSeconds counts scaled
			  // time. At a scale of 0.0000001, its 0.1 s wait would last about a million real
			  // seconds.
			  Time.timeScale = 1.0f;
		 	 StartCoroutine(CloseWindow());
		     }
		}
     }

	 public virtual void LoadCloseWindoFunction (){
     Time.timeScale= 1.0f;
	 panelInGameMenu.gameObject.SetActive(false);
	 FPSWalker.pauseMenu = false;
	 Screen.showCursor = false;
	
     }
	 public virtual IEnumerator CloseWindow (){
	 yield return new WaitForSeconds(0.1f);
	 panelInGameMenu.gameObject.SetActive(false);
	 FPSWalker.pauseMenu = false;
	 Screen.showCursor = false;
     }
	 public virtual IEnumerator OpenWindow (){
	 yield return new WaitForSeconds(0.1f);
	 panelInGameMenu.gameObject.SetActive(true);
	 FPSWalker.pauseMenu = true;
	 Time.timeScale= 0.0000001f;
	 Screen.showCursor = true;
     }
	
	 public virtual void BackToMenu (){
	 Screen.showCursor = false;
	 panelInGameMenu.gameObject.SetActive(false);
	 FPSWalker.pauseMenu = false;
	 Time.timeScale= 1.0f;
     Application.LoadLevel(3);
	 Destroy(eventGO);
     Destroy(canvasGO);
	 }
}
