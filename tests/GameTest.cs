using System;
using System.IO;
using System.Linq;
using com.us.fmf;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's steps on the scenes as the example builds them, from a fresh device state.
public abstract class GameTest
{
    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        FmfLib.installedAppNum = 0;
        FmfLib.CloseAlert();
        Physics.gravity = new Vector3(0, -9.81f, 0);
        Time.timeScale = 1;
    }

    // Starts the example in the menu on a screen of that size.
    protected static string Start(string size = "720x1280")
    {
        return Output(() => Program.Main(new[] { size }));
    }

    // What the steps print.
    protected static string Steps(params string[] steps)
    {
        return Output(() => Program.Run(steps));
    }

    static string Output(Action run)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        run();
        return output.ToString();
    }

    // The newest ad view of that spot.
    protected static iMobile.View View(int spot)
    {
        return iMobile.views.Values.Last(v => v.spot == spot);
    }

    protected static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }
}
