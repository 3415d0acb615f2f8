// Stand-in for the AppLovin ad plug-in: a preloaded interstitial is reported at once to the listener
// object's onAppLovinEventReceived, as the SDK's messages would be.
using UnityEngine;

public class AppLovin
{
    public static string sdkKey;
    public static int interstitialsLoaded;
    static string listener;

    public static void InitializeSdk()
    {
    }

    public static void SetUnityAdListener(string gameObjectName)
    {
        listener = gameObjectName;
    }

    public static void SetSdkKey(string key)
    {
        sdkKey = key;
    }

    public static void PreloadInterstitial()
    {
        interstitialsLoaded++;
        GameObject target = GameObject.Find(listener);
        if (target != null)
            target.SendMessage("onAppLovinEventReceived", "LOADEDINTER");
    }
}
