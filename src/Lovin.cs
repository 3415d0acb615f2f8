/*
 * Sets up the AppLovin SDK and keeps an interstitial preloaded while the RemoveAds preference is
 * 0, which includes when it was never set.
 */
using UnityEngine;

public class Lovin : MonoBehaviour {

	void Awake()
	{

        AppLovin.InitializeSdk();
       
        AppLovin.SetUnityAdListener("AppLovin");
    }
    void Start () {
		
		// The second initialization runs only after the serialized sdkKey is applied.
		if (PlayerPrefs.GetInt ("RemoveAds") == 0) {
            AppLovin.SetSdkKey(sdkKey);
            AppLovin.InitializeSdk();

        
            AppLovin.PreloadInterstitial();
            
            Debug.Log("lovin on ha bro");

		}
	}

    [SerializeField]
    private string sdkKey;

    void OnGUI()
    {
    }

    // Update is called once per frame
    void Update () {
	
	}
	private void onAppLovinEventReceived(string ev){
		Debug.Log ("AppLovin Event Recieved : "+ev);
		if (ev.Contains("DISPLAYEDINTER")){
		}
		else if(ev.Contains("HIDDENINTER")){
			
			// Preloads the next interstitial once the shown one is hidden, so another is ready.
			AppLovin.PreloadInterstitial();
			
		}else if (ev.Contains("LOADEDINTER"))
		{
			Debug.Log ("AppLovin is loaded");
			
		}else if (string.Equals(ev, "LOADINTERFAILED")){
		}
	}
}
