/*
 * Restores FPSWalker's static score, lives and riddle count from PlayerPrefs keys suffixed with
 * the current save slot number.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadPlayerPrefs : MonoBehaviour
{
    public virtual void Awake()
    {
        // A missing key falls back to the static's current value, which therefore stays unchanged.
        FPSWalker.playerScore = PlayerPrefs.GetInt("Player Score" + SaveID_Maneger.currentSaveID, FPSWalker.playerScore);
        FPSWalker.playerLives = PlayerPrefs.GetInt("Player Lives" + SaveID_Maneger.currentSaveID, FPSWalker.playerLives);
        FPSWalker.playerRiddle = PlayerPrefs.GetInt("Player Riddles" + SaveID_Maneger.currentSaveID, FPSWalker.playerRiddle);
    }
    public virtual void Main()
    {
    }
}
