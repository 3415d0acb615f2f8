// Stand-in for the Google Mobile Ads banner script: a banner that can be taken down.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public bool bannerShown = true;

    public void DestroyBanner()
    {
        bannerShown = false;
    }
}
