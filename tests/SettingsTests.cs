using StandIn;
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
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
}
