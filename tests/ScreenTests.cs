/*
 * Checks the menu and game-over screens: the ads each screen places and hides, and the scene and
 * PlayerPrefs each start, continue and retry tap leaves. AssertAdLayout and AssertHidden read the
 * newest ad view of each spot plus the web view. FmfLib.installedAppNum, set per test, decides
 * whether a start or continue tap shows the FMF alert or goes ahead.
 */
using System.Linq;
using com.us.fmf;
using UnityEngine;
using Xunit;

// The menu and the game-over screen on 720x1280.
public class ScreenTests : GameTest
{
    /// <summary>
    /// The banner's spot comes first, then the four icons'.
    /// </summary>
    static readonly int[] spots = { 190292, 190293, 191250, 191253, 191254 };

    // The banner, the four icons and the web view, as the menu and the game-over screen place them.
    static void AssertAdLayout(WebViewObject page)
    {
        // Left and top are paired per spot in that order: the banner at (160, 680) and the icons
        // at (10, 35), (445, 35), (10, 665) and (445, 665).
        Assert.Equal(new[] { 160, 680, 10, 35, 445, 35, 10, 665, 445, 665 }, spots.SelectMany(s => new[] { View(s).left, View(s).top }));
        Assert.All(spots.Skip(1), s => Assert.Equal(new[] { 75, 75, 1 }, new[] { View(s).width, View(s).height, View(s).icons.iconNumber }));
        Assert.All(spots, s => Assert.True(View(s).visible));
        // Web view margins run left, top, right, bottom.
        Assert.Equal(new[] { 496, 537, 50, 550 }, page.margins);
        Assert.True(page.visible);
    }

    static void AssertHidden(WebViewObject page)
    {
        // The page passed in is the one found before leaving the screen.
        Assert.Null(AppCCloud.marquee);
        Assert.All(spots, s => Assert.False(View(s).visible));
        Assert.False(page.visible);
    }

    [Fact]
    public void MenuShowsItsAdsAndHidesThemOnLeaving()
    {
        string output = Start();
        WebViewObject page = Find<WebViewObject>("WebViewObject");
        AssertAdLayout(page);
        Assert.Equal(AppCCloud.Vertical.TOP_LEFT, AppCCloud.marquee);
        // The FMF and AMoAd lines are printed during Start, before any step.
        Assert.Contains("[FMF] started with the activity", output);
        Assert.Contains("[AMoAd] conversion sent from the activity", output);
        Steps("load", "sample");
        AssertHidden(page);
    }

    [Fact]
    public void NormalStartAsksWhereToStartOnceAnAppIsInstalled()
    {
        Start();
        // With no app installed the tap gives the FMF alert and stays in the menu.
        Assert.Contains("[FMF] alert: コンティニューモード開放", Steps("tap", "360,430"));
        Assert.Equal("menu", Application.loadedLevelName);
        FmfLib.installedAppNum = 1;
        // Taps under the alert are ignored, so "ok" comes first to close it.
        Steps("ok", "tap", "360,430");
        Assert.Equal(new[] { "はじめから", "続きから", "Close" }, DialogManager.Instance.labels);
        // These are set after the dialog opens, so the first choice itself resets survival and
        // deadNum to 0 and health to 9.
        PlayerPrefs.SetInt("deadNum", 2);
        PlayerPrefs.SetInt("survival", 1);
        Steps("choose", "yes");
        Assert.Equal("level1", Application.loadedLevelName);
        Assert.Equal(new[] { 0, 9, 0 }, new[] { PlayerPrefs.GetInt("survival"), PlayerPrefs.GetInt("health"), PlayerPrefs.GetInt("deadNum") });
    }

    [Theory]
    [InlineData(0, "level1")]
    [InlineData(7, "level7")]
    [InlineData(21, "menu")]
    public void NormalStartsSecondChoiceLoadsTheHighestLevel(float maxLevel, string scene)
    {
        Start();
        FmfLib.installedAppNum = 1;
        PlayerPrefs.SetFloat("maxLevel", maxLevel);
        // The second choice loads the level in maxLevel: 0 gives level1, 7 gives level7, and 21
        // goes back to the menu.
        Steps("tap", "360,430", "choose", "no");
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(9, PlayerPrefs.GetInt("health"));
    }

    [Fact]
    public void SurvivalStartLoadsLevel1InSurvivalMode()
    {
        // These are set before Start, so the survival start is what clears deadNum and weaponset.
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

    [Fact]
    public void LockedContinueShowsTheAlertAndTapsUnderItAreIgnored()
    {
        Start();
        // The normal start button lies on the same spot and would show its own alert first.
        Engine.scene.Remove(GameObject.Find("GUIStart_cs_normal"));
        Assert.Contains("[FMF] alert: 前回の続きからプレイ", Steps("tap", "360,430"));
        // While the alert is up, the survival button plays no sound and the menu stays.
        Assert.DoesNotContain("[sound]", Steps("tap", "360,600"));
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(3, "level3")]
    [InlineData(0, "menu")]
    public void ContinueResumesTheSavedLevelAndKeepsTheProgress(float savedLevel, string scene)
    {
        FmfLib.installedAppNum = 1;
        PlayerPrefs.SetFloat("savedLevel", savedLevel);
        PlayerPrefs.SetInt("maxLevel", 5);
        PlayerPrefs.SetInt("survival", 1);
        PlayerPrefs.SetInt("deadNum", 2);
        Start();
        // With an app installed the tap clears achievements and loads savedLevel: 3 gives level3,
        // and 0 stays in the menu. savedLevel and maxLevel are kept, survival and deadNum go to 0,
        // and health goes to 9.
        Assert.Contains("[FMF] achievements cleared", Steps("tap", "360,430"));
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(new[] { (int)savedLevel, 5, 9, 0, 0 }, new[] { (int)PlayerPrefs.GetFloat("savedLevel"), PlayerPrefs.GetInt("maxLevel"), PlayerPrefs.GetInt("health"), PlayerPrefs.GetInt("survival"), PlayerPrefs.GetInt("deadNum") });
    }

    [Fact]
    public void FreeAppsShowsTheOfferWall()
    {
        Start();
        Assert.Contains("[AMoAd] offer wall shown over the activity", Steps("tap", "360,240"));
    }

    [Fact]
    public void MenuPlaysItsSound()
    {
        string output = Start();
        Assert.Contains("[sound] audioClip", output);
        // A sound line with no null AudioClip line shows a clip was set.
        Assert.DoesNotContain("null AudioClip", output);
    }

    [Theory]
    [InlineData("720x1280", "menu", "GUIStart_cs_survival", -264, 576, 528, 106)]
    [InlineData("600x900", "menu", "GUIStart_cs_normal", -218, 270, 440, 90)]
    [InlineData("480x600", "menu", "GUIFree_cs", -174, 90, 352, 74)]
    [InlineData("720x1000", "menu", "GUIConti_cs", -218, 300, 440, 90)]
    [InlineData("600x900", "gameover", "GUIFree_cs_gameover", -218, 270, 440, 90)]
    [InlineData("480x600", "gameover", "GUIConti_cs_gameover", -174, 90, 352, 74)]
    public void ButtonsTakeTheInsetOfTheirScreenHeightTier(string size, string scene, string button, float x, float y, float width, float height)
    {
        Start(size);
        Steps("load", scene);
        // Screens 900 and 1000 high both give 440x90, and both 600 high ones give 352x74, on the
        // menu and game over alike. x and size match within a tier.
        Assert.Equal(new Rect(x, y, width, height), Find<GUITexture>(button).pixelInset);
    }

    [Fact]
    public void GameOverShowsItsAdsAndHidesThemOnLeaving()
    {
        Start();
        string output = Steps("load", "gameover");
        WebViewObject page = Find<WebViewObject>("WebViewObject");
        AssertAdLayout(page);
        // Game over puts the marquee at the bottom and prints the i-mobile registration, start and
        // show for SPOT_ID.
        Assert.Equal(AppCCloud.Vertical.Bottom, AppCCloud.marquee);
        Assert.Contains("[i-mobile SDK] registered spot SPOT_ID", output);
        Assert.Contains("[i-mobile SDK] started spot SPOT_ID", output);
        Assert.Contains("[i-mobile SDK] shown spot SPOT_ID", output);
        Steps("load", "sample");
        AssertHidden(page);
    }

    [Theory]
    [InlineData(0, 4, "level4")]
    [InlineData(0, 21, "gameover")]
    [InlineData(1, 4, "gameover")]
    public void RetryInNormalModeLoadsTheSavedLevel(int survival, float savedLevel, string scene)
    {
        PlayerPrefs.SetInt("survival", survival);
        PlayerPrefs.SetFloat("savedLevel", savedLevel);
        PlayerPrefs.SetInt("deadNum", 2);
        Start();
        // Retry sits at y 240. In normal mode it loads level4 for savedLevel 4 but stays on game
        // over for 21, and either way it resets deadNum to 0 and health to 9. In survival mode it
        // stays, leaving deadNum 2 and health at 0, the default after DeleteAll.
        Steps("load", "gameover", "tap", "360,240");
        Assert.Equal(scene, Application.loadedLevelName);
        Assert.Equal(survival == 0 ? new[] { 0, 9 } : new[] { 2, 0 }, new[] { PlayerPrefs.GetInt("deadNum"), PlayerPrefs.GetInt("health") });
    }

    [Fact]
    public void GameOverFreeAppsShowsTheOfferWall()
    {
        Start();
        Steps("load", "gameover");
        // On game over, free apps sits at y 430.
        Assert.Contains("[AMoAd] offer wall shown over the activity", Steps("tap", "360,430"));
    }
}
