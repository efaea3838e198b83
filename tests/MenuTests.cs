using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SurvivalStartLoadsLevel1InSurvivalMode()
    {
        PlayerPrefs.SetInt("deadNum", 2);
        PlayerPrefs.SetInt("weaponset", 1);
        Start();
        string output = Steps("tap", "360,600");
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("survival"));
        Assert.Equal(9, PlayerPrefs.GetInt("health"));
        Assert.Equal(0, PlayerPrefs.GetInt("deadNum"));
        Assert.Equal(0, PlayerPrefs.GetInt("weaponset"));
        Assert.Contains("[sound] audioClip", output);
    }
}
