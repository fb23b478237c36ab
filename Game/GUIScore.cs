/*
 * Shows "SCORE: " followed by the int stored under "Player Score" plus SaveID_Maneger.saveID_1,
 * and rereads it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GUIScore : MonoBehaviour {
      public int scorePref;
      public Text scoreText;

      public virtual void Start (){
         scoreText = GetComponent<Text>();
         scoreText.text = "SCORE: " + scorePref;
      }

       public virtual void Update (){
         // The text is set before the read, so it trails the stored score by one frame.
         scoreText.text = "SCORE: " + scorePref;
         scorePref = PlayerPrefs.GetInt("Player Score" + SaveID_Maneger.saveID_1);
      }
}
