/// <summary>
/// Push notification backend choices: Google, OneSignal, or Parse, numbered 0 to 2.
/// </summary>
public enum AN_PushNotificationService
{
    Google = 0,
    OneSignal = 1,
    Parse = 2
}
