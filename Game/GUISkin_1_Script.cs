/// <summary>
/// Draws the main menu's immediate-mode GUI on every OnGUI pass: a column of toggle buttons
/// (Create, Load, HighScore, Options) opens one panel at a time, and an EXIT button quits the
/// application. Each panel is a GUI.Window whose callback is one of the Show*Window methods.
/// Profile data lives in PlayerPrefs under keys such as "Player Name" and "Player Score" followed
/// by one of seven slot IDs from SaveID_Maneger. Choosing or naming a slot stores that slot's ID in
/// SaveID_Maneger.currentSaveID before scene "GuiScene2" loads, so the next scene can find the
/// active profile. The options panel writes display, audio and quality choices back to PlayerPrefs.
/// </summary>
[System.Serializable]
public class GUISkin_1_Script : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Text of the name field in the name-entry window. It is cleared on every pass while the
    /// Create, Load, HighScore or Options panel is open, so typing only persists once a slot toggle
    /// has closed the Create panel.
    /// </summary>
    public string Username = System.String.Empty;
    public UnityEngine.GUISkin menuSkin;
    public bool showWindowCreate;
    public bool showWindowLoad;
    public bool showWindowHighscore1;
    public UnityEngine.Texture2D highScoreLogo;
    /// <summary>
    /// Starts true so the first drawing of the high-score window builds the arrays. It is then set
    /// false, and nothing here sets it true again, so later passes reuse that first snapshot.
    /// </summary>
    private bool calculateHighscore = true;
    /// <summary>
    /// Names of the seven slots, in slot order, so index 0 to 6 is the slot position. Empty slots
    /// give an empty string.
    /// </summary>
    private UnityScript.Lang.Array playerArray;
    /// <summary>
    /// Scores of the seven slots, read in slot order and then sorted ascending, so after the sort
    /// an index no longer matches a slot.
    /// </summary>
    private UnityScript.Lang.Array scoreArray;
    /// <summary>
    /// Maps each score entry to the slot index it was read from. This lets a sorted score lead back
    /// to its name in playerArray.
    /// </summary>
    private System.Collections.Hashtable map;
    public bool showWindowOptions;
    /// <summary>
    /// showWindow1 to showWindow7 each mark one of the seven profile slots as chosen in the Create
    /// panel. While any of them is true, OnGUI shows the name-entry window and keeps
    /// showWindowCreate false.
    /// </summary>
    public bool showWindow1;
    public bool showWindow2;
    public bool showWindow3;
    public bool showWindow4;
    public bool showWindow5;
    public bool showWindow6;
    public bool showWindow7;
    public UnityEngine.Texture2D menulogo;
    /// <summary>
    /// buttChooseOK and buttChooseNotOK are the images of the confirm and cancel buttons in the
    /// name-entry window. NotOkButton is the image of the close button drawn beside each open
    /// panel.
    /// </summary>
    public UnityEngine.Texture buttChooseOK;
    public UnityEngine.Texture buttChooseNotOK;
    public UnityEngine.Texture2D NotOkButton;
    /// <summary>
    /// Runs once when the component wakes. It asks for a 60 fps frame cap and makes the mouse
    /// cursor visible, so the menu can be clicked.
    /// </summary>
    public virtual void  Awake (){
        UnityEngine.Application.targetFrameRate = 60;
        UnityEngine.Screen.showCursor = true;
    }
    /// <summary>
    /// Called by Unity for each GUI event, so everything here is rebuilt on every pass. The flags
    /// persist between passes. Panels are made exclusive because the branch of an open panel clears
    /// the other flags. If Create is open and Load is clicked, the Create branch runs first while
    /// showWindowLoad is still false. The Load toggle then returns true, and the Load branch clears
    /// showWindowCreate. In this way the most recently clicked toggle wins.
    /// </summary>
    public virtual void  OnGUI (){
        // Drawn before the skin and the scaling are set, so it uses the skin already current and
        // real screen pixels. That keeps it 30 px above the bottom edge at any resolution.
        UnityEngine.GUI.Label(new UnityEngine.Rect(0, UnityEngine.Screen.height-30, 1024, 50), "Copyright 2011-2012 Sam Player, Rotieer - The Game, www.game-studio.example");
        UnityEngine.GUI.skin = menuSkin;
        // The layout is designed for a screen 1050 px high. The scale factor is Screen.height /
        // 1050, applied around the top-left corner. At 768 px it is about 0.731, so the EXIT
        // button at y 620 is drawn near y 453.
        UnityEngine.GUIUtility.ScaleAroundPivot(new UnityEngine.Vector2(1, 1) * UnityEngine.Screen.height / 1050, UnityEngine.Vector2.zero);
        UnityEngine.GUI.Label(new UnityEngine.Rect(25, 20, 704, 440), new UnityEngine.GUIContent(System.String.Empty, menulogo));
        // CREATE PLAYERS BUTTON
        showWindowCreate = UnityEngine.GUI.Toggle (new UnityEngine.Rect (200,380,300,50), showWindowCreate, new UnityEngine.GUIContent ("Create", System.String.Empty), "button");
        if (showWindowCreate) {
            Username = System.String.Empty;
            showWindowLoad = false;
            showWindowHighscore1 = false;
            showWindowOptions = false;
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCreateProfileWindow , "Create Player");
            // Close button placed just right of the panel (x 1200 against the panel's right edge
            // at 725 + 470 = 1195). Clicking it turns the Create flag off, which hides the panel
            // on the next pass.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(1200, 170, 50, 50),new UnityEngine.GUIContent(System.String.Empty, NotOkButton))){
                showWindowCreate = false;
            }
        }
        // The seven blocks below are identical. Whichever slot flag is set, the name-entry window
        // is opened with window ID 0 and the Create flag is cleared, so the slot list closes while
        // a name is typed.
        if (showWindow1) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        if (showWindow2) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        if (showWindow3) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        if (showWindow4) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        if (showWindow5) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        if (showWindow6) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        if (showWindow7) {
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowCustomNameWindow , "Create Player");
            showWindowCreate = false;
        }
        //LOAD PLAYER BUTTON
        showWindowLoad = UnityEngine.GUI.Toggle (new UnityEngine.Rect (200,440,300,50), showWindowLoad, new UnityEngine.GUIContent ("Load", System.String.Empty), "button");
        if (showWindowLoad) {
            Username = System.String.Empty;
            showWindowCreate = false;
            showWindow1 = false;
            showWindow2 = false;
            showWindow3 = false;
            showWindow4 = false;
            showWindow5 = false;
            showWindow6 = false;
            showWindow7 = false;
            showWindowHighscore1 = false;
            showWindowOptions = false;
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,600), ShowLoadProfileWindow , "Choose Player");
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(1200, 170, 50, 50),new UnityEngine.GUIContent(System.String.Empty, NotOkButton))){
                showWindowLoad = false;
            }
        }
        // HIGHSCORE BUTTON
        showWindowHighscore1 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (200,500,300,50), showWindowHighscore1, new UnityEngine.GUIContent ("HighScore", System.String.Empty), "button");
        if (showWindowHighscore1) {
            Username = System.String.Empty;
            showWindowCreate = false;
            showWindowLoad = false;
            showWindowOptions = false;
            showWindow1 = false;
            showWindow2 = false;
            showWindow3 = false;
            showWindow4 = false;
            showWindow5 = false;
            showWindow6 = false;
            showWindow7 = false;
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725, 170, 470, 600), ShowGameHighScoreWindow, "HighScore");
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(1200, 170, 50, 50),new UnityEngine.GUIContent(System.String.Empty, NotOkButton))){
                showWindowHighscore1 = false;
            }
        }
        //OPTIONS BUTTON
        showWindowOptions = UnityEngine.GUI.Toggle (new UnityEngine.Rect (200,560,300,50), showWindowOptions, new UnityEngine.GUIContent ("Options", System.String.Empty), "button");
        if (showWindowOptions) {
            Username = System.String.Empty;
            showWindowHighscore1 = false;
            showWindowCreate = false;
            showWindowLoad = false;
            showWindow1 = false;
            showWindow2 = false;
            showWindow3 = false;
            showWindow4 = false;
            showWindow5 = false;
            showWindow6 = false;
            showWindow7 = false;
            // Opening Options clears every other panel flag and all seven slot flags, like the
            // other panels.
            UnityEngine.GUI.Window (0, new UnityEngine.Rect (725,170,470,800), ShowGameOptionsWindow , "Options");
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(1200, 170, 50, 50),new UnityEngine.GUIContent(System.String.Empty, NotOkButton))){
                showWindowOptions = false;
            }
        }
        // EXIT BUTTON
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 620, 300, 50),new UnityEngine.GUIContent("EXIT", System.String.Empty))){
            Username = System.String.Empty;
            showWindowHighscore1 = false;
            showWindowCreate = false;
            showWindowLoad = false;
            showWindowOptions = false;
            showWindow1 = false;
            showWindow2 = false;
            showWindow3 = false;
            showWindow4 = false;
            showWindow5 = false;
            showWindow6 = false;
            showWindow7 = false;
            UnityEngine.Application.Quit();
        }
        // Drawn after the scaling was applied, so unlike the first label its y of Screen.height -
        // 30 is scaled by Screen.height / 1050.
        UnityEngine.GUI.Label(new UnityEngine.Rect(10, UnityEngine.Screen.height-30, 800, 20), UnityEngine.GUI.tooltip);
    }
    /// <summary>
    /// Window callback for the Create panel, with seven slot toggles stacked 80 units apart from y
    /// 40. Each toggle's label is the name already stored for that slot, or "No Name Set". When a
    /// toggle is on, its block points currentSaveID at that slot and draws the name-entry controls
    /// in this window. If several toggles are on in one pass, the last block run sets
    /// currentSaveID.
    /// </summary>
    public virtual void  ShowCreateProfileWindow ( int  windowID  ){
        //CREATE PLAYER NR1
        showWindow1 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,40,400,60), showWindow1, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_1, "No Name Set"), "button");
        if (showWindow1) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_1;
            ShowCustomNameWindow(windowID);
        }
        //CREATE PLAYER NR2
        showWindow2 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,120,400,60), showWindow2, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_2, "No Name Set"), "button");
        if (showWindow2) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_2;
            ShowCustomNameWindow(windowID);
        }
        //CREATE PLAYER NR3
        showWindow3 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,200,400,60), showWindow3, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_3, "No Name Set"), "button");
        if (showWindow3) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_3;
            ShowCustomNameWindow(windowID);
        }
        //CREATE PLAYER NR4
        showWindow4 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,280,400,60), showWindow4, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_4, "No Name Set"), "button");
        if (showWindow4) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_4;
            ShowCustomNameWindow(windowID);
        }
        //CREATE PLAYER NR5
        showWindow5 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,360,400,60), showWindow5, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_5, "No Name Set"), "button");
        if (showWindow5) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_5;
            ShowCustomNameWindow(windowID);
        }
        //CREATE PLAYER NR6
        showWindow6 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,440,400,60), showWindow6, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_6, "No Name Set"), "button");
        if (showWindow6) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_6;
            ShowCustomNameWindow(windowID);
        }
        //CREATE PLAYER NR7
        showWindow7 = UnityEngine.GUI.Toggle (new UnityEngine.Rect (30,520,400,60), showWindow7, UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_7, "No Name Set"), "button");
        if (showWindow7) {
            SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_7;
            ShowCustomNameWindow(windowID);
        }
    }
    /// <summary>
    /// Window callback for the Load panel, with one button per slot at the same positions as in the
    /// Create panel. A slot with no stored name is labelled "Empty".
    /// </summary>
    public virtual void  ShowLoadProfileWindow ( int  windowID  ){
        //LOAD PLAYER NR1
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,40,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_1, "Empty"))){
            // Without a default, GetString returns an empty string for a missing key. So clicking
            // an unnamed slot does nothing, and only a named slot sets currentSaveID and loads
            // GuiScene2.
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_1) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_1;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
        //LOAD PLAYER NR2
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,120,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_2, "Empty"))){
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_2) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_2;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
        //LOAD PLAYER NR3
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,200,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_3, "Empty"))){
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_3) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_3;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
        //LOAD PLAYER NR4
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,280,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_4, "Empty"))){
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_4) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_4;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
        //LOAD PLAYER NR5
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,360,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_5, "Empty"))){
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_5) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_5;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
        //LOAD PLAYER NR6
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,440,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_6, "Empty"))){
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_6) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_6;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
        //LOAD PLAYER NR7
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(30,520,400,60), UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_7, "Empty"))){
            if ((UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_7) != System.String.Empty)) {
                SaveID_Maneger.currentSaveID = SaveID_Maneger.saveID_7;
                UnityEngine.Application.LoadLevel ("GuiScene2");
            }
        }
    }
    /// <summary>
    /// Draws the name prompt, a text field and the OK and cancel buttons. It runs from the
    /// showWindow blocks in OnGUI and from ShowCreateProfileWindow. Saving writes to the key of
    /// whatever slot currentSaveID names at that moment.
    /// </summary>
    public virtual void  ShowCustomNameWindow ( int  windowID  ){
        UnityEngine.GUI.Label (new UnityEngine.Rect (164,112,278,24)," ");
        UnityEngine.GUI.Label (new UnityEngine.Rect (100,100,300,45),"ENTER YOUR NAME:");
        // The field is named and focused on every pass, so keystrokes always go to it without a
        // click.
        UnityEngine.GUI.SetNextControlName("Username");
        UnityEngine.GUI.FocusControl("Username");
        // The last argument caps the name at 11 characters.
        Username = UnityEngine.GUI.TextField (new UnityEngine.Rect (142,142,178,35),Username,11);
        // The name is saved under the current slot's key, then GuiScene2 loads. This happens when
        // OK is clicked, or when the current event equals a Return key event, with a non-empty
        // name. currentSaveID must already be set by one of the slot toggles.
        if ((UnityEngine.GUI.Button (new UnityEngine.Rect (130,202,80,60),new UnityEngine.GUIContent (buttChooseOK)) || UnityEngine.Event.current.Equals(UnityEngine.Event.KeyboardEvent("[return]"))) && Username.Length != 0){
            UnityEngine.PlayerPrefs.SetString("Player Name"+SaveID_Maneger.currentSaveID, Username);
            UnityEngine.Application.LoadLevel ("GuiScene2");
        }
        // Cancel clears the text and all seven slot flags. The Create flag is already false by
        // then, so no panel stays open and the player must press Create again.
        if (UnityEngine.GUI.Button (new UnityEngine.Rect (250,202,80,60),new UnityEngine.GUIContent (buttChooseNotOK))){
            Username= System.String.Empty;
            showWindow1 = false;
            showWindow2 = false;
            showWindow3 = false;
            showWindow4 = false;
            showWindow5 = false;
            showWindow6 = false;
            showWindow7 = false;
        }
    }
    /// <summary>
    /// Window callback for the high-score panel. It shows the three highest of the seven stored
    /// scores with the slot names they belong to.
    /// </summary>
    public virtual void  ShowGameHighScoreWindow ( int  windowID  ){
        if (calculateHighscore) {
            // Both arrays are read in the same slot order, so index i in each refers to the same
            // slot. A missing score key reads as 0 and a missing name as an empty string, so empty
            // slots take part with score 0.
            playerArray = new UnityScript.Lang.Array(new object[] {UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_1),UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_2),UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_3),UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_4),UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_5),UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_6),UnityEngine.PlayerPrefs.GetString("Player Name"+SaveID_Maneger.saveID_7)});
            scoreArray = new UnityScript.Lang.Array(new object[] {UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_1),UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_2),UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_3),UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_4),UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_5),UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_6),UnityEngine.PlayerPrefs.GetInt("Player Score"+SaveID_Maneger.saveID_7)});
            map = new System.Collections.Hashtable(System.Collections.Generic.ReferenceEqualityComparer.Instance);
            {
                // Maps each score entry to the slot index it was read from. The keys are the entries
                // themselves, not their values, so slots with equal scores keep their own names.
                for (var i = 0; i < scoreArray.length; i++) {
                    map[scoreArray[i]] = i;
                }
            }
            // Ascending sort of the score entries. Example: scores by slot [0, 120, 0, 300, 50, 0,
            // 0] become [0, 0, 0, 0, 50, 120, 300]. Through map, 300 leads to slot 3 (Gold), 120
            // to slot 1 (Silver) and 50 to slot 4 (Bronze).
            scoreArray.Sort();
            // From now on every pass skips the rebuild and draws from the same sorted arrays and
            // map.
            calculateHighscore = false;
        }
        UnityEngine.GUI.Label (new UnityEngine.Rect (15,30,450,150), new UnityEngine.GUIContent (System.String.Empty, highScoreLogo));
        // After the ascending sort, index 6 (length - 1) holds the highest score and 5 and 4 the
        // next two. The score entry is used as a key into map to find which profile slot, and so
        // which name in playerArray, it came from. The name arrays always have seven entries, so
        // these indexes are always present.
        UnityEngine.GUI.Box(new UnityEngine.Rect(30, 210, 400, 100), "\n Gold: \n \n" + scoreArray[6] + " " + playerArray[(int)map[scoreArray[scoreArray.length - 1]]]);
        UnityEngine.GUI.Box(new UnityEngine.Rect(30, 330, 400, 100), "\n Silver: \n \n" + scoreArray[5] + " " + playerArray[(int)map[scoreArray[scoreArray.length - 2]]]);
        UnityEngine.GUI.Box(new UnityEngine.Rect(30, 450, 400, 100), "\n Bronce: \n \n" + scoreArray[4] + " " + playerArray[(int)map[scoreArray[scoreArray.length - 3]]]);
    }
    /// <summary>
    /// Window callback for the Options panel. Every row reads its current value from PlayerPrefs on
    /// each pass, and each choice writes back there at once.
    /// </summary>
    public virtual void  ShowGameOptionsWindow ( int  windowID  ){
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,25,425,25),"Display Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,25,425,25),"Display Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,25,425,25),"Display Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,75,200,25),"Resolution:");
        // Shows the stored resolution. Before any is stored both keys read 0, so it shows "0 x 0".
        UnityEngine.GUI.Box (new UnityEngine.Rect (250,75,200,25), UnityEngine.PlayerPrefs.GetInt("width")+" x "+ UnityEngine.PlayerPrefs.GetInt("height"));
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,125,225,25),"Window Mode");
        // The toggle is drawn as on when the stored value matches, and it returns true while on.
        // So the selected option's block runs again on every pass and re-applies its setting. When
        // the other option is clicked, that option's block runs later in the same pass, and its
        // write wins.
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(275, 125, 75, 25),(UnityEngine.PlayerPrefs.GetInt("windowMode") == 1),new UnityEngine.GUIContent("On"),"button")){
            UnityEngine.Screen.fullScreen = false;
            UnityEngine.PlayerPrefs.SetInt("windowMode", 1);
        }
        // Clicking the option that is already on returns false for both toggles in that pass, so
        // nothing is written and the selection stays as it was.
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(375, 125, 75, 25),(UnityEngine.PlayerPrefs.GetInt("windowMode") == 0),new UnityEngine.GUIContent("Off"),"button")){
            UnityEngine.Screen.fullScreen = true;
            UnityEngine.PlayerPrefs.SetInt("windowMode", 0);
        }
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,165,425,25),"Change Resolution To:");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,165,425,25),"Change Resolution To:");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,165,425,25),"Change Resolution To:");
        UnityEngine.GUI.backgroundColor = UnityEngine.Color.white;
        // Each resolution button asks for that size in fullscreen and stores it. While the Window
        // Mode On toggle is selected, its block sets fullScreen back to false on every pass.
        if (UnityEngine.GUI.Button (new UnityEngine.Rect (25,210,200,25),"1024x768")){
            UnityEngine.Screen.SetResolution(1024, 768, true);
            UnityEngine.PlayerPrefs.SetInt("width", 1024);
            UnityEngine.PlayerPrefs.SetInt("height", 768);
        }
        if (UnityEngine.GUI.Button (new UnityEngine.Rect (250,210,200,25),"1440x900")){
            UnityEngine.Screen.SetResolution(1440, 900, true);
            UnityEngine.PlayerPrefs.SetInt("width", 1440);
            UnityEngine.PlayerPrefs.SetInt("height", 900);
        }
        if (UnityEngine.GUI.Button (new UnityEngine.Rect (25,260,200,25),"1680x1050")){
            UnityEngine.Screen.SetResolution(1680, 1050, true);
            UnityEngine.PlayerPrefs.SetInt("width", 1680);
            UnityEngine.PlayerPrefs.SetInt("height", 1050);
        }
        if (UnityEngine.GUI.Button (new UnityEngine.Rect (250,260,200,25),"1920x1080")){
            UnityEngine.Screen.SetResolution(1920, 1080, true);
            UnityEngine.PlayerPrefs.SetInt("width", 1920);
            UnityEngine.PlayerPrefs.SetInt("height", 1080);
        }
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,300,425,25),"Audio Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,300,425,25),"Audio Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,300,425,25),"Audio Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,350,225,25),"Music");
        // Music and sound only store 1 or 0 under their keys. Nothing in this class reads them
        // back except to draw these toggles.
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(275, 350, 75, 25),(UnityEngine.PlayerPrefs.GetInt("music") == 1),new UnityEngine.GUIContent("On"),"button")){
            UnityEngine.PlayerPrefs.SetInt("music", 1);
        }
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(375, 350, 75, 25),(UnityEngine.PlayerPrefs.GetInt("music") == 0),new UnityEngine.GUIContent("Off"),"button")){
            UnityEngine.PlayerPrefs.SetInt("music", 0);
        }
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,400,225,25),"Sound");
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(275, 400, 75, 25),(UnityEngine.PlayerPrefs.GetInt("sound") == 1),new UnityEngine.GUIContent("On"),"button")){
            UnityEngine.PlayerPrefs.SetInt("sound", 1);
        }
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(375, 400, 75, 25),(UnityEngine.PlayerPrefs.GetInt("sound") == 0),new UnityEngine.GUIContent("Off"),"button")){
            UnityEngine.PlayerPrefs.SetInt("sound", 0);
        }
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,450,425,25),"Quality Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,450,425,25),"Quality Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,450,425,25),"Quality Settings");
        // Quality values 0, 1 and 2 are stored and matched to the Fastest, Good and Fantastic
        // levels.
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(25, 500, 125, 25),(UnityEngine.PlayerPrefs.GetInt("quality") == 0),new UnityEngine.GUIContent("Low"),"button")){
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fastest;
            UnityEngine.PlayerPrefs.SetInt("quality", 0);
        }
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(175, 500, 125, 25),(UnityEngine.PlayerPrefs.GetInt("quality") == 1),new UnityEngine.GUIContent("Medium"),"button")){
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
            UnityEngine.PlayerPrefs.SetInt("quality", 1);            
        }
        if (UnityEngine.GUI.Toggle(new UnityEngine.Rect(325, 500, 125, 25),(UnityEngine.PlayerPrefs.GetInt("quality") == 2),new UnityEngine.GUIContent("High"),"button")){
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fantastic;
            UnityEngine.PlayerPrefs.SetInt("quality", 2);  
        }
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,550,425,25),"Default Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,550,425,25),"Default Settings");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,550,425,25),"Default Settings");
        // Resets to fullscreen at the screen's current resolution, then clamps the stored size
        // into the 1024x768 to 1920x1080 range. It also sets medium quality, sound on at full
        // listener volume, and music on.
        if (UnityEngine.GUI.Button (new UnityEngine.Rect (25,600,425,25),new UnityEngine.GUIContent ("Restore Default Settings"))){
            UnityEngine.PlayerPrefs.SetInt("windowMode", 0);
            UnityEngine.Screen.SetResolution(UnityEngine.Screen.currentResolution.width, UnityEngine.Screen.currentResolution.height, true);
            UnityEngine.PlayerPrefs.SetInt("width", UnityEngine.Screen.currentResolution.width);
            UnityEngine.PlayerPrefs.SetInt("height", UnityEngine.Screen.currentResolution.height);
            // Both dimensions must exceed the limits for a clamp to apply. 2560x1440 becomes
            // 1920x1080, but 2560x1080 is kept because its height is not above 1081.
            if ((UnityEngine.PlayerPrefs.GetInt("width") > 1921 && UnityEngine.PlayerPrefs.GetInt("height") > 1081)) {
                UnityEngine.PlayerPrefs.SetInt("width", 1920);
                UnityEngine.PlayerPrefs.SetInt("height", 1080);
                UnityEngine.Screen.SetResolution(1920, 1080, true);
            }
            // Likewise 800x600 is raised to 1024x768, while 800x900 is kept because only the width
            // is below the limit.
            if ((UnityEngine.PlayerPrefs.GetInt("width") < 1023 && UnityEngine.PlayerPrefs.GetInt("height") < 767)) {
                UnityEngine.PlayerPrefs.SetInt("width", 1024);
                UnityEngine.PlayerPrefs.SetInt("height", 768);
                UnityEngine.Screen.SetResolution(1024,768, true);
            }
            UnityEngine.PlayerPrefs.SetInt("quality", 1);
            UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
            UnityEngine.PlayerPrefs.SetInt("sound", 1);
            UnityEngine.AudioListener.volume = 1;
            UnityEngine.PlayerPrefs.SetInt("music", 1);
        }
        // The rows below are fixed text listing the movement and turning keys. They have no
        // controls and store nothing.
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,650,425,25),"Controls");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,650,425,25),"Controls");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,650,425,25),"Controls");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,700,125,25),"Move");
        UnityEngine.GUI.Box (new UnityEngine.Rect (175,700,275,25),"A/D or J/L");
        UnityEngine.GUI.Box (new UnityEngine.Rect (25,750,125,25),"Turn");
        UnityEngine.GUI.Box (new UnityEngine.Rect (175,750,275,25),"Q/E or U/O");
    }
}
