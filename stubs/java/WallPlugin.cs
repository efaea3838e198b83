// Stand-in for the Java class com.amoad.amoadsdk.unity.WallPlugin of the AMoAd ad SDK: nothing is
// sent or shown; each call prints one line.
using System;

namespace com.amoad.amoadsdk.unity
{
    public class WallPlugin
    {
        public static void SendConversion(object activity)
        {
            Console.WriteLine("[AMoAd] conversion sent from " + activity);
        }

        public static void showWall(object activity)
        {
            Console.WriteLine("[AMoAd] offer wall shown over " + activity);
        }
    }
}
