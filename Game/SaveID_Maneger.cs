/*
 * Holds save slot numbers as statics; currentSaveID is appended to PlayerPrefs keys so each slot
 * has its own entries.
 */
using System;

[Serializable]
public class SaveID_Maneger : UnityEngine.MonoBehaviour
{
    [NonSerialized]
    public static int saveID_1 = 1;
    [NonSerialized]
    public static int saveID_2 = 2;
    [NonSerialized]
    public static int saveID_3 = 3;
    [NonSerialized]
    public static int saveID_4 = 4;
    [NonSerialized]
    public static int saveID_5 = 5;
    [NonSerialized]
    public static int saveID_6 = 6;
    [NonSerialized]
    public static int saveID_7 = 7;
    /// <summary>
    /// Defaults to 0 until assigned; with slot 3, "Player Score" becomes "Player Score3".
    /// </summary>
    [NonSerialized]
    public static int currentSaveID;
    public virtual void Main()
    {
    }
}
