/*
 * Shows the saved "width" preference in the Text on this object and refreshes it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GUIResolutionWidht : MonoBehaviour {
	   public int resoWightPref;
       public Text resoText;

         public virtual void Start (){
         	resoText = GetComponent<Text>();
         	resoText.text = "" + resoWightPref;
      }

      public virtual void Update (){
         // The label is written before the preference is read, so it shows last frame's value.
         resoText.text = "" + resoWightPref;
         resoWightPref = PlayerPrefs.GetInt("width");
      }
}
