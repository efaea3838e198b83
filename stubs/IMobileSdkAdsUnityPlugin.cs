// Stand-in for the i-mobile SDK's ads plug-in: no ad is fetched; each call prints one line.
using System;

public static class IMobileSdkAdsUnityPlugin
{
    public static void register(string publisherId, string mediaId, string spotId)
    {
        Console.WriteLine("[i-mobile SDK] registered spot " + spotId + " of publisher " + publisherId + ", media " + mediaId);
    }

    public static void start(string spotId)
    {
        Console.WriteLine("[i-mobile SDK] started spot " + spotId);
    }

    public static void show(string spotId)
    {
        Console.WriteLine("[i-mobile SDK] shown spot " + spotId);
    }
}
