// The start: does the engine's part for the game's scripts. It starts in the menu, as the game
// does, runs frames of 0.02 s, feeds touches and answers the plug-ins from its arguments, and
// prints the scene after each step:
//   dotnet run --project example -- WIDTHxHEIGHT [STEP ...]
// Steps: tap X,Y · hold X,Y N · wait N · load SCENE · choose yes|no · ok · page TEXT
using System;
using System.Globalization;
using System.Linq;
using com.us.fmf;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        string[] size = args[0].Split('x');
        Screen.width = int.Parse(size[0]);
        Screen.height = int.Parse(size[1]);
        Engine.buildScene = Scenes.Build;
        Engine.Load("menu");
        Frame();
        Print();
        Run(args.Skip(1).ToArray());
    }

    public static void Run(params string[] steps)
    {
        for (int i = 0; i < steps.Length; i++)
        {
            string step = steps[i];
            Console.WriteLine("> " + string.Join(" ", steps, i, Math.Min(step == "hold" ? 3 : step == "ok" ? 1 : 2, steps.Length - i)));
            if (step == "tap")
            {
                Vector2 point = Point(steps[++i]);
                Frame(new Touch { phase = TouchPhase.Began, position = point });
                Frame(new Touch { phase = TouchPhase.Ended, position = point });
            }
            else if (step == "hold")
            {
                Vector2 point = Point(steps[++i]);
                int frames = int.Parse(steps[++i]);
                for (int f = 0; f < frames; f++)
                    Frame(new Touch { phase = f == frames - 1 ? TouchPhase.Ended : f == 0 ? TouchPhase.Began : TouchPhase.Stationary, position = point });
            }
            else if (step == "wait")
            {
                for (int f = int.Parse(steps[++i]); f > 0; f--)
                    Frame();
            }
            else
            {
                if (step == "load")
                {
                    // One frame for the load to take effect; the one below starts the new scene.
                    Application.LoadLevel(steps[++i]);
                    Frame();
                }
                else if (step == "choose")
                    DialogManager.Instance.Answer(steps[++i] == "yes");
                else if (step == "ok")
                    FmfLib.CloseAlert();
                else if (step == "page")
                    Engine.scene.Select(o => o.GetComponent<WebViewObject>()).Last(v => v != null && v.visible).Receive(steps[++i]);
                else
                    throw new ArgumentException("unknown step: " + step);
                Frame();
            }
            Print();
        }
    }

    static Vector2 Point(string text)
    {
        float[] xy = text.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
        return new Vector2(xy[0], xy[1]);
    }

    static void Frame(params Touch[] touches)
    {
        Input.touches = touches;
        Engine.Frame(0.02f);
    }

    static void Print()
    {
        Console.WriteLine("scene " + Application.loadedLevelName);
        foreach (GameObject o in Engine.scene)
        {
            string line = "  " + o.name + " " + o.transform.position;
            Rigidbody body = o.GetComponent<Rigidbody>();
            if (body != null)
                line += " velocity " + body.velocity;
            Renderer renderer = o.GetComponent<Renderer>();
            if (renderer != null)
                line += " texture " + (renderer.material.mainTexture == null ? "none" : renderer.material.mainTexture.name) + " colour " + renderer.material.color;
            GUITexture texture = o.GetComponent<GUITexture>();
            if (texture != null)
                line += " pixelInset " + texture.pixelInset;
            Console.WriteLine(line);
        }
    }
}
