/*
 * Shows a small debug panel with Restart and Exit buttons, a frames-per-second readout and the
 * current save slot number. Update counts frames and refreshes fps once per updateInterval of real
 * time, and OnGUI only displays the last value.
 */
using System;

[Serializable]
public class DebugGUI : UnityEngine.MonoBehaviour
{
    public float updateInterval;
    private double lastInterval;
    private int frames;
    private float fps;
    public UnityEngine.GUISkin menuSkin;
    public DebugGUI()
    {
        updateInterval = 0.5f;
    }
    public virtual void Start()
    {
        this.lastInterval = UnityEngine.Time.realtimeSinceStartup;
        this.frames = 0;
    }
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin  = menuSkin;
        UnityEngine.GUI.Box(new UnityEngine.Rect(10, 10, 120, 90), "DebugGUI");
        // Restart reloads the current level and only works while FPSWalker.grounded is true.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(20, 40, 100, 20), "Restart") && FPSWalker.grounded)
        {
            UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(20, 70, 100, 20), "Exit"))
        {
            UnityEngine.Application.LoadLevel("GuiScene2");
        }
        // These buttons are used as labels; clicking them does nothing.
        UnityEngine.GUI.Button(new UnityEngine.Rect(20, 110, 80, 20), this.fps.ToString("f2"));
        UnityEngine.GUI.Button(new UnityEngine.Rect(20, 150, 80, 20), "ID" + SaveID_Maneger.currentSaveID);
    }
    public virtual void Update()
    {
        this.frames ++;
        float now = UnityEngine.Time.realtimeSinceStartup;
        // Example: 30 frames counted over 0.5 real seconds gives fps 60, after which the counter
        // and interval start again.
        if (!(now <= this.lastInterval + this.updateInterval))
        {
            this.fps = (float)(this.frames / (now - this.lastInterval));
            this.frames = 0;
            this.lastInterval = now;
        }
    }
    public virtual void Main()
    {
    }
}
