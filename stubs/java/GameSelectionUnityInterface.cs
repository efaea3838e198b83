// Stand-in for the Java class jp.co.cabeat.gameselection.unity.GameSelectionUnityInterface of the
// cross-promotion SDK: nothing is fetched or shown; the icon banner's address is one on this
// machine, and each other call prints what it would show.
using System;

namespace jp.co.cabeat.gameselection.unity
{
    public class GameSelectionUnityInterface
    {
        public static string getIconBannerUrl(object activity)
        {
            return "http://localhost/gameselection/icon_banner?os=android";
        }

        public static void installCallFromJS(object activity, string url)
        {
            Console.WriteLine("[GameSelection] store page to install from: " + url);
        }

        public static void externalBrowserCallFromJS(object activity, string url)
        {
            Console.WriteLine("[GameSelection] opened in the browser: " + url);
        }

        public static void showInterstitial(object activity)
        {
            Console.WriteLine("[GameSelection] interstitial shown over " + activity);
        }

        public static void addIconAd(object activity)
        {
            Console.WriteLine("[GameSelection] icon ad shown over " + activity);
        }

        public static void removeIconAd(object activity)
        {
            Console.WriteLine("[GameSelection] icon ad removed");
        }

        public static void showWall(object activity)
        {
            Console.WriteLine("[GameSelection] game wall shown over " + activity);
        }
    }
}
