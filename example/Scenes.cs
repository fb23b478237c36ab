// The host's build list: which scene has which index and what objects and scripts it holds, built in
// code (no scene files). Missing art and sound are blank placeholders named after their fields.
using System;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds every scene of the test game in code, in build-list order. The sphere's floor contact is
/// handled here as well.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Chapter i gets scene index 6 + i, after the six fixed scenes. CP_Bonus1_In comes before
    /// CP_In_13, matching the buttons in GUISkin_2_Script, and each chapter's goal loads the entry
    /// after it.
    /// </summary>
    public static readonly string[] Chapters =
    {
        "CP_In_01", "CP_In_02", "CP_In_03", "CP_In_04", "CP_In_05", "CP_In_06", "CP_In_07",
        "CP_In_08", "CP_In_09", "CP_In_10", "CP_In_11", "CP_In_12", "CP_Bonus1_In", "CP_In_13"
    };

    /// <summary>
    /// Goals is indexed in step with Chapters, so both need 14 entries. Each type needs public
    /// levelToLoad and sphereParticleEmitr fields, or Chapter throws when it sets them.
    /// </summary>
    static readonly Type[] Goals =
    {
        typeof(WintheGameScript), typeof(WintheGameScript), typeof(WintheChapter3_Script), typeof(WintheGameScript),
        typeof(WintheChapter5_Script), typeof(WintheChapter6_Script), typeof(WintheChapter7_Script), typeof(WintheChapter8_Script),
        typeof(WintheChapter9_Script), typeof(WintheChapter10_Script), typeof(WintheChapter11_Script), typeof(WintheChapter12_Script),
        typeof(WintheChapter14_Script), typeof(WintheChapter13_Script)
    };

    /// <summary>
    /// This order gives Start index 0, SplashScene_Gamebrand 1, GuiScene1 2, GuiScene2 3, GameOver
    /// 4 and EndDemo 5. Play.Start loads index 0. Select hands each closure its own i.
    /// </summary>
    public static void Register() => Host.BuildList(new (string, Action)[]
    {
        ("Start", () => Add<start_Script>(new GameObject("Start"))),
        ("SplashScene_Gamebrand", Splash),
        ("GuiScene1", MainMenu),
        ("GuiScene2", ChapterSelect),
        ("GameOver", () => Add<enddemo>(new GameObject("EndDemo"))),
        ("EndDemo", () => Add<enddemo>(new GameObject("EndDemo"))),
    }.Concat(Chapters.Select((name, i) => (name, (Action)(() => Chapter(i))))).ToArray());

    /// <summary>Adds a script and fills its empty art and sound fields with placeholders.</summary>
    static T Add<T>(GameObject go) where T : Component
    {
        var script = go.AddComponent<T>();
        // Only public fields that are still null are filled, so values set by a script's
        // constructor, or set after Add returns, are left as they are.
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            var type = field.FieldType;
            // A placeholder clip is 3 seconds of mono sound at 44100 Hz. Any texture type gets a
            // 1x1 Texture2D. Sprite and GUISkin are created empty, and every other type is
            // skipped.
            var art = type == typeof(AudioClip) ? AudioClip.Create(field.Name, 3 * 44100, 1, 44100, false)
                : typeof(Texture).IsAssignableFrom(type) ? new Texture2D(1, 1)
                : type == typeof(Sprite) || type == typeof(GUISkin) ? (UnityEngine.Object)Activator.CreateInstance(type) : null;
            if (art == null) continue;
            // The placeholder takes the field's name, so the log shows which field it fills.
            art.name = field.Name;
            field.SetValue(script, art);
        }
        return script;
    }

    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        // Children created inactive are the submenus, which must stay hidden until a script shows
        // them.
        go.SetActive(active);
        return go;
    }

    static void Splash()
    {
        Add<guilabelscripttest>(new GameObject("Splash"));
        var music = new GameObject("Music");
        music.AddComponent<AudioSource>();
        Add<MusicScript>(music);
        music.AddComponent<DontDestroy>();
    }

    static void MainMenu()
    {
        Add<GUISkin_1_Script>(new GameObject("Menu"));
        var main = new GameObject("MainMenu");
        var gui = Add<GUIScript>(main);
        gui.optionsMenu = Child("OptionsMenu", main, false);
        gui.resolutionMenu = Child("ResolutionMenu", main, false);
        gui.controlsMenu = Child("ControlsMenu", main, false);
        gui.restoreDefaultsMenu = Child("RestoreDefaultsMenu", main, false);
        var width = Child("WidthLabel", gui.resolutionMenu);
        width.AddComponent<Text>();
        width.AddComponent<GUIResolutionWidht>();
        var height = Child("HeightLabel", gui.resolutionMenu);
        height.AddComponent<Text>();
        height.AddComponent<GUIResolutionHight>();
        ChapterButtons(gui);
    }

    /// <summary>Gives a GUIScript its chapter buttons 2 to 14, which its Start marks as unlocked.</summary>
    static void ChapterButtons(GUIScript gui)
    {
        for (int n = 2; n <= 14; n++)
        {
            var button = Child($"buttonCP{n:00}", gui.gameObject);
            button.AddComponent<Image>();
            // The field is found by name, buttonCP02 to buttonCP14. If GUIScript has no such
            // field, GetField returns null and SetValue throws.
            typeof(GUIScript).GetField($"buttonCP{n:00}").SetValue(gui, button.AddComponent<Button>());
        }
    }

    static void ChapterSelect()
    {
        Add<GUISkin_2_Script>(new GameObject("ChapterSelect"));
        var menu = new GameObject("ChapterMenu");
        var gui = Add<GUIScript>(menu);
        ChapterButtons(gui);
        var score = Child("Score", menu);
        score.AddComponent<Text>();
        score.AddComponent<GUIScore>();

        var root = new GameObject("InGameMenu");
        root.AddComponent<DestroyEvAndMenuGOSSystem>();
        var pause = root.AddComponent<Activate_INGAMEMEnu>();
        pause.panelInGameMenu = Child("PausePanel", root, false);
        pause.panelInGameMenu.AddComponent<Image>();
        pause.hidedButton = Child("ResumeButton", root);
        pause.menuButton = Child("MenuButton", root);
        pause.hidedButton.AddComponent<Image>();
        pause.hidedButton.AddComponent<Button>();
        pause.menuButton.AddComponent<Image>();
        pause.menuButton.AddComponent<Button>();
        // The chained assignment gives the pause menu and the chapter menu the same EventSystem
        // object, and below, the same root object.
        pause.eventGO = gui.eventGO1 = Child("EventSystem", root);
        pause.eventGO.AddComponent<EventSystem>();
        pause.canvasGO = gui.sceneGO1 = root;
    }

    static GameObject Place(string name, float x, float y)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>One small test level, the same for every chapter but its goal script.</summary>
    static void Chapter(int index)
    {
        var particles = new GameObject("Particles");
        particles.AddComponent<DestroyParticleEffect>();
        // This object is the template that the pickups and the goal pass to Instantiate for their
        // effects.
        Host.KeepOutOfScene(particles);

        var spawn = Place("SpawnPoint", 0, 3);
        // The sphere starts at height 3, so Floor lets it fall until its centre reaches 0.5.
        var sphere = Place("Sphere", 0, 3);
        // The pickups check this tag before they react.
        sphere.tag = "Player";
        var walker = Add<FPSWalker>(sphere);
        walker.gameOverLevel = "GameOver";
        sphere.AddComponent<AudioSource>();
        sphere.AddComponent<Spawn_Script>().spawnPoint = spawn.transform;
        sphere.AddComponent<LoadPlayerPrefs>();
        Place("Floor", 0, 0).AddComponent<Collider>();
        Place("Container", 0, 0.5f).AddComponent<CubeControl>();
        Place("Won_ChapterPlane", 0, 5).AddComponent<Renderer>();
        Place("Won_LevelPlane", 0, 5).AddComponent<Renderer>();

        var goal = Place("Goal", 20, 0.5f);
        goal.AddComponent<AudioSource>().clip = AudioClip.Create("goalSound", 44100, 1, 44100, false);
        var script = goal.AddComponent(Goals[index]);
        // The last chapter leads to EndDemo. For example, index 12 (CP_Bonus1_In) leads to
        // CP_In_13, and index 13 leads to EndDemo.
        Goals[index].GetField("levelToLoad").SetValue(script, index + 1 < Chapters.Length ? Chapters[index + 1] : "EndDemo");
        Goals[index].GetField("sphereParticleEmitr").SetValue(script, particles);

        // Everything is laid out along x: death at -6, portal at -3, then coin 4, health 6, key 8,
        // shield 9, platform 10 to 14, portal end 16 and goal 20.
        Place("Coin", 4, 0.5f).AddComponent<CoinDestroy_Script>().scoreParticleEmitr = particles;
        Place("Health", 6, 0.5f).AddComponent<HealthDestroy_Script>().healthParticleEmitr = particles;
        Place("Key", 8, 0.5f).AddComponent<KeyScript>().keyShield = Place("Shield", 9, 0.5f);
        Place("Death", -6, 0.5f).AddComponent<DeathTrigger>();

        var platform = Place("Platform", 10, 0);
        var mover = platform.AddComponent<PlatformMover>();
        mover.targetA = Place("TargetA", 10, 0);
        mover.targetB = Place("TargetB", 14, 0);
        mover.targetA.AddComponent<PlatformTarget>();
        mover.targetB.AddComponent<PlatformTarget>();
        mover.playerTransform = sphere.transform;
        Place("ElevatorExit", 14, 0.5f).AddComponent<DeatachFromElv>();

        var portal = Place("Portal", -3, 0.5f);
        portal.AddComponent<AudioSource>().clip = AudioClip.Create("portalSound", 44100, 1, 44100, false);
        portal.AddComponent<Portal_Script>().portalEndPoint = Place("PortalEnd", 16, 0.5f).transform;
        Place("Finish", 20, 1).AddComponent<RotateFinishpoint>();
        Add<DebugGUI>(new GameObject("Debug"));

        // Tutorial objects are placed only in CP_In_01.
        if (index == 0)
        {
            Add<Tut_Script>(new GameObject("Tutorial"));
            Add<DelayedTuTScript>(new GameObject("DelayedTutorial"));
            Place("TutPoints", 2, 0.5f).AddComponent<KillTutPoints>();
        }
    }

    /// <summary>
    /// Holds the sphere that was on the floor in the last frame, so OnCollisionExit is sent once
    /// when it leaves. A sphere in a newly loaded scene is a different object, so it never matches
    /// an old one.
    /// </summary>
    static GameObject onFloor;

    /// <summary>The floor, the physics engine's part: where the ball's bottom reaches y = 0 it stops
    /// falling and touches the floor with a contact under it; when it is lifted off, it leaves it.</summary>
    public static void Floor()
    {
        var sphere = GameObject.Find("Sphere");
        if (sphere == null) return;
        var p = sphere.transform.position;
        // 0.5 is the ball's radius, so a centre above it means the ball is off the floor.
        if (p.y > 0.5f)
        {
            if (onFloor == sphere) sphere.SendMessage("OnCollisionExit", new Collision(GameObject.Find("Floor")), SendMessageOptions.DontRequireReceiver);
            onFloor = null;
            return;
        }
        onFloor = sphere;
        sphere.transform.position = new Vector3(p.x, 0.5f, p.z);
        var body = sphere.GetComponent<Rigidbody>();
        // Only downward speed is cancelled, so an upward jump can still lift the ball off.
        if (body.velocity.y < 0) body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
        // This is sent on every grounded frame. For example, p = (3, -0.2, 0) is moved to (3, 0.5,
        // 0), with the contact at (3, 0, 0).
        sphere.SendMessage("OnCollisionStay", new Collision(GameObject.Find("Floor"), new ContactPoint(new Vector3(p.x, 0, p.z))), SendMessageOptions.DontRequireReceiver);
    }
}
