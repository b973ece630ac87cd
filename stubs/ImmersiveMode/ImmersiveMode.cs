// Stand-in for the Android immersive-mode plug-in: a flag for the device's immersive mode.
public class ImmersiveMode : SA_Singleton<ImmersiveMode>
{
    public bool IsEnabled;

    public void EnableImmersiveMode()
    {
        IsEnabled = true;
        UnityEngine.Debug.Log("immersive mode on");
    }
}
