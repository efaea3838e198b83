// Stand-in for the i-mobile ad SDK's Unity plug-in (its Android calls): no ad is fetched; each view
// keeps its spot, place and visibility, and each call prints one line.
using System;
using System.Collections.Generic;

/// <summary>
/// Each created ad view is stored under the next id, counting from 1, starts visible and is
/// printed; showing or hiding an id that was never created does nothing.
/// </summary>
public class iMobileIconParams_Android
{
    public int iconNumber;
    public int iconSize;
    public int iconSpaceMargin;
}

public static class iMobile
{
    public class View
    {
        public int spot, left, top, width, height;
        public iMobileIconParams_Android icons;
        public bool visible = true;
    }

    // By view id; ids start at 1.
    public static readonly Dictionary<int, View> views = new Dictionary<int, View>();

    static int Add(View view)
    {
        int id = views.Count + 1;
        views[id] = view;
        Console.WriteLine("[i-mobile] view " + id + " of spot " + view.spot + " shown at " + view.left + "," + view.top
            + (view.icons == null ? "" : ", " + view.width + "x" + view.height + ", " + view.icons.iconNumber + " icons"));
        return id;
    }

    public static int createIMobileAdView_Android(int publisherId, int spotId, int left, int top)
    {
        return Add(new View { spot = spotId, left = left, top = top });
    }

    public static int createIMobileAdIconView_Android(int publisherId, int spotId, int left, int top, int width, int height, iMobileIconParams_Android iconParams)
    {
        return Add(new View { spot = spotId, left = left, top = top, width = width, height = height, icons = iconParams });
    }

    public static void showIMobileAdView(int id)
    {
        SetVisible(id, true);
    }

    public static void hideIMobileAdView(int id)
    {
        SetVisible(id, false);
    }

    static void SetVisible(int id, bool visible)
    {
        View view;
        if (!views.TryGetValue(id, out view))
            return;
        view.visible = visible;
        Console.WriteLine("[i-mobile] view " + id + (visible ? " shown" : " hidden"));
    }
}
