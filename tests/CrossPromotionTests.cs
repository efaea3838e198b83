/*
 * Checks the sample scene's cross-promotion wiring. Banner starts the example, loads the sample
 * scene and waits ten steps. The tests then read the web view named WebViewObject, or search what
 * Steps prints for the SDK class's lines.
 */
using UnityEngine;
using Xunit;

// The sample screen: its icon banner fills the top 100 px, and its five buttons, 100 px each,
// follow downward (on 720x1280 they centre at y 1130, 1030, 930, 830 and 730 from the bottom).
public class CrossPromotionTests : GameTest
{
    static WebViewObject Banner(string size = "720x1280")
    {
        Start(size);
        Steps("load", "sample", "wait", "10");
        return Find<WebViewObject>("WebViewObject");
    }

    [Fact]
    public void IconBannerShowsTheSdksAddressAndPassesItsLinksOn()
    {
        WebViewObject banner = Banner();
        // This is the address the SDK class returns, with "&unity=true" added.
        Assert.Equal("http://localhost/gameselection/icon_banner?os=android&unity=true", banner.url);
        Assert.True(banner.visible);
        // A Play Store link from the page goes to the install call, and any other link goes to the
        // browser.
        Assert.Contains("[GameSelection] store page to install from: https://play.google.com/store/apps/details?id=a", Steps("page", "https://play.google.com/store/apps/details?id=a"));
        Assert.Contains("[GameSelection] opened in the browser: http://example.com/", Steps("page", "http://example.com/"));
    }

    [Theory]
    [InlineData("640x960", 0, 860)]
    [InlineData("1080x1920", 60, 1770)]
    [InlineData("720x1280", 40, 1180)]
    public void IconBannerMarginsFollowTheScreenWidth(string size, int side, int bottom)
    {
        // Margins run left, top, right, bottom. A 640 wide screen gets no side margin, and the
        // bottom margin leaves the banner the top 960 − 860 = 100 px, or 1920 − 1770 = 150 px on
        // the largest screen.
        Assert.Equal(new[] { side, 0, side, bottom }, Banner(size).margins);
    }

    [Theory]
    [InlineData("360,1130", "[GameSelection] interstitial shown over the activity")]
    [InlineData("360,1030", "[GameSelection] icon ad shown over the activity")]
    [InlineData("360,930", "[GameSelection] icon ad removed")]
    [InlineData("360,830", "[GameSelection] game wall shown over the activity")]
    public void SampleButtonsCallTheSdk(string point, string shown)
    {
        Banner();
        Assert.Contains(shown, Steps("tap", point));
    }

    [Fact]
    public void RemoveIconBannerHidesTheBanner()
    {
        WebViewObject banner = Banner();
        // The fifth button is centred at y 730.
        Steps("tap", "360,730");
        Assert.False(banner.visible);
    }
}
