/*
 * Drives the splash, main menu, chapter select, game-over and end-of-demo scenes with clicks,
 * hovers, typing and direct method calls. It checks which scene loads, the saved PlayerPrefs keys,
 * the music log, the quit flag and the drawn screen. Click points are pixels for the 1680 by 1050
 * size passed to Play.Start, so moving a GUI rectangle changes them. Slots are stacked 80 pixels
 * apart from y 210, so y 240 hits slot 1, 320 slot 2, 400 slot 3 and 560 slot 5.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashHoverDrawsTheLargerImageAndAClickThereLoadsTheMainMenu()
    {
        Load("SplashScene_Gamebrand");
        // A click away from the image must not leave the splash.
        RunThenIn("SplashScene_Gamebrand", "click 100 100");
        // Hovering inside the image draws the larger hovertest2 label at (160, 415), and a click
        // at the same point loads the main menu.
        Run("hover 300 440");
        Assert.True(Shows("label [160,415 400x100] hovertest2"));
        Run("hover 300 300");
        Assert.False(Shows("hovertest2"));
        RunThenIn("GuiScene1", "click 300 440");
    }

    [Fact]
    public void MusicPlaysBothClipsInTurnOutlivesMenusAndEndsAtGameOver()
    {
        PlayerPrefs.SetInt("music", 1);
        Load("SplashScene_Gamebrand");
        // With music on, myClip1 plays first, myClip2 3.15 s later, then myClip1 again.
        Assert.Contains("play myClip1", Host.Log());
        Run("wait 3.15");
        Assert.Contains("play myClip2", Host.Log());
        Run("wait 3.15");
        Assert.Contains("play myClip1", Host.Log());
        // After leaving and re-entering the splash, the only play line returned is myClip2, so the
        // menus did not start myClip1 over.
        Load("GuiScene1");
        Load("SplashScene_Gamebrand");
        Run("wait 3.15");
        Assert.Equal(new[] { "play myClip2" }, Host.Log().Where(l => l.StartsWith("play")));
        // Turning music off stops the current clip within a frame. Turned on again 3.2 s later,
        // playback resumes with myClip1.
        PlayerPrefs.SetInt("music", 0);
        Run("wait 0.05");
        Assert.Contains("stop myClip2", Host.Log());
        Run("wait 3.2");
        PlayerPrefs.SetInt("music", 1);
        Run("wait 0.05");
        Assert.Equal(new[] { "play myClip1" }, Host.Log().Where(l => l.StartsWith("play")));
        // Loading GameOver must remove the Music object.
        Load("GameOver");
        Run("wait 0.05");
        Assert.Null(Find("Music"));
    }

    [Fact]
    public void CreateSavesTheTypedNameInTheChosenSlotAndOpensTheChapterSelect()
    {
        PlayerPrefs.SetString("Player Name1", "Zed");
        Load("GuiScene1");
        // The create button at (350, 405) lists the slots as toggles, each showing its name or "No
        // Name Set".
        Run("click 350 405");
        Assert.True(Shows("toggle(off) [755,210 400x60] Zed") && Shows("toggle(off) [755,370 400x60] No Name Set"));
        // The click picks slot 3. The typed name is cut to its first 11 characters before it is
        // saved and shown in the chapter menu.
        Run("click 900 400", "type Adaline Lovelace", "key return", "wait 0.05");
        Assert.Equal("Adaline Lov", PlayerPrefs.GetString("Player Name3"));
        Assert.Equal("GuiScene2", Application.loadedLevelName);
        Assert.True(Shows("Adaline Lov"));
    }

    [Fact]
    public void NameEntryIgnoresOkWithoutANameAndCancelClosesIt()
    {
        Load("GuiScene1");
        // With the field empty, OK at (895, 400) and return both do nothing. Cancel at (1015, 400)
        // closes the field.
        RunThenIn("GuiScene1", "click 350 405", "click 900 560", "click 895 400", "key return");
        Run("type Al", "key backspace", "click 1015 400");
        Assert.False(Shows("textfield"));
        // With slot 5 picked, OK saves the name there and makes slot 5 the current one.
        Run("click 350 405", "click 900 560", "type Bo", "click 895 400", "wait 0.05");
        Assert.Equal("Bo", PlayerPrefs.GetString("Player Name5"));
        Assert.Equal(5, SaveID_Maneger.currentSaveID);
    }

    [Fact]
    public void LoadOpensANamedSlotAndIgnoresAnEmptyOne()
    {
        PlayerPrefs.SetString("Player Name2", "Ann");
        Load("GuiScene1");
        // Load at (350, 465) lists the slots as buttons, showing "Empty" where no name is stored.
        // Clicking an empty one stays in the main menu.
        Run("click 350 465");
        Assert.True(Shows("button [755,210 400x60] Empty") && Shows("button [755,290 400x60] Ann"));
        RunThenIn("GuiScene1", "click 900 240");
        Run("click 900 320", "wait 0.05");
        Assert.Equal(("GuiScene2", 2), (Application.loadedLevelName, SaveID_Maneger.currentSaveID));
    }

    [Fact]
    public void HighScoreShowsTheThreeBestWithTheirNames()
    {
        // Four slots are filled so that the lowest score, 300, drops out of the three shown.
        foreach (var (slot, name, score) in new[] { (1, "Ann", 300), (2, "Bob", 900), (4, "Cat", 500), (6, "Dan", 700) })
        {
            PlayerPrefs.SetString("Player Name" + slot, name);
            PlayerPrefs.SetInt("Player Score" + slot, score);
        }
        Load("GuiScene1");
        Run("click 350 525");
        Assert.True(Shows("Gold: \\n \\n900 Bob") && Shows("Silver: \\n \\n700 Dan") && Shows("Bronce: \\n \\n500 Cat"));
        // Raising slot 4 to 700 ties it with slot 6, and both must be shown with 700.
        PlayerPrefs.SetInt("Player Score4", 700);
        Load("GuiScene1");
        Run("click 350 525");
        Assert.True(Shows("700 Dan") && Shows("700 Cat"));
    }

    [Fact]
    public void ChapterSelectOpensUnlockedChaptersOnly()
    {
        SaveID_Maneger.currentSaveID = 1;
        PlayerPrefs.SetString("Player Name1", "Ada");
        PlayerPrefs.SetInt("Player SavedChapter1", 5);
        Load("GuiScene2");
        // With chapter 5 reached, chapter 5 is drawn unlocked and chapter 6 locked. A click at
        // (785, 605) stays in the scene, while (785, 435) loads chapter 5.
        Assert.True(Shows("\\n \\nAda") && Shows("unlockedTextureChapter5") && Shows("lockedTextureChapter6") && !Shows("unlockedTextureChapter6"));
        RunThenIn("GuiScene2", "click 785 605");
        RunThenIn("CP_In_05", "click 785 435");
        Load("GuiScene2");
        // In the chapter menu, (350, 525) goes back to the main menu.
        RunThenIn("GuiScene1", "click 350 525");
    }

    [Fact]
    public void UGuiChapterMenuUnlocksSpritesAndLoadsReachedChapters()
    {
        SaveID_Maneger.currentSaveID = 1;
        PlayerPrefs.SetInt("Player SavedChapter1", 3);
        PlayerPrefs.SetInt("Player Score1", 700);
        Load("GuiScene2");
        // The wait gives the menu one frame to set sprites and the score text. Chapter 3 is
        // reached, so buttonCP03 has its sprite and buttonCP04 has none.
        Run("wait 0.05");
        Assert.True(Shows("ui buttonCP03: spriteCP03") && Shows("ui buttonCP04: -") && Shows("ui Score: SCORE: 700"));
        // CP_04, beyond the reached chapter, stays in the menu, while CP_03 loads. With 14
        // reached, CP_13 leads to CP_Bonus1_In and CP_14 to CP_In_13.
        RunThenIn("GuiScene2", "call ChapterMenu CP_04");
        RunThenIn("CP_In_03", "call ChapterMenu CP_03");
        PlayerPrefs.SetInt("Player SavedChapter1", 14);
        Load("GuiScene2");
        RunThenIn("CP_Bonus1_In", "call ChapterMenu CP_13");
        Load("GuiScene2");
        RunThenIn("CP_In_13", "call ChapterMenu CP_14");
    }

    [Fact]
    public void UGuiStartGameUsesSlotOneAndBackAndKillGOsLeaveTheMenu()
    {
        PlayerPrefs.SetInt("Player SavedChapter1", 5);
        Load("GuiScene1");
        // ButtonStartGame must make slot 1 current.
        Run("call MainMenu ButtonStartGame", "wait 0.05");
        Assert.Equal(("GuiScene2", 1), (Application.loadedLevelName, SaveID_Maneger.currentSaveID));
        // After KillGOs, BackToMainMenu must reach the main menu with no InGameMenu or EventSystem
        // left and no exception logged. Slot 1's reached chapter 5 must show in the uGUI buttons.
        RunThenIn("GuiScene1", "call ChapterMenu KillGOs", "call ChapterMenu BackToMainMenu");
        Assert.Null(Find("InGameMenu"));
        Assert.Null(Find("EventSystem"));
        Assert.DoesNotContain(Host.Log(), line => line.Contains("Exception"));
        Assert.True(Shows("ui buttonCP05: spriteCP05") && Shows("ui buttonCP06: -"));
    }

    [Fact]
    public void EveryExitQuitsTheGame()
    {
        // Play.Start runs before each case, and each of the three exits must leave Host.Quit set.
        foreach (var (scene, exit) in new[] { ("GuiScene1", "click 350 645"), ("GuiScene2", "click 350 585"), ("GuiScene1", "call MainMenu ButtonQuitGame") })
        {
            Play.Start(1680, 1050, prefsFile);
            Load(scene);
            Run(exit);
            Assert.True(Host.Quit, exit);
        }
    }

    [Fact]
    public void EndOfDemoPlaysAgainOpensTheShopAndQuitsTwoSecondsLater()
    {
        Load("EndDemo");
        // The full-version button opens the shop address and quits only after 2 s: not at 1.9 s,
        // but by 2.05 s.
        Run("click 840 800");
        Assert.Contains("open http://shop.example/games/full-version", Host.Log());
        Run("wait 1.9");
        Assert.False(Host.Quit);
        Run("wait 0.15");
        Assert.True(Host.Quit);
        Play.Start(1680, 1050, prefsFile);
        Load("GameOver");
        // GameOver's button at (1070, 800) quits within 2.05 s. On the end screen, (600, 800)
        // returns to the main menu.
        Run("click 1070 800", "wait 2.05");
        Assert.True(Host.Quit);
        Play.Start(1680, 1050, prefsFile);
        Load("EndDemo");
        RunThenIn("GuiScene1", "click 600 800");
    }
}
