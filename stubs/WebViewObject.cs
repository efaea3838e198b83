// Stand-in for the web view plug-in's WebViewObject: no page is loaded or drawn; it keeps the
// address, margins and visibility, prints each change, and Receive lets the host deliver a message
// from the page.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    public string url;
    public int[] margins;
    public bool visible;
    Action<string> callback;

    public void Init(Action<string> callback)
    {
        this.callback = callback;
    }

    public void LoadURL(string url)
    {
        this.url = url;
        Console.WriteLine("[WebView] loads " + url);
    }

    public void SetMargins(int left, int top, int right, int bottom)
    {
        margins = new[] { left, top, right, bottom };
        Console.WriteLine("[WebView] margins " + string.Join(",", margins));
    }

    public void SetVisibility(bool visibility)
    {
        visible = visibility;
        Console.WriteLine("[WebView] " + (visible ? "shown" : "hidden"));
    }

    public void EvaluateJS(string js)
    {
        Console.WriteLine("[WebView] runs " + js);
    }

    public void Receive(string message)
    {
        callback(message);
    }
}
