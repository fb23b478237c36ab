/*
 * Tests for the game's display and audio settings: each drives the host with Load, scripted Run
 * commands, clicks and MainMenu calls, then reads PlayerPrefs, Screen and QualitySettings. The
 * first-run tests pin the timing, with nothing stored at 0.45 seconds and settings present by
 * 0.55. The other tests cover stored values on a later start, restoring defaults with the desktop
 * size clamped, and both options interfaces.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void FirstRunStoresSettingsHalfASecondInThenTheSplashLoads()
    {
        Host.Desktop(2560, 1440);
        // Together with the 0.1 wait below, this brackets the first write between 0.45 and 0.55
        // seconds.
        Run("wait 0.45");
        Assert.False(PlayerPrefs.HasKey("quality"));
        Run("wait 0.1");
        Host.Prefs(prefsFile);
        // A 2560x1440 desktop yields a stored 1920x1080, so the first-run size is capped there,
        // and windowMode 0 goes with fullScreen true below.
        Assert.Equal(new[] { 0, 1, 1920, 1080, 1, 1, 1 },
            new[] { "windowMode", "controlTexture", "width", "height", "quality", "sound", "music" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal((1920, 1080, true, QualityLevel.Good), (Screen.width, Screen.height, Screen.fullScreen, QualitySettings.currentLevel));
        RunThenIn("SplashScene_Gamebrand");
    }

    [Fact]
    public void FirstRunRaisesASmallDesktopTo1024x768()
    {
        // At 800x600 the desktop is below the floor, so the expected stored size is raised to
        // 1024x768 rather than copied.
        Host.Desktop(800, 600);
        Run("wait 0.55");
        Assert.Equal((1024, 768), (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height")));
    }

    [Fact]
    public void LaterRunAppliesStoredSizeWindowModeAndQuality()
    {
        // Each pair maps a stored quality index to the level it must select (0 Fastest, 1 Good, 5
        // Fantastic); every pass rewrites the prefs and reloads Start.
        foreach (var (quality, level) in new[] { (0, QualityLevel.Fastest), (1, QualityLevel.Good), (5, QualityLevel.Fantastic) })
        {
            PlayerPrefs.SetInt("quality", quality);
            // windowMode 1 is expected to give fullScreen false.
            PlayerPrefs.SetInt("windowMode", 1);
            PlayerPrefs.SetInt("width", 1440);
            PlayerPrefs.SetInt("height", 900);
            Load("Start");
            Run("wait 0.55");
            Assert.Equal((1440, 900, false, level), (Screen.width, Screen.height, Screen.fullScreen, QualitySettings.currentLevel));
            // The stored quality must survive the start unchanged.
            Assert.Equal(quality, PlayerPrefs.GetInt("quality"));
        }
        RunThenIn("SplashScene_Gamebrand");
    }

    [Fact]
    public void RestoreDefaultsOnALargeDesktopStoresTheCappedSizeAndDefaults()
    {
        Host.Desktop(2560, 1440);
        Load("GuiScene1");
        Run("call MainMenu RestoreDefaults");
        Assert.Equal(1920, PlayerPrefs.GetInt("width"));
        Assert.Equal(1080, PlayerPrefs.GetInt("height"));
        Assert.Equal((1920, 1080, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal(1, PlayerPrefs.GetInt("quality"));
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
    }

    [Fact]
    public void RestoreDefaultsClampsOnlyWhenBothSidesAreOutOfRange()
    {
        // Width 2560 exceeds 1920 but height 1080 does not, so the size is stored as is.
        Host.Desktop(2560, 1080);
        Load("GuiScene1");
        Run("call MainMenu RestoreDefaults");
        Assert.Equal((2560, 1080), (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height")));
        Host.Desktop(800, 600);
        // These clicks come after the desktop shrinks to 800x600, which must then be raised to
        // 1024x768.
        Run("click 200 334", "click 550 447");
        Assert.Equal((1024, 768, true), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Equal((1024, 768), (PlayerPrefs.GetInt("width"), PlayerPrefs.GetInt("height")));
    }

    [Fact]
    public void OptionsWindowStoresAndAppliesEachSetting()
    {
        PlayerPrefs.SetInt("music", 1);
        PlayerPrefs.SetInt("sound", 1);
        Load("GuiScene1");
        Run("click 350 585");
        Assert.True(Shows("window [725,170 470x800] Options"));
        Run("click 1030 305", "click 1130 530", "click 1130 580", "click 1100 680", "click 800 390");
        Assert.Equal((1024, 768, false), (Screen.width, Screen.height, Screen.fullScreen));
        // Here quality 2 maps to Fantastic.
        Assert.Equal(new[] { 1, 0, 0, 2, 1024, 768 },
            new[] { "windowMode", "music", "sound", "quality", "width", "height" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
        Assert.True(Shows("] 1024 x 768"));
    }

    [Fact]
    public void UGuiOptionsStoreSettingsAndItsLabelsShowTheSize()
    {
        Load("GuiScene1");
        Run("call MainMenu WindowmodeON", "call MainMenu SoundOFF", "call MainMenu MusicOFF", "call MainMenu Resolution1440");
        Assert.Equal(new[] { 1, 0, 0, 1440, 900 }, new[] { "windowMode", "sound", "music", "width", "height" }.Select(k => PlayerPrefs.GetInt(k)));
        Assert.Equal((1440, 900, true), (Screen.width, Screen.height, Screen.fullScreen));
        Run("call MainMenu WindowmodeOFF", "call MainMenu SoundON", "call MainMenu MusicON", "call MainMenu Resolution1680");
        Assert.Equal(new[] { 0, 1, 1, 1680, 1050 }, new[] { "windowMode", "sound", "music", "width", "height" }.Select(k => PlayerPrefs.GetInt(k)));
        // The labels exist only while the resolution menu is open, and the short wait lets them
        // show 1680 and 1050.
        Assert.Null(Find("WidthLabel"));
        Run("call MainMenu StartResolutionMenu", "wait 0.05");
        Assert.True(Shows("ui WidthLabel: 1680") && Shows("ui HeightLabel: 1050"));
        Run("call MainMenu CloseResolutionMenu");
        Assert.Null(Find("ResolutionMenu"));
    }
}
