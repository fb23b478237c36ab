/*
 * Finishes a chapter when a grounded player enters or stays in this trigger. It stores 13 as the
 * slot's saved chapter and keeps score and lives only for earlier progress. It then blocks cube
 * control, spawns a particle emitter at the Sphere object, destroys the player, reveals the
 * won-chapter plane and loads levelToLoad two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WintheChapter12_Script : MonoBehaviour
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
PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 13);
other.gameObject.SendMessage("AddChapterUnlockScore", options:SendMessageOptions.DontRequireReceiver);
// With no "sound" key saved, GetInt returns 0, so no clip plays.
if (PlayerPrefs.GetInt("sound") == 1) { audio.Play(); }
// With chapterReached 12, score and lives are stored; with 13 they are left as previously saved.
if (chapterReached <= 12 )
{
PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
}
				Destroy(other.gameObject);
CubeControl.noControl = true;
// The Sphere object must exist, because its position and rotation place the spawned emitter.
GameObject sphere =  GameObject.Find("Sphere"); 
GameObject.Instantiate(sphereParticleEmitr,
						sphere.transform.position, sphere.transform.rotation);
// Rotation is reset to identity before the renderer is enabled, so the plane appears in its
// default orientation.
wonChapter.transform.rotation = Quaternion.identity;
wonChapter.renderer.enabled = true;
yield return new WaitForSeconds(2);
Application.LoadLevel(levelToLoad);
}
}
   /// <summary>
   /// Unity can call this on every physics step while the player stays inside, and each call that
   /// passes the check starts its own coroutine.
   /// </summary>
   public virtual IEnumerator OnTriggerStay ( Collider other ){
if (FPSWalker.grounded && other.gameObject.tag == "Player"
  && Time.time >= 4.0f) {
ResetTimer();
PlayerPrefs.SetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID, 13);
other.gameObject.SendMessage("AddChapterUnlockScore", options:SendMessageOptions.DontRequireReceiver);
if (PlayerPrefs.GetInt("sound") == 1) { audio.Play(); }
if (chapterReached <= 12 )
{
PlayerPrefs.SetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
PlayerPrefs.SetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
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
if (((other.gameObject.tag == "Player"))) {
ResetTimer();
}
}
   public virtual void  ResetTimer (){
  }
   public virtual void  Main (){
// Reads the slot's saved chapter into chapterReached. A slot with nothing saved yields 0, which
// passes the "12 or lower" checks.
chapterReached = PlayerPrefs.GetInt("Player SavedChapter" + SaveID_Maneger.currentSaveID);
}
}
