// Stand-in for the native dialog plug-in: no dialog is drawn; it keeps the labels and the callback
// of the dialog it was asked to show and prints it, and Answer lets the host choose.
using System;

public class DialogManager
{
    public static readonly DialogManager Instance = new DialogManager();

    public string[] labels;
    Action<bool> callback;

    public void SetLabel(string decide, string cancel, string close)
    {
        labels = new[] { decide, cancel, close };
    }

    public void ShowSelectDialog(string message, Action<bool> callback)
    {
        this.callback = callback;
        Console.WriteLine("[dialog] " + message + " [" + string.Join("] [", labels) + "]");
    }

    // Chooses the first label (true) or the second (false) of the open dialog.
    public void Answer(bool first)
    {
        Action<bool> chosen = callback;
        callback = null;
        if (chosen == null)
        {
            Console.WriteLine("[dialog] none is open");
            return;
        }
        Console.WriteLine("[dialog] chose " + labels[first ? 0 : 1]);
        chosen(first);
    }
}
