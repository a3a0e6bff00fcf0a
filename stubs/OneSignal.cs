// Stand-in for the OneSignal push service's client, which is not rebuilt here: it records each
// registration for push notifications instead of asking the device and the service.
public static class OneSignal
{
    public static int Registrations { get; private set; }

    public static void RegisterForPushNotifications()
    {
        Registrations++;
        UnityEngine.Debug.Log("[OneSignal] registered for push notifications");
    }
}
