// Stand-in for the Java class com.unity3d.player.UnityPlayer: it hands out the game's activity.
namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static readonly UnityPlayerActivity currentActivity = new UnityPlayerActivity();
    }

    // The game's Android activity, which the Java stand-ins are handed.
    public class UnityPlayerActivity
    {
        public override string ToString()
        {
            return "the activity";
        }
    }
}
