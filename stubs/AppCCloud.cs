// Stand-in for the AppC Cloud ad SDK's Unity plug-in: no ad is fetched; it keeps where the marquee
// is shown and prints each change.
using System;

public class AppCCloud
{
    public enum Vertical { TOP_LEFT, Bottom }

    // Where the marquee is shown, or null while it is hidden.
    public static Vertical? marquee;

    public readonly AdControl Ad = new AdControl();

    public AppCCloud SetMK_iOS(string mediaKey)
    {
        return this;
    }

    public AppCCloud Start()
    {
        return this;
    }

    public class AdControl
    {
        public void ShowMarqueeView(Vertical vertical)
        {
            marquee = vertical;
            Console.WriteLine("[AppC] marquee shown at " + vertical);
        }

        public void HideMarqueeView()
        {
            marquee = null;
            Console.WriteLine("[AppC] marquee hidden");
        }
    }
}
