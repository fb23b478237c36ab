/*
 * Shows the saved "height" preference in the Text on this object and refreshes it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GUIResolutionHight : MonoBehaviour {
	   public int resoHightPref;
       public Text resoText;

         public virtual void Start (){
         	resoText = GetComponent<Text>();
         	resoText.text = "" + resoHightPref;
      }

      public virtual void Update (){
         // The label is written before the preference is read, so it shows last frame's value.
         resoText.text = "" + resoHightPref;
         resoHightPref = PlayerPrefs.GetInt("height");
      }
}
