/*
 * A chapter-ending trigger that, when a grounded player touches or stays in it, records chapter 15
 * for the current save slot. When chapterReached is at most 14, it also stores score, lives and
 * riddle count. It then disables cube control, spawns a particle emitter at the Sphere object,
 * destroys the player, shows the won-chapter plane and loads levelToLoad after a two-second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WintheChapter13_Script : MonoBehaviour
{
private GameObject wonChapter;
public string levelToLoad;
public int chapterReached;
public GameObject sphereParticleEmitr;
public virtual void  Start (){
wonChapter = GameObject.Find("Won_ChapterPlane");
wonChapter.renderer.enabled = false;
}
   public virtual IEnumerator OnTriggerEnter ( Collider other ){
if (FPSWalker.grounded && other.gameObject.tag == "Player")
{
PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 15);
other.gameObject.SendMessage("AddChapterUnlockScore", options:SendMessageOptions.DontRequireReceiver);
if (PlayerPrefs.GetInt("sound") == 1) { audio.Play(); }
// With chapterReached 14, the full state is saved alongside chapter 15. With 15, only the chapter
// value is rewritten.
if (chapterReached <= 14 )
{
PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
// The riddle count is saved with score and lives, under the same slot-suffixed key scheme.
PlayerPrefs.SetInt("Player Riddles" + SaveID_Maneger.currentSaveID, FPSWalker.playerRiddle);
}
				Destroy(other.gameObject);
// noControl is a static flag on CubeControl, so setting it here affects every reader of that flag,
// not just this object.
CubeControl.noControl = true;
GameObject sphere =  GameObject.Find("Sphere"); 
GameObject.Instantiate(sphereParticleEmitr,
						sphere.transform.position, sphere.transform.rotation);
wonChapter.transform.rotation = Quaternion.identity;
wonChapter.renderer.enabled = true;
yield return new WaitForSeconds(2);
Application.LoadLevel(levelToLoad);
}
}
   public virtual IEnumerator OnTriggerStay ( Collider other ){
if (FPSWalker.grounded && other.gameObject.tag == "Player"
  && Time.time >= 4.0f) {
ResetTimer();
PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 15);
other.gameObject.SendMessage("AddChapterUnlockScore", options:SendMessageOptions.DontRequireReceiver);
if (PlayerPrefs.GetInt("sound") == 1) { audio.Play(); }
if (chapterReached <= 14 )
{
PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
PlayerPrefs.SetInt("Player Riddles" + SaveID_Maneger.currentSaveID, FPSWalker.playerRiddle);
}
				Destroy(other.gameObject);
CubeControl.noControl = true;
GameObject sphere =  GameObject.Find("Sphere"); 
GameObject.Instantiate(sphereParticleEmitr,
						sphere.transform.position, sphere.transform.rotation);
wonChapter.transform.rotation = Quaternion.identity;
wonChapter.renderer.enabled = true;
yield return new WaitForSeconds(2);
Application.LoadLevel(levelToLoad);
}
}
   public virtual void  OnTriggerExit ( Collider other ){
// Leaving the trigger only calls ResetTimer; a coroutine already waiting to load the level keeps
// running.
if (((other.gameObject.tag == "Player"))) {
ResetTimer();
}
}
   public virtual void  ResetTimer (){
  }
   public virtual void  Main (){
// chapterReached is read from the slot-suffixed key, and the "14 or lower" checks above compare
// against it.
chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
}
}
