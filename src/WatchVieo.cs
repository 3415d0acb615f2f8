using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// On the object named "WatchVideoHandler". The reward comes back through InitializeVungle to the
/// object named by the "ObjectToFind" pref.
/// </summary>
public class WatchVieo : MonoBehaviour
{
    void ShowRewardedAd()
    {
        InitializeVungle.rewardedAd = true;
        Vungle.playAd();
    }
}
