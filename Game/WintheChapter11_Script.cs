/*
 * Ends a chapter when a grounded player touches this trigger: it saves progress under the current
 * save slot, removes the player, plays a particle burst and shows the won-chapter plane, then
 * loads levelToLoad two seconds later. Start hides that plane first, so the trigger handlers are
 * what reveal it. OnTriggerEnter and OnTriggerStay run the same sequence, but OnTriggerStay also
 * waits until four seconds of game time have passed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WintheChapter11_Script : MonoBehaviour
{
private GameObject wonChapter;
public string levelToLoad;
public int chapterReached;
public GameObject sphereParticleEmitr;
public virtual void  Start (){
// Won_ChapterPlane must exist in the scene, because Find returns null otherwise and the renderer
// access then throws.
wonChapter = GameObject.Find("Won_ChapterPlane");
wonChapter.renderer.enabled = false;
}
   /// <summary>
   /// Unity runs this as a coroutine because it returns IEnumerator, and that is what lets the
   /// two-second wait happen before the scene load.
   /// </summary>
   public virtual IEnumerator OnTriggerEnter ( Collider other ){
if (FPSWalker.grounded && other.gameObject.tag == "Player")
{
// Keys carry the slot id as a suffix, so slot 2 writes "Player SavedChapter2". The value 12 is
// written whatever chapterReached holds.
PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 12);
other.gameObject.SendMessage("AddChapterUnlockScore", options:SendMessageOptions.DontRequireReceiver);
if (PlayerPrefs.GetInt("sound") == 1) { audio.Play(); }
// Score and lives are saved only when chapterReached is 11 or lower. For example, 11 saves them
// and 12 skips them.
if (chapterReached <= 11 )
{
PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
}
				// The coroutine keeps running after the player is destroyed, since it belongs to
				// this component.
				Destroy(other.gameObject);
CubeControl.noControl = true;
GameObject sphere =  GameObject.Find("Sphere"); 
GameObject.Instantiate(sphereParticleEmitr,
						sphere.transform.position, sphere.transform.rotation);
				Destroy (other.gameObject);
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
PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 12);
other.gameObject.SendMessage("AddChapterUnlockScore", options:SendMessageOptions.DontRequireReceiver);
if (PlayerPrefs.GetInt("sound") == 1) { audio.Play(); }
if (chapterReached <= 11 )
{
PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
}
				Destroy(other.gameObject);
CubeControl.noControl = true;
GameObject sphere =  GameObject.Find("Sphere"); 
GameObject.Instantiate(sphereParticleEmitr,
						sphere.transform.position, sphere.transform.rotation);
				Destroy (other.gameObject);
wonChapter.transform.rotation = Quaternion.identity;
wonChapter.renderer.enabled = true;
yield return new WaitForSeconds(2);
Application.LoadLevel(levelToLoad);
}
}
   public virtual void  OnTriggerExit ( Collider other ){
if (((other.gameObject.tag == "Player"))) {
ResetTimer();
}
}
   public virtual void  ResetTimer (){
  }
   public virtual void  Main (){
chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
}
}
