/*
 * Keeps one instance alive across scene loads, and Awake destroys any later duplicate.
 */
using UnityEngine;

[System.Serializable]
public class DestroyEvAndMenuGOSSystem : MonoBehaviour {
	public virtual void Awake (){
     DontDestroyOnLoad(gameObject);
     if (FindObjectsOfType(GetType()).Length > 1)
        Destroy(gameObject);
     }
}
