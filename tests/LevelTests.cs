/*
 * Plays the chapter and tutorial scenes through console lines and checks the outcome in
 * FPSWalker's and other static fields, PlayerPrefs keys, scene objects, the audio log and the
 * drawn screen. Most tests wait 1.6 s after a load, by which time the asserts find the ball
 * grounded. Pickups, goals and the tutorial point are also tried before that, and there they must
 * do nothing. Saves use keys made of "Player ", a field name and the slot in
 * SaveID_Maneger.currentSaveID, as in "Player Score2". Times are sums of the waits, so changing
 * one wait shifts every later check in the same test.
 */
using System.IO;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Throws a NullReferenceException when the name is not found, so checks that expect an object
    /// to be gone call Find instead.
    /// </summary>
    static Transform At(string name) => Find(name).transform;

    [Fact]
    public void BallFallsOntoTheFloorAndMovesAlongXOnlyWhenGrounded()
    {
        // With controlTexture set to 1, the bottom-left label at the end must draw
        // controlTexture01.
        PlayerPrefs.SetInt("controlTexture", 1);
        Load("CP_In_02");
        // d is held for 0.3 s right after loading, while the ball is still falling, and x must
        // stay at exactly 0.
        Run("hold d", "wait 0.3");
        Assert.Equal(0, At("Sphere").position.x);
        // At 0.3 + 1.3 = 1.6 s after the load the ball rests at y 0.5.
        Run("release d", "wait 1.3");
        Assert.True(FPSWalker.grounded);
        Assert.Equal(0.5f, At("Sphere").position.y);
        // Half a second of j must carry the ball to about x −3, roughly 6 units per second toward
        // negative x.
        Run("hold j", "wait 0.5", "release j");
        Assert.InRange(At("Sphere").position.x, -3.2f, -2.8f);
        // The score label must read 0 and the lives label 3.
        Assert.True(Shows("label [0,952 300x100] controlTexture01") && Shows("label [1585,65 180x50] 0") && Shows("label [1605,100 180x50] 3"));
    }

    [Fact]
    public void LevelTurnsNinetyDegreesWithTheBallAndLetsItGoUpright()
    {
        Enter("CP_In_02");
        // 0.15 s into the turn the angle lies between 20 and 70 degrees, and the ball rides along
        // as a child of the Container.
        Run("key q", "wait 0.15");
        Assert.InRange(At("Container").eulerAngles.z, 20, 70);
        Assert.Equal(At("Container"), At("Sphere").parent);
        Run("wait 0.2");
        // The third argument rounds both sides to two decimals. By 0.35 s the turn ends at 90 and
        // the ball is let go. Vector3.forward.x is 0, so the ball's z angle must be exactly 0.
        Assert.Equal(90, At("Container").eulerAngles.z, 2);
        Assert.Null(At("Sphere").parent);
        Assert.Equal(Vector3.forward.x, At("Sphere").eulerAngles.z);
        // An e press right after the turn must leave the angle at 90. An o press after a further
        // 0.2 s brings it back to 0.
        Run("key e", "wait 0.35");
        Assert.Equal(90, At("Container").eulerAngles.z, 2);
        Run("wait 0.2", "key o", "wait 0.35");
        Assert.Equal(0, At("Container").eulerAngles.z % 360, 2);
        // A q, a click on the debug spot at (70, 50) 0.1 s later, 1.6 s of waiting and a second q
        // must again end at 90 degrees.
        Run("wait 0.2", "key q", "wait 0.1", "click 70 50", "wait 1.6", "key q", "wait 0.35");
        Assert.Equal(90, At("Container").eulerAngles.z, 2);
    }

    [Fact]
    public void TurnIsRefusedWhileTheBallIsInTheAir()
    {
        // Without Enter the ball is still in the air, so a u press in the first 0.35 s must leave
        // the Container unturned.
        Load("CP_In_02");
        Run("key u", "wait 0.35");
        Assert.Equal(0, At("Container").eulerAngles.z);
    }

    [Fact]
    public void PickupsScoreSpawnAnEffectAndDisappear()
    {
        PlayerPrefs.SetInt("sound", 1);
        Enter("CP_In_02");
        Host.Log();
        Run("touch Coin", "touch Health", "touch Key");
        // From 0 points and 3 lives, the three pickups must add up to 250 points and one extra
        // life.
        Assert.Equal((250, 4), (FPSWalker.playerScore, FPSWalker.playerLives));
        // With sound set to 1, each pickup's clip appears in the log as "play" and the clip name,
        // in touch order.
        Assert.Equal(new[] { "play AddCoinScoreClip", "play AddALiveClip", "play CollectKeyClip" }, Host.Log());
        // Shield must be gone as well, although it is never touched.
        Assert.True(new[] { "Coin", "Health", "Key", "Shield" }.All(name => Find(name) == null));
        // Three pickups leave two effect objects, and both must be destroyed within 0.7 s.
        Assert.Equal(2, Object.FindObjectsOfType(typeof(DestroyParticleEffect)).Length);
        Run("wait 0.7");
        Assert.Empty(Object.FindObjectsOfType(typeof(DestroyParticleEffect)));
    }

    [Fact]
    public void PickupsWaitForAGroundedBallAndStayTakesThemAfterFourSeconds()
    {
        Load("CP_In_02");
        // Touches before landing take nothing. At 1.6 s, staying in each pickup takes nothing yet
        // either.
        Run("touch Coin", "touch Key");
        Run("wait 1.6", "stay Coin", "stay Health", "stay Key");
        Assert.NotNull(Find("Coin"));
        Assert.NotNull(Find("Health"));
        Assert.NotNull(Find("Key"));
        // At 4.0 s after the load (1.6 + 2.4) the same stays must score 250 and a life. No play
        // line appears because the sound key was never set.
        Run("wait 2.4", "stay Coin", "stay Health", "stay Key");
        Assert.Equal((250, 4), (FPSWalker.playerScore, FPSWalker.playerLives));
        Assert.Null(Find("Shield"));
        Assert.DoesNotContain(Host.Log(), line => line.StartsWith("play"));
    }

    [Fact]
    public void DeathCostsALifeTurnsTheLevelBackAndRespawnsASecondLater()
    {
        Enter("CP_In_02");
        Run("key q", "wait 0.35");
        // The ball is placed at x 5 so that a respawn to x 0 can be told apart.
        At("Sphere").position = new Vector3(5, 0.5f, 0);
        Run("touch Death");
        // A death costs one of the 3 lives and 500 points, leaving −500, and must turn the
        // Container straight back to 0.
        Assert.Equal((2, -500), (FPSWalker.playerLives, FPSWalker.playerScore));
        Assert.Equal(0, At("Container").eulerAngles.z);
        // The ball must still sit at x 5 at 0.9 s and be back at x 0, above y 2.5, by 1.05 s.
        Run("wait 0.9");
        Assert.Equal(5, At("Sphere").position.x);
        Run("wait 0.15");
        Assert.Equal(0, At("Sphere").position.x);
        Assert.True(At("Sphere").position.y > 2.5f);
    }

    [Fact]
    public void LastLifeLoadsGameOverWithLivesAndScoreReset()
    {
        Enter("CP_In_02");
        // With one life left, a death must load GameOver within one 0.05 s wait and reset the
        // totals to 3 lives and 0 points.
        FPSWalker.playerLives = 1;
        Run("touch Death", "wait 0.05");
        Assert.Equal(("GameOver", 3, 0), (Application.loadedLevelName, FPSWalker.playerLives, FPSWalker.playerScore));
    }

    [Fact]
    public void LevelStartRestoresTheSlotOrKeepsWhatThePlayerHas()
    {
        SaveID_Maneger.currentSaveID = 2;
        PlayerPrefs.SetInt("Player Score2", 1200);
        PlayerPrefs.SetInt("Player Lives2", 5);
        PlayerPrefs.SetInt("Player Riddles2", 2);
        Load("CP_In_02");
        // Slot 2's stored score, lives and riddles must be in the statics right after the load.
        Assert.Equal((1200, 5, 2), (FPSWalker.playerScore, FPSWalker.playerLives, FPSWalker.playerRiddle));
        // The respawn window is the same as after a death: x 5 at 0.9 s, then x 0 and above y 2.5
        // by 1.05 s.
        At("Sphere").position = new Vector3(5, 0.5f, 0);
        Run("wait 0.9");
        Assert.Equal(5, At("Sphere").position.x);
        Run("wait 0.15");
        Assert.Equal(0, At("Sphere").position.x);
        Assert.True(At("Sphere").position.y > 2.5f);
        // Slot 3 has no stored keys, so the values already in memory, including the score of 77,
        // must be kept.
        SaveID_Maneger.currentSaveID = 3;
        FPSWalker.playerScore = 77;
        Load("CP_In_02");
        Assert.Equal((77, 5, 2), (FPSWalker.playerScore, FPSWalker.playerLives, FPSWalker.playerRiddle));
    }

    [Fact]
    public void PlatformSwingsBetweenItsTargetsAndCarriesTheBall()
    {
        Enter("CP_In_02");
        Find("Platform").GetComponent<PlatformMover>().playerTransform = null;
        // pos swings between 0 and 1 with a 10 s period, so x moves between 14 (pos 0) and 10 (pos
        // 1). For example, at Time.time 1.6, cos(0.32π) ≈ 0.536 gives pos ≈ 0.768 and x ≈ 10.93,
        // checked to one decimal.
        float pos = Mathf.Cos(Time.time * 0.1f * 2 * Mathf.PI) * 0.5f + 0.5f;
        Assert.Equal(10 * pos + 14 * (1 - pos), At("Platform").position.x, 1);
        // A collision makes the ball a child of the platform, so over 2 s it travels along and
        // keeps its x offset to two decimals.
        Run("collide Platform");
        Assert.Equal(At("Platform"), At("Sphere").parent);
        float offset = At("Sphere").position.x - At("Platform").position.x, start = At("Platform").position.x;
        Run("wait 2");
        // In this part of the swing pos falls and x rises toward 14, for example from about 10.93
        // at 1.6 s to about 13.27 at 3.6 s.
        Assert.True(At("Platform").position.x - start > 1);
        Assert.Equal(offset, At("Sphere").position.x - At("Platform").position.x, 2);
        // Parting releases the ball, and a collision while d is held must not parent it.
        Run("part Platform");
        Assert.Null(At("Sphere").parent);
        Run("hold d", "collide Platform", "release d");
        Assert.Null(At("Sphere").parent);
    }

    [Fact]
    public void ElevatorExitMakesTheNextPlatformContactLetTheBallGo()
    {
        Enter("CP_In_02");
        // Touching ElevatorExit sets the static PlatformMover.triggerCalled. The next platform
        // contact then leaves the ball unparented and clears the flag.
        Run("touch ElevatorExit");
        Assert.True(PlatformMover.triggerCalled);
        Run("collide Platform");
        Assert.Null(At("Sphere").parent);
        Assert.False(PlatformMover.triggerCalled);
    }

    [Fact]
    public void PortalMovesTheBallToItsEndWithItsSound()
    {
        PlayerPrefs.SetInt("sound", 1);
        Enter("CP_In_02");
        Run("touch Portal");
        // The positions are compared as formatted strings, so they only need to match in the
        // digits Vector3.ToString prints.
        Assert.Equal(At("PortalEnd").position.ToString(), At("Sphere").position.ToString());
        Assert.Contains("play portalSound", Host.Log());
    }

    [Fact]
    public void ChapterGoalSavesProgressAndLoadsTheNextLevelTwoSecondsLater()
    {
        PlayerPrefs.SetInt("sound", 1);
        // Slot 1 has reached chapter 3 and chapter 3 is entered, so the goal must raise the saved
        // chapter to 4.
        SaveID_Maneger.currentSaveID = 1;
        PlayerPrefs.SetInt("Player SavedChapter1", 3);
        Enter("CP_In_03");
        FPSWalker.playerScore = 100;
        Run("touch Goal");
        // The stored score becomes 100 + 5000 = 5100, and the stored lives are the current 3.
        Assert.Equal(new[] { 4, 5100, 3 }, new[] { "SavedChapter1", "Score1", "Lives1" }.Select(k => PlayerPrefs.GetInt("Player " + k)));
        Assert.Null(Find("Sphere"));
        Assert.True(Find("Won_ChapterPlane").renderer.enabled);
        Assert.Contains("play goalSound", Host.Log());
        // A q after the goal must not turn the level. The next chapter is not loaded at 1.85 s but
        // is by 2.05 s.
        Run("key q", "wait 1.85");
        Assert.Equal(0, At("Container").eulerAngles.z);
        Assert.Equal("CP_In_03", Application.loadedLevelName);
        Run("wait 0.2");
        Assert.Equal("CP_In_04", Application.loadedLevelName);
    }

    [Fact]
    public void ChapterGoalKeepsTotalsPastItsThresholdAndIgnoresAnUngroundedBall()
    {
        SaveID_Maneger.currentSaveID = 1;
        PlayerPrefs.SetInt("Player SavedChapter1", 5);
        Load("CP_In_03");
        // The ball is still falling here, so the goal must leave the stored 5 alone.
        Run("touch Goal");
        Assert.Equal(5, PlayerPrefs.GetInt("Player SavedChapter1"));
        // Once the ball has landed, the goal writes 4 over the stored 5 and saves no score key.
        Run("wait 1.6", "touch Goal");
        Assert.Equal(4, PlayerPrefs.GetInt("Player SavedChapter1"));
        Assert.False(PlayerPrefs.HasKey("Player Score1"));
    }

    [Fact]
    public void ChapterGoalStayWinsAfterFourSecondsInBothTimeTests()
    {
        SaveID_Maneger.currentSaveID = 1;
        foreach (var (chapter, saved) in new[] { ("CP_In_03", 4), ("CP_In_11", 12) })
        {
            // Each pass deletes the prefs file and starts the engine again, so the second chapter
            // sees no key from the first.
            File.Delete(prefsFile);
            Play.Start(1680, 1050, prefsFile);
            Enter(chapter);
            // At 1.6 s a stay saves nothing. At 4.0 s it saves one past the chapter: 4 for chapter
            // 3 and 12 for chapter 11.
            Run("stay Goal");
            Assert.False(PlayerPrefs.HasKey("Player SavedChapter1"));
            Run("wait 2.4", "stay Goal");
            Assert.Equal(saved, PlayerPrefs.GetInt("Player SavedChapter1"));
        }
    }

    [Fact]
    public void LastChapterGoalAlsoSavesRiddles()
    {
        SaveID_Maneger.currentSaveID = 1;
        Enter("CP_In_13");
        FPSWalker.playerRiddle = 2;
        // Chapter 13's goal saves 15 as the reached chapter, saves the riddle count too, and loads
        // EndDemo within 2.05 s.
        Run("touch Goal", "wait 2.05");
        Assert.Equal((15, 2), (PlayerPrefs.GetInt("Player SavedChapter1"), PlayerPrefs.GetInt("Player Riddles1")));
        Assert.Equal("EndDemo", Application.loadedLevelName);
    }

    [Fact]
    public void TutorialGoalAddsScoreShowsTheBannerAndLoadsTheNextLevel()
    {
        Load("CP_In_01");
        // Return closes the first tutorial window before the wait, and the goal reached by the
        // landed ball adds 1500 points.
        Run("key return", "wait 1.6", "touch Goal");
        Assert.Equal(1500, FPSWalker.playerScore);
        Assert.True(Find("Won_LevelPlane").renderer.enabled);
        // The next level must not load by 1.9 s but must by 2.05 s.
        Run("wait 1.9");
        Assert.Equal("CP_In_01", Application.loadedLevelName);
        Run("wait 0.15");
        Assert.Equal("CP_In_02", Application.loadedLevelName);
    }

    [Fact]
    public void TutorialWindowsHoldTheGameUntilClosed()
    {
        Load("CP_In_01");
        // A time scale below 0.001 counts as paused, and the first window also shows the cursor.
        Assert.True(Time.timeScale < 0.001f && Screen.showCursor && Shows("How to Play"));
        Run("key return");
        Assert.Equal((1f, false), (Time.timeScale, Screen.showCursor));
        // After closing, the first window is hidden by 4.9 s, and the second opens by 5.05 s and
        // pauses the game again. Enter closes it too.
        Run("wait 4.9");
        Assert.False(Shows("How to Play"));
        Run("wait 0.15");
        Assert.True(Time.timeScale < 0.001f && Shows("tut2Texture"));
        Run("key enter");
        Assert.Equal((1f, false), (Time.timeScale, Screen.showCursor));
    }

    [Fact]
    public void TutorialWindowsCloseWithEscapeAndOk()
    {
        Load("CP_In_01");
        // Escape closes the first window. The second window's OK button sits at (865, 705).
        Run("key escape");
        Assert.Equal(1f, Time.timeScale);
        Run("wait 5.05", "click 865 705");
        Assert.Equal((1f, false), (Time.timeScale, Shows("tut2Texture")));
    }

    [Fact]
    public void TutorialPointResetsLivesAndScoreForAGroundedBall()
    {
        Load("CP_In_01");
        FPSWalker.playerLives = 1;
        FPSWalker.playerScore = 900;
        // A touch before landing must change neither lives nor score. After landing, the point
        // resets them to 3 and 0.
        Run("key return", "touch TutPoints");
        Assert.Equal((1, 900), (FPSWalker.playerLives, FPSWalker.playerScore));
        Run("wait 1.6", "touch TutPoints");
        Assert.Equal((3, 0), (FPSWalker.playerLives, FPSWalker.playerScore));
    }

    [Fact]
    public void PauseMenuOpensFromChaptersOnlyAndBlocksTurnsUntilClosed()
    {
        Load("GuiScene2");
        // Escape in the chapter menu scene must open no panel.
        Run("key escape", "wait 0.2");
        Assert.Null(Find("PausePanel"));
        Enter("CP_In_02");
        // The panel does not exist 0.05 s after escape, only by 0.15 s. Then the game must be
        // paused, pauseMenu set and ResumeButton selected.
        Run("key escape", "wait 0.05");
        Assert.Null(Find("PausePanel"));
        Run("wait 0.1");
        Assert.NotNull(Find("PausePanel"));
        Assert.True(Time.timeScale < 0.001f && FPSWalker.pauseMenu);
        Assert.Equal(Find("ResumeButton"), EventSystem.current.currentSelectedGameObject);
        // A q while paused must not start a turn, which would parent the ball to the Container.
        // Once escape has closed the menu, q does start one.
        Run("key q");
        Assert.Null(At("Sphere").parent);
        Run("key escape", "wait 0.15");
        Assert.Null(Find("PausePanel"));
        Assert.False(FPSWalker.pauseMenu);
        Run("key q");
        Assert.Equal(At("Container"), At("Sphere").parent);
    }

    [Fact]
    public void BackToMenuLeavesThePauseAndOnlyOneInGameMenuSurvivesALoad()
    {
        Load("GuiScene2");
        // Loading the menu scene twice must leave a single DestroyEvAndMenuGOSSystem one frame
        // later.
        Load("GuiScene2");
        Run("wait 0.05");
        Assert.Single(Object.FindObjectsOfType(typeof(DestroyEvAndMenuGOSSystem)));
        Enter("CP_In_02");
        // BackToMenu, called while paused, must return to the menu scene with time running at 1
        // and pauseMenu cleared. One system must remain and no panel.
        Run("key escape", "wait 0.15", "call InGameMenu BackToMenu", "wait 0.05");
        Assert.Equal(("GuiScene2", 1f, false), (Application.loadedLevelName, Time.timeScale, FPSWalker.pauseMenu));
        Assert.Single(Object.FindObjectsOfType(typeof(DestroyEvAndMenuGOSSystem)));
        Assert.Null(Find("PausePanel"));
    }

    [Fact]
    public void DebugPanelRestartsWhenGroundedExitsAndShowsRateAndSlot()
    {
        SaveID_Maneger.currentSaveID = 4;
        Load("CP_In_02");
        Host.Log();
        // A click on the restart spot at 0.6 s, while the ball falls, must not reload. At 1.6 s it
        // reloads the chapter, and (70, 80) leaves for the menu scene.
        Run("click 70 50", "wait 0.6");
        Assert.DoesNotContain("scene loaded: CP_In_02", Host.Log());
        // The slot set above must appear in the panel as ID4.
        Assert.True(Shows("button [20,110 80x20] 6") && Shows("] ID4"));
        Run("wait 1", "click 70 50", "wait 0.05");
        Assert.Contains("scene loaded: CP_In_02", Host.Log());
        RunThenIn("GuiScene2", "click 70 80");
    }

    [Fact]
    public void FinishPointTurnsATenthOfADegreeEachPhysicsStep()
    {
        Load("CP_In_02");
        float start = At("Finish").eulerAngles.y;
        Run("wait 1");
        // The y angle must grow by 5 degrees over 1 s of play, checked to two decimals.
        Assert.Equal(start + 5, At("Finish").eulerAngles.y, 2);
    }
}
