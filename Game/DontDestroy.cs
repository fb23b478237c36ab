/*
 * Keeps this object alive across scene loads, then destroys it once the scene at build index 4 or
 * 5 is loaded.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour {
	public virtual void Awake (){
	DontDestroyOnLoad(gameObject);
	}
	
	public virtual void FixedUpdate (){
		if (Application.loadedLevel == 4)
			Destroy (gameObject);
			
		if (Application.loadedLevel == 5)
			Destroy (gameObject);
		}
}
