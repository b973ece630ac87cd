// Stand-in for the native Android dialog: Create prints the question; the host (the example's
// `answer` command) or a test answers the open one with Current.Answer(result).
using System;

public class AndroidDialog
{
    public static AndroidDialog Current { get; private set; }

    public event Action<AndroidDialogResult> ActionComplete;

    public static AndroidDialog Create(string title, string message, string yes, string no)
    {
        UnityEngine.Debug.Log("dialog \"" + title + "\": " + message + " [" + yes + "/" + no + "]");
        Current = new AndroidDialog();
        return Current;
    }

    // Closes the dialog and raises ActionComplete; a dialog no longer open ignores it.
    public void Answer(AndroidDialogResult result)
    {
        if (Current != this)
            return;
        Current = null;
        ActionComplete?.Invoke(result);
    }
}
