/*
 * Connects the ad SDK's callbacks to the game. The object survives scene loads, initializes the
 * SDK on Start, and subscribes to the started, finished and playable events only while it is
 * enabled. When an ad is fully watched while the static rewardedAd flag is set, the object named
 * by the ObjectToFind preference receives a VideoWatched message.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class InitializeVungle : MonoBehaviour {

    public static bool simpleAd;
    public static bool rewardedAd;

    void Start()
    {
        // Keeping the object across scene loads keeps its handlers subscribed to events that
        // arrive after a scene change.
        DontDestroyOnLoad(gameObject);
        Vungle.init("YOUR_VUNGLE_ANDROID_APP_ID", "iosKey", "vungleTest");      
    }

    void OnEnable() {
        Vungle.onAdStartedEvent += onAdStartedEvent;      
        Vungle.onAdFinishedEvent += onAdFinishedEvent;
        Vungle.adPlayableEvent += adPlayableEvent;
    }
    void OnDisable() {
        Vungle.onAdStartedEvent -= onAdStartedEvent;
        Vungle.onAdFinishedEvent -= onAdFinishedEvent;
        Vungle.adPlayableEvent -= adPlayableEvent;
    }


    void onAdStartedEvent() {
        Debug.Log("onAdStartedEvent");        
    }

    void onAdFinishedEvent(AdFinishedEventArgs arg) {
        if (arg.IsCompletedView)
        {
            if(rewardedAd)
            {
                Debug.Log("It was a rewarded Ad");
                GameObject.Find(PlayerPrefs.GetString("ObjectToFind")).SendMessage("VideoWatched");
            }
                        

            if(simpleAd)
            {                
                 Debug.Log("It was a simple Ad");
            }

        }

        // Both flags are cleared even after a skipped view, so each ad needs its flag set again
        // before it plays.
        simpleAd = false;
        rewardedAd = false;
        Debug.Log("onAdFinishedEvent. watched: " + arg.TimeWatched + ", length: " + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);
    }

    void adPlayableEvent(bool playable) {
        Debug.Log("adPlayableEvent: " + playable);
    }

    // Update is called once per frame
    void Update () {
		
	}
}
