// Stand-in for the Chartboost interstitial component: enabling it asks for an ad, which never shows.
using UnityEngine;

public class ChartBoostGeneric : MonoBehaviour
{
    void OnEnable()
    {
        Debug.Log("Chartboost stand-in: interstitial asked for");
    }
}
